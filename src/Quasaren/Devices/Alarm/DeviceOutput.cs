/*
 * Represents one switchable output of an alarm panel and forwards switching requests to the
 * alarm-system source it was given. By default the output is named "Relay N". The source reference
 * and the owning device are left out of serialization, so after a configuration is loaded they
 * stay null until the caller assigns them again. Until the source is assigned, Set returns false
 * instead of throwing. Num identifies the output to the source, and ConfigStamp records when the
 * object was built.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common;
using Quasaren.Common.Enums.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Enums;

namespace Quasaren.Devices.Alarm
{
    /// <summary>
    /// class managing one output
    /// </summary>
    [Serializable]
    public class DeviceOutput : QuasarenObject, IDeviceOutput
    {
        /// <summary>
        /// Binary serialization skips this field and XML serialization skips its property, so the
        /// source must be reassigned after loading.
        /// </summary>
        [NonSerialized]
        private ISourceAlarmSystem sourceAlarmSystem;
        [XmlIgnore]        public ISourceAlarmSystem SourceAlarmSystem
        {
            get { return sourceAlarmSystem; }
            set { sourceAlarmSystem = value; }
        }

        public int Num { get; set; }


        /// <summary>
        /// Parameterless form for serializers; it chains with no source or owner and number 0, so
        /// the name starts as "Relay 0" until deserialized values overwrite it.
        /// </summary>
        public DeviceOutput() : this(null, null, 0) { }

        private bool isOn = false;

        public DeviceOutput(ISourceAlarmSystem sourceAlarmSystem, IDevice devOwner, int num)
        {
            SourceAlarmSystem = sourceAlarmSystem;
            owner = devOwner;
            // The default name embeds the number, e.g. num 3 gives "Relay 3".
            Name = "Relay " + num.ToString();
            Description = "";
            // Both constructors stamp the creation time, so a reloaded object carries a new stamp
            // unless a deserializer later assigns the stored value.
            ConfigStamp = DateTime.Now;
            Num = num;
        }

        /// <summary>
        /// konstruktor wykorzystywany do rekonstrukcji obiektu z konfiguracji
        /// </summary>
        public DeviceOutput(ISourceAlarmSystem sourceAlarmSystem, IDevice devOwner, int num, string name)
        {
            owner = devOwner;
            SourceAlarmSystem = sourceAlarmSystem;
            // Unlike the other constructor, this one takes the name as given instead of building
            // it from num.
            Name = name;
            Description = "";
            ConfigStamp = DateTime.Now;
            Num = num;
        }
        private DateTime configStamp;
        public bool Hidden { get; set; }
        public DateTime ConfigStamp { get { return configStamp; } set { configStamp = value; } }

        /// <summary>
        /// The setter still passes the value to the base class, but this getter ignores it.
        /// </summary>
        public override bool Visible { get { return true; } set { base.Visible=value;} }  // zawsze widoczny

        private IDevice owner;
        [XmlIgnore]        public IDevice Owner { get { return owner; } set { owner = value; } }

        public bool Connected { get; set; }

        public bool IsOn { get { return isOn; } set {  isOn = value; } }
        
        public override string OpenInit(ICmd cmd)
        {
            return "";
        }

        public override string CloseInit(ICmd cmd)
        {
            return "";
        }

        /// <summary>
        /// Returns true once the source call completes; any exception, including the one raised
        /// when no source is attached, is swallowed and reported as false.
        /// </summary>
        public bool Set(bool state)
        {
            try
            {
                SourceAlarmSystem.ChangeOutputState(1, Num);

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
