/*
 * Encodes and decodes the fixed header at the start of a recording file. It holds a zero-padded
 * type tag, a version byte, the 32-bit data offset split across two places, a frame count, the
 * device type and channel, begin and end times as DateTime.ToBinary values and a checksum byte,
 * followed by a length-prefixed ASCII device name and two trailing bytes. Multi-byte fields are
 * big-endian. ToBinary builds bytes from the fields, and FromBuffer parses them back once
 * CheckCompatibility accepts the tag and version. FromFile reads the fixed part, verifies the
 * checksum by re-encoding the parsed fields, then reads the name.
 */
using System;
using System.IO;
using System.Text;
using Quasaren.Common.Enums;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Static;

namespace Quasaren.FileSystem.DataFile
{
    /// <summary>
    /// file  structure: header -> frame headers list -> datas
    /// =Version == 1==
    /// offset  at 7 byte (2byte) - at what byte are the data; its high 2 bytes at 29 (reserved)
    /// devicename at 41 (0+HeadFile.SIZE_NAMELEN)
    /// checksum at 39 (0+HeadFile.SIZE_CHECKSUM)
    /// </summary>
    public class HeadFile
    {

        /// <summary>
        /// file file type
        /// </summary>
        protected const string fileType = "NVREC";
        /// <summary>
        /// CheckCompatibility rejects any buffer whose version byte differs from this value.
        /// </summary>
        protected const byte fileVersion = 1;  //binnary file version

        /// <summary>
        /// Field widths in bytes. The FHDR_ constants below are their running sums, so changing a
        /// width moves every later field and the Length total.
        /// </summary>
        public const int SIZE_FILETYPE = 6;
        public const int SIZE_FILEVER = 1;
        public const int SIZE_OFFSET = 2;
        public const int SIZE_FRAMECOUNT = 2;
        public const int SIZE_DEVICETYPE = 1;
        public const int SIZE_CHANNEL = 1;
        public const int SIZE_NAMELEN = 1;
        public const int SIZE_TIME = 8;
        public const int SIZE_RESERVED = 10;
        public const int SIZE_CHECKSUM = 1;

        public const int FHDR_FILEVER = SIZE_FILETYPE; // 6번이다
        public const int FHDR_OFFSET = SIZE_FILETYPE + SIZE_FILEVER; //7번이다
        public const int FHDR_FRAMECOUNT = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET; // 9번이다
        public const int FHDR_DEVICETYPE = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT; //11번이다
        public const int FHDR_CHANNEL = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE;//12번
        public const int FHDR_TIMEBEGIN = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE + SIZE_CHANNEL;// 13번
        public const int FHDR_TIMEEND = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE + SIZE_CHANNEL + SIZE_TIME; // 21번
        public const int FHDR_RESERVED = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE + SIZE_CHANNEL + (SIZE_TIME * 2);// 29번
        public const int FHDR_CHECKSUM = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE + SIZE_CHANNEL + (SIZE_TIME * 2) + SIZE_RESERVED; // 39번
        public const int FHDR_NAMELEN = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE + SIZE_CHANNEL + (SIZE_TIME * 2) + SIZE_RESERVED + SIZE_CHECKSUM; // 40번
        /// <summary>
        /// FHDR_NAME is also the size of the fixed part that FromFile reads before the
        /// variable-length name.
        /// </summary>
        public const int FHDR_NAME = SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE + SIZE_CHANNEL + (SIZE_TIME * 2) + SIZE_RESERVED + SIZE_CHECKSUM + SIZE_NAMELEN; // 41번 innerblock size (buff.Length - FHDR_NAME ). 서로 주의

        /// <summary>
        /// Offset in bytes from the beginning of the file to the begin of data
        /// </summary>
        protected int offset;

        /// <summary>
        /// count of frames in buffer
        /// </summary>
        protected ushort countFrames = 0;

        protected DeviceType deviceType;
        protected int channel = 0;
        /// <summary>
        /// Full 32-bit value. ToBinary stores its low 16 bits at FHDR_OFFSET and its high 16 bits
        /// in the first two reserved bytes.
        /// </summary>
        public int Offset
        {
            get { return offset; }
            set
            {
                this.offset = value;
            }
        }

        /// <summary>
        /// Serialized size: the 41-byte fixed part, one byte per name character, and the two
        /// trailing bytes ToBinary appends. Example: a 3-character name gives 46.
        /// </summary>
        public int Length
        {
            get
            {
                return (SIZE_FILETYPE + SIZE_FILEVER + SIZE_OFFSET + SIZE_FRAMECOUNT + SIZE_DEVICETYPE + SIZE_CHANNEL + (SIZE_TIME * 2) + SIZE_RESERVED + SIZE_CHECKSUM + SIZE_NAMELEN)
                    + deviceName.Length + 2;
            }
        }

        protected string deviceName = "";
        public string DeviceName
        {
            get { return deviceName; }
            set
            {
                deviceName = value;
            }
        }

        public ushort FrameCount
        {
            get { return countFrames; }
            set
            {
                countFrames = value;
            }
        }

        public DeviceType DeviceType
        {
            get { return deviceType; }
            set
            {
                deviceType = value;
            }
        }

        public int Channel
        {
            get { return channel; }
            set
            {
                channel = value;
            }
        }

        /// <summary>
        /// FromBinary(0) round-trips through ToBinary as 0, so an unset time is written as eight
        /// zero bytes.
        /// </summary>
        protected DateTime dtBegin = DateTime.FromBinary(0);
        public DateTime TimeBegin
        {
            get { return dtBegin; }
            set
            {
                this.dtBegin = value;
            }
        }

        protected DateTime dtEnd = DateTime.FromBinary(0);
        public DateTime TimeEnd
        {
            get { return dtEnd; }
            set
            {
                this.dtEnd = value;
            }
        }

        public HeadFile()
        {

        }

        public HeadFile(string name, DeviceType dt, int ch)
        {
            deviceName = name;
            deviceType = dt;
            channel = ch;
        }

        /// <summary>
        /// Parses from the start of buff. If parsing fails, the new object keeps its default fields
        /// instead of signalling an error.
        /// </summary>
        public HeadFile(byte[] buff)
        {
            var tmpHeadFile = FromBuffer(buff, 0);

            if(tmpHeadFile!=null)
            {
                CopyFrom(tmpHeadFile);
            }
        }

        public HeadFile(HeadFile hf)
        {
            CopyFrom(hf);
        }
        /// <summary>
        /// Behaves like FromFile, except that a missing or invalid file yields a default-valued
        /// object rather than null.
        /// </summary>
        public HeadFile(string filename)
        {
            CopyFrom(HeadFile.FromFile(filename));
        }

        /// <summary>
        /// Copies every stored field. A null source leaves this object unchanged, which is how the
        /// parsing constructors fall back to defaults.
        /// </summary>
        private void CopyFrom(HeadFile hf)
        {
            if (hf == null)
                return;
            channel = hf.channel;
            countFrames = hf.countFrames;
            deviceName = hf.deviceName;
            deviceType = hf.deviceType;
            dtBegin = hf.dtBegin;
            dtEnd = hf.dtEnd;
            offset = hf.offset;
        }

        /// <summary>
        /// Makes the checksum. Sum the bytes together and invert
        /// the bits of the result.
        /// </summary>
        /// <param name="buff">The buff.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        private byte MakeChecksum(byte[] buff, int offset, int length)
        {
  
            // The sum wraps modulo 256. Example: bytes totalling 0x1F4 leave 0xF4, which is
            // inverted to 0x0B. When buff is not longer than offset + length, nothing is summed
            // and the result is 0xFF.
            byte sum = 0;
            int endOfHeaderSum = offset + length;
            if (buff.Length > endOfHeaderSum)
            {
                for (int i = offset; i < endOfHeaderSum; i++)
                {
                    sum += (byte)buff[i];
                }
            }

            return (byte)~sum;
            
        }


        /// <summary>
        /// The stored checksum is compared with one computed by re-encoding this object's fields,
        /// not the raw bytes read, so a header passes only if its fields survive the decode and
        /// encode round trip. The name plays no part, because the checksum covers only bytes before
        /// FHDR_CHECKSUM.
        /// </summary>
        private bool CheckTheSumControl(byte checksum)
        {
            byte[] tmpBuff = ToBinary();
            if (checksum == tmpBuff[FHDR_CHECKSUM])
                return true;

            return false;
        }

        /// <summary>
        /// get offset in bytes - replaced start of data
        /// </summary>
        /// <param name="buff"></param>
        /// <returns></returns>
        public int GetOffset(byte[] buff)
        {
            // Reads only the low 16 bits, ignoring the high bits that FromBuffer takes from the
            // reserved area. Example: bytes 0x11 and 0x70 give 0x1170 (4464).
            if (buff.Length <= HeadFile.FHDR_OFFSET)
            {
                return 0;
            }

            return (buff[FHDR_OFFSET] << 8) | buff[FHDR_OFFSET + 1];
        }

        public byte[] ToBinary()
        {
            int length = Length;
            byte[] buff = new byte[length];
            int i = 0;
            long time;


            #region Fill head with data
            // The five-character tag fills the six-byte field with a trailing zero, and
            // CheckCompatibility strips zeros before comparing.
            for (int k = 0; k < HeadFile.SIZE_FILETYPE; k++)
            {
                if (k < fileType.Length)
                    buff[k] = Convert.ToByte(fileType[k]);
                else buff[k] = 0;
            }
            buff[FHDR_FILEVER] = fileVersion;

            // Offset example: 70000 (0x00011170) stores 0x11 and 0x70 here, and 0x00 and 0x01 at
            // FHDR_RESERVED.
            buff[FHDR_OFFSET + 0] = (byte)(offset >> 8);
            buff[FHDR_OFFSET + 1] = (byte)(offset);
            
            
            buff[FHDR_FRAMECOUNT + 0] = (byte)(countFrames >> 8);
            buff[FHDR_FRAMECOUNT + 1] = (byte)(countFrames);
            
            
            buff[FHDR_DEVICETYPE] = (byte)deviceType;
            buff[FHDR_CHANNEL] = (byte)channel;

            // Each time is written as the 64-bit DateTime.ToBinary value, most significant byte
            // first, so the DateTime kind travels with the ticks.
            time = dtBegin.ToBinary();

            for (int j = 0; j < HeadFile.SIZE_TIME; j++)
            {
                buff[FHDR_TIMEBEGIN + j] = (byte)((time >> (8 * (7 - j))) & 0xff);
            }

            time = dtEnd.ToBinary();

            for (int j = 0; j < HeadFile.SIZE_TIME; j++)
            {
                buff[FHDR_TIMEEND + j] = (byte)((time >> (8 * (7 - j))) & 0xff);
            }

            for (int j = 0; j < HeadFile.SIZE_RESERVED; j++)
            {
                buff[FHDR_RESERVED + j] = 0;
            }
            buff[FHDR_RESERVED + 0] = (byte)(offset >> 24);
            buff[FHDR_RESERVED + 1] = (byte)(offset >> 16);

            //Calculate the checksum
            buff[FHDR_CHECKSUM] = (byte)(MakeChecksum(buff, 0, HeadFile.FHDR_CHECKSUM));

            //write out deviceName and reserved
            buff[FHDR_NAMELEN] = (byte)(deviceName.Length);
            // Each character becomes one byte, matching the one byte per character counted in
            // Length.
            for (i = 0; i < deviceName.Length; i++)
            {
                buff[i + FHDR_NAME] = Convert.ToByte(deviceName[i]);
            }

            // The last two bytes hold the values of FHDR_TIMEBEGIN and SIZE_RESERVED; FromFile
            // does not read them back.
            buff[length - 2] = FHDR_TIMEBEGIN;
            buff[length - 1] = SIZE_RESERVED;

            #endregion

            return buff;
        }

        #region Methods Static

        /// <summary>
        /// Check conformity of buffer
        /// </summary>
        /// <param name="buff">byte buffer with HeadFile data</param>
        /// <returns>true if fileversion and fileType are right, false - otherwise</returns>
        public static bool CheckCompatibility(byte[] buff)
        {
            // Accepts a buffer only if its first six bytes, with zero bytes removed, read as the
            // type tag and the byte after them equals fileVersion.
            if (buff.Length < SIZE_FILETYPE)
                return false;

            if (System.Text.Encoding.ASCII.GetString(buff, 0, SIZE_FILETYPE).Replace("\0", "") != fileType)
            {
                return false;
            }

            if (buff[FHDR_FILEVER] != fileVersion)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when the tag or version do not match, or when an exception is thrown and
        /// reported through Messager. A buffer too short to contain the name-length byte still
        /// yields a non-null HeadFile with default fields.
        /// </summary>
        public static HeadFile FromBuffer(byte[] buff, int offset)
        {
            HeadFile result = new HeadFile();

            try
            {
                if (!CheckCompatibility(buff))
                    return null;

                if ((FHDR_NAMELEN - offset) < buff.Length)
                {
                    result.offset = buff[FHDR_OFFSET + offset]; result.offset <<= 8; result.offset |= buff[FHDR_OFFSET + 1 + offset];
                    // The high 16 bits of the offset come from the first two reserved bytes,
                    // reversing ToBinary's split.
                    result.offset |= (buff[FHDR_RESERVED + offset] << 24) | (buff[FHDR_RESERVED + 1 + offset] << 16);
                    result.countFrames = buff[FHDR_FRAMECOUNT + offset]; result.countFrames <<= 8; result.countFrames |= buff[FHDR_FRAMECOUNT + 1 + offset];
                    result.deviceType = (DeviceType)buff[FHDR_DEVICETYPE + offset];
                    result.channel = buff[FHDR_CHANNEL];

                    long time = 0;
                    for (int i = 0; i < SIZE_TIME; i++)
                    {
                        time <<= 8;
                        time |= (uint)buff[FHDR_TIMEBEGIN + i + offset];
                    }
                    result.dtBegin = DateTime.FromBinary(time);

                    // time is not reset here; eight further 8-bit shifts push every bit of the
                    // begin time out of the 64-bit value.
                    for (int i = 0; i < SIZE_TIME; i++)
                    {
                        time <<= 8;
                        time |= (uint)buff[FHDR_TIMEEND + i + offset];
                    }
                    result.dtEnd = DateTime.FromBinary(time);

                    int nameLen = buff[FHDR_NAMELEN + offset];

                    // The name is read only if all of it fits in buff. Otherwise deviceName stays
                    // empty, as with the 41-byte buffer FromFile passes in.
                    if ((FHDR_NAME + offset + nameLen) <= buff.Length)
                    {
                        result.deviceName = System.Text.Encoding.ASCII.GetString(buff, FHDR_NAME + offset, nameLen);
                    }
                }
            }
            catch(Exception ex)
            {
                Messager.MsgShow("HeadFile.FromBuffer: " + ex.Message);
                return null;
            }

            return result;
        }

        /// <summary>
        /// Returns null for a missing file, a wrong tag or version, or a checksum mismatch. The
        /// name is then read from the bytes right after the fixed part, using the length stored at
        /// FHDR_NAMELEN.
        /// </summary>
        public static HeadFile FromFile(string path)
        {
            HeadFile result = null;

            if (System.IO.File.Exists(path) == true)
            {
                FileStream stream = new FileStream(path, FileMode.Open,
                    FileAccess.Read, FileShare.Read);
                result = new HeadFile();
                byte[] buff = new byte[FHDR_NAME];
                stream.Read(buff, 0, FHDR_NAME);
                result = HeadFile.FromBuffer(buff, 0);
                if (result == null || !result.CheckTheSumControl(buff[FHDR_CHECKSUM]))
                {
                    stream.Close();
                    return null;
                }
                buff = new byte[(int)buff[FHDR_NAMELEN]];
                stream.Read(buff, 0, buff.Length);
                result.DeviceName = System.Text.Encoding.ASCII.GetString(buff);
                stream.Close();
            }

            return result;
        }
        #endregion
    }
}
