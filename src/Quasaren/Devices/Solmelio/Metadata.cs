/*
 * Decodes short ASCII status messages from a device's metadata stream into motion, alarm-contact
 * and tamper objects. Deserialize reads the stream one byte at a time until it meets a type marker
 * ('$', '#' or '%'). It then passes the text read so far to the matching FromString factory, whose
 * Parse reads the hexadecimal value in front of the marker. Each subclass sets DataType in its
 * constructor, and FromString returns null when Parse rejects the text, so a caller gets either a
 * fully parsed object or nothing.
 */
using System.Globalization;
using System.Text;

namespace Quasaren.Devices.Solmelio
{
    public abstract class Metadata
    {
        public enum MetadataType
        {
            Unknown,
            Motion,
            Alarm,
            Tamper
        }

        private MetadataType dataType;

        /// <summary>
        /// Returns true only when the text before this type's marker is valid; after false, the
        /// object's values must not be used.
        /// </summary>
        public abstract bool Parse(string message);

        public MetadataType DataType
        {
            get => dataType;
            protected set => dataType = value;
        }

        /// <summary>
        /// Returns how many bytes were consumed whether or not an object was produced. metadata
        /// stays null at end of stream, after 64 bytes with no marker, or when the message is
        /// rejected.
        /// </summary>
        public static int Deserialize(System.IO.Stream stream, out Metadata metadata)
        {
            // The buffer holds 64 bytes, so a call stops after 64 reads even if no marker has
            // arrived.
            byte[] dataBuff = new byte[2 * 32]; //MAX 32 byte
            int pos = 0;
            metadata = null;
            MetadataType messageType = MetadataType.Unknown;

            while (stream.CanRead && pos < dataBuff.Length)
            {
                // A read that returns zero or less ends the call with the count so far and no
                // metadata.
                if (stream.Read(dataBuff, pos, 1) <= 0)
                    return pos;

                // The marker byte is stored as well, so the decoded text ends with it; each Parse
                // locates it with IndexOf.
                if (dataBuff[pos] == '$')
                    messageType = MetadataType.Motion;
                else if (dataBuff[pos] == '#')
                    messageType = MetadataType.Alarm;
                else if (dataBuff[pos] == '%')
                    messageType = MetadataType.Tamper;
                pos++;

                if (messageType != MetadataType.Unknown)
                {

                    // The whole buffer is decoded, including the zero bytes after the marker;
                    // Parse only reads the part before the first marker, so those bytes do not
                    // affect the result.
                    string data = Encoding.ASCII.GetString(dataBuff);
                    switch (messageType)
                    {
                        case MetadataType.Motion:
                            metadata = MetadataMotion.FromString(data);
                            break;

                        case MetadataType.Alarm:
                            metadata = MetadataAlarm.FromString(data);
                            break;

                        case MetadataType.Tamper:
                            metadata = MetadataTamper.FromString(data);
                            break;

                        default:
                            return pos;
                    }
                    if(metadata == null)
                    {
                        return pos;
                    }
                    // The call returns straight after the first marker, so any bytes that follow
                    // it stay in the stream for the next call.
                    return pos;
                }
            }
            return pos;
        }
        protected Metadata()
        {

        }
    }


    /// <summary>
    /// A motion message carries one hexadecimal byte before '$'; for example, 3C$ gives Value 0x3C,
    /// which is 60.
    /// </summary>
    public class MetadataMotion : Metadata
    {
        private byte value = default;

        public MetadataMotion()
        {
            DataType = MetadataType.Motion;
        }

        public byte Value { get => value; set => this.value = value; }

        /// <summary>
        /// Motion is reported for values from sensitivity up to 100. Values of 101 and above never
        /// count, so with a sensitivity of 50, a value of 60 is motion and 150 is not.
        /// </summary>
        public bool IsMotion(int sensitivity)
        {
            if (value < sensitivity || value >= 101)
                return false;
            else
                return true;
        }

        /// <summary>
        /// -1 в случае некорректного значения
        /// </summary>
        public int Sensitivity
        {
            get
            {
                // Values 101 to 200 map to 99 down to 0 by 100 - (value - 100); for example, 130
                // gives 70.
                if (value > 100 && value < 201)
                {
                    return (100 - (value - 100));
                }
                else return -1;
            }
        }

        public bool IsMotionEnabled
        {
            get
            {
                // Only 255 means disabled; every other value, including the sensitivity range,
                // counts as enabled.
                if (value < 255)
                    return true;
                else
                    return false;
            }
        }

        public override bool Parse(string message)
        {
            int read = message.IndexOf('$');
            // The marker must be at index 2 or later, so at least two characters must come before
            // it; 3C$ passes and 5$ is rejected.
            if (read > 1)
            {
                // Everything before the marker is parsed as hexadecimal into the field directly; a
                // value above FF, such as 1FF, fails byte.TryParse.
                if (byte.TryParse(message.Substring(0, read), NumberStyles.HexNumber, null, out value))
                {
                    return true;
                }
            }

            return false;
        }

        public override string ToString()
        {
            // Shows the raw value in hexadecimal, for example Motion: 3C.
            return string.Format("Motion: {0:X}", value);
        }

        public static Metadata FromString(string message)
        {
            Metadata ret = new MetadataMotion();

            if (ret.Parse(message))
            {
                return ret;
            }

            return null;
        }
    }

    /// <summary>
    /// Описывает тревожные контакты устройства
    /// </summary>
    public class MetadataAlarm : Metadata
    {
        /// <summary>
        /// Eight slots each, filled only by a successful Parse; until then every element is null,
        /// so ToString needs a parsed object.
        /// </summary>
        private Input[] inputs = new Input[8];
        private Output[] outputs = new Output[8];

        #region Метаданные
        /// <summary>
        /// Тревожный вход №.  
        /// </summary>
        public class Input
        {

            /// <summary>
            /// Флаг наличия входного порта.
            /// </summary>
            public bool isEnabled;

            /// <summary>
            /// Флаг состояния порта. false - нормально закрытый, true - нормально открытый вх.
            /// </summary>
            public bool status;

            /// <summary>
            /// Флаг наличия тревоги на вх.
            /// </summary>
            public bool setting;

            /// <summary>
            /// Состояние входа. false - нормально открытый вх. или неактивный, true - нормально закрытый вх. или тревога.
            /// </summary>
            public bool active;

            /// <summary>
            /// Конструктор тревожного входа.
            /// </summary>
            /// <param name="enabled">Флаг наличия входного порта.</param>
            /// <param name="status">Флаг состояния порта. false - нормально закрытый, true - нормально открытый вх.</param>
            /// <param name="setting">Флаг наличия тревоги на вх.</param>
            /// <param name="active">Состояние входа. false - нормально открытый вх. или неактивный, true - нормально закрытый вх. или тревога.</param>
            public Input(bool enabled, bool status, bool setting, bool active)
            {
                isEnabled = enabled;
                this.status = status;
                this.setting = setting;
                this.active = active;
            }

            /// <summary>
            /// One character per input: '-' when the port is absent, otherwise '1' or '0' from
            /// active.
            /// </summary>
            public override string ToString()
            {
                if (!isEnabled)
                    return "-";
                else if (active)
                    return "1";
                else
                    return "0";
            }

            public override bool Equals(object obj)
            {
                // Value equality over all four flags; an object of any other type compares
                // unequal.
                if (obj is Input input)
                {
                    if (input.isEnabled != this.isEnabled) return false;
                    if (input.status != this.status) return false;
                    if (input.setting != this.setting) return false;
                    if (input.active != this.active) return false;

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Тервоживый выход №.
        /// </summary>
        public class Output
        {
            /// <summary>
            /// Состояние входного порта. false - нормально закрытый, true - нормально открытый вх.
            /// </summary>
            public bool status;
            public bool setting;

            /// <summary>
            /// Состояние выхода. false - нормально открытый вх., true - нормально закрытый вх.
            /// </summary>
            public bool active;

            /// <summary>
            /// Конструктор тревожного выхода.
            /// </summary>
            /// <param name="status">Состояние входного порта. false - нормально закрытый, true - нормально открытый вх.</param>
            /// <param name="setting">ключ.</param>
            /// <param name="active">Состояние выхода. false - нормально открытый вх., true - нормально закрытый вх.</param>
            public Output(bool status, bool setting, bool active)
            {
                this.status = status;
                this.setting = setting;
                this.active = active;
            }

            /// <summary>
            /// The output string depends only on active, so status and setting do not appear in
            /// MetadataAlarm.ToString.
            /// </summary>
            public override string ToString()
            {
                if (active)
                    return "1";
                else
                    return "0";
            }

            public override bool Equals(object obj)
            {
                // Value equality over all three flags; an object of any other type compares
                // unequal.
                if (obj is Output output)
                {
                    if (output.status != this.status) return false;
                    if (output.setting != this.setting) return false;
                    if (output.active != this.active) return false;

                    return true;
                }

                return false;
            }
        }

        #endregion

        public MetadataAlarm()
        {
            DataType = MetadataType.Alarm;
        }

        /// <summary>
        /// Тревожные входы
        /// </summary>
        public Input[] Inputs
        {
            get => inputs;
        }

        /// <summary>
        /// Тревожные выходы.
        /// </summary>
        public Output[] Outputs
        {
            get => outputs;
        }

        /// <summary>
        /// Expects exactly 14 hexadecimal characters before '#', read as seven bytes in this order:
        /// input enabled, input status, output status, input setting, output setting, input active,
        /// output active.
        /// </summary>
        public override bool Parse(string message)
        {
            //Parse from '#'
            int read = message.IndexOf('#');
            if (read > 1)
            {
                string test = message.Substring(0, read);
                // Any other length returns false, but a pair that is not hexadecimal makes
                // byte.Parse throw FormatException instead of returning false.
                if (test.Length == 14)
                {
                    byte inputEnabled = byte.Parse(test.Substring(0, 2), NumberStyles.HexNumber);
                    byte inputStatus = byte.Parse(test.Substring(2, 2), NumberStyles.HexNumber);
                    byte outputStatus = byte.Parse(test.Substring(4, 2), NumberStyles.HexNumber);
                    byte inputSetting = byte.Parse(test.Substring(6, 2), NumberStyles.HexNumber);
                    byte outputSetting = byte.Parse(test.Substring(8, 2), NumberStyles.HexNumber);
                    byte inputActive = byte.Parse(test.Substring(10, 2), NumberStyles.HexNumber);
                    byte outputActive = byte.Parse(test.Substring(12, 2), NumberStyles.HexNumber);

                    // Bit i of each byte describes contact i, least significant bit first; an
                    // inputActive byte of 05 (binary 101) marks inputs 0 and 2 as active.
                    for (int i = 0; i < 8; i++)
                    {
                        Input input = new Input(CheckBit(inputEnabled, i), CheckBit(inputStatus, i), CheckBit(inputSetting, i), CheckBit(inputActive, i));
                        Output output = new Output(CheckBit(outputStatus, i), CheckBit(outputSetting, i), CheckBit(outputActive, i));
                        inputs[i] = input;
                        outputs[i] = output;
                    }

                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Shifts the wanted bit down to position 0 and masks it; for x = 0x05 and bit = 2, (0x05
        /// &gt;&gt; 2) &amp; 1 is 1.
        /// </summary>
        private bool CheckBit(byte x, int bit)
        {
            return (((x >> bit) & 1) == 1);
        }

        /// <summary>
        /// Produces eight input and eight output characters, for example Alarm In:1-000000,
        /// Out:00000000 when input 0 is active and input 1 is absent.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            ret.Append("Alarm In:");
            foreach (Input input in inputs)
            {
                ret.Append(input.ToString());
            }

            ret.Append(", Out:");
            foreach (Output output in outputs)
            {
                ret.Append(output.ToString());
            }

            return ret.ToString();
        }

        public static Metadata FromString(string message)
        {
            Metadata ret = new MetadataAlarm();

            if (ret.Parse(message))
            {
                return ret;
            }

            return null;
        }


    }

    /// <summary>
    /// Описывает состояние тревожного контакта Тампер
    /// </summary>
    public class MetadataTamper : Metadata
    {
        private byte value = default;

        public MetadataTamper()
        {
            DataType = MetadataType.Tamper;
        }

        /// <summary>
        /// Состояние тревожного контакта
        /// true - тревога
        /// </summary>
        public bool Alarm
        {
            get
            {
                // Only a value of 1 means alarm; 0 and every other value read as no alarm.
                if (value == 1)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// активен
        /// </summary>
        public bool IsActivated
        {
            // 255 marks the contact as not activated, the same convention MetadataMotion uses for
            // disabled.
            get => !(value == 255);
        }

        public override bool Parse(string message)
        {
            int read = message.IndexOf('%');
            // As for motion, at least two characters must come before '%'; 01% gives a value of 1,
            // so Alarm is true.
            if (read > 1)
            {
                if (byte.TryParse(message.Substring(0, read), NumberStyles.HexNumber, null, out value))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return string.Format("Tamper: {0}", Alarm);
        }

        public static Metadata FromString(string message)
        {
            Metadata ret = new MetadataTamper();

            if (ret.Parse(message))
            {
                return ret;
            }

            return null;
        }


    }
}
