/*
 * Decodes a 21-byte system description: six raw MAC bytes followed by bit-packed fields for video
 * system and type, time zone, client limit, picture size, GOP, frame rate, orientation, user level
 * and audio, read through a BitStream. FromBinary copies the MAC bytes into the owned array, then
 * walks the stream field by field. It folds marker bits into its result while still assigning
 * every field. Create returns null when that result is false, while the public constructors
 * discard it. The MAC property turns the stored bytes into a PhysicalAddress on first use and
 * caches it.
 */
using Quasaren.Devices.Hunt.HuntIP.Enums;
using Quasaren.Net.TorreTo.Common;
using System;
using System.Net.NetworkInformation;

namespace Quasaren.Devices.Hunt.HuntIP.Headers
{
    // Size: 21 bytes
    public class SystemHeader
    {
        /// <summary>
        /// The stream reads add up to 88 bits plus the packed word. If that word takes 32 bits, the
        /// total is 15 bytes, which with the six MAC bytes equals this size.
        /// </summary>
        public const int SIZE = 21;

        private VideoType videoType;
        private AudioType audioType;        

        private byte videoSystem;
        private int timeZone;
        private int maxOnline;
        private int videoWidth;
        private int videoHeight;
        private int gop;
        private int framerate;
        private bool flip;
        private bool mirror;
        private int userLevel;
        private int audioChannel;
        private int audioBits;
        private int audioRate;
        private PhysicalAddress phys;
        /// <summary>
        /// Allocated up front because FromBinary copies into this array rather than replacing it;
        /// its length sets how many bytes are copied.
        /// </summary>
        private byte[] mac = new byte[6];

        private SystemHeader()
        {
        }

        public SystemHeader(byte[] data)
            : this(data, 0)
        {
        }

        /// <summary>
        /// Discards FromBinary's result, so a short buffer leaves every field at its default
        /// without any signal.
        /// </summary>
        public SystemHeader(byte[] data, int offset)
        {
            this.FromBinary(data, offset);
        }

        public byte[] MacBytes
        {
            set { this.mac = value; }
            get { return this.mac; }
        }

        /// <summary>
        /// Built once from mac and then cached. If construction throws, null is returned and
        /// construction is tried again on the next read. Replacing MacBytes after a successful read
        /// does not change the cached value.
        /// </summary>
        public PhysicalAddress MAC
        {
            get
            {
                if (this.phys == null)
                {
                    try
                    {
                        this.phys = new PhysicalAddress(this.mac);
                    }
                    catch { }
                }                

                return this.phys;
            }
        }

        public VideoType VideoStreamType
        {
            set { this.videoType = value; }
            get { return this.videoType; }
        }

        public AudioType AudioStreamType
        {
            set { this.audioType = value; }
            get { return this.audioType; }
        }

        public byte VideoSystem
        {
            set { this.videoSystem = value; }
            get { return this.videoSystem; }
        }

        public int TimeZone
        {
            set { this.timeZone = value; }
            get { return this.timeZone; }
        }

        public int MaxOnline
        {
            set { this.maxOnline = value; }
            get { return this.maxOnline; }
        }

        public int VideoWidth
        {
            set { this.videoWidth = value; }
            get { return this.videoWidth; }
        }

        public int VideoHeight
        {
            set { this.videoHeight = value; }
            get { return this.videoHeight; }
        }

        public int Gop
        {
            set { this.gop = value; }
            get { return this.gop; }
        }

        public int Framerate
        {
            set { this.framerate = value; }
            get { return this.framerate; }
        }

        public bool Flip
        {
            set { this.flip = value; }
            get { return this.flip; }
        }

        public bool Mirror
        {
            set { this.mirror = value; }
            get { return this.mirror; }
        }

        public int UserLevel
        {
            set { this.userLevel = value; }
            get { return this.userLevel; }
        }

        public int AudioChannel
        {
            set { this.audioChannel = value; }
            get { return this.audioChannel; }
        }

        public int AudioBits
        {
            set { this.audioBits = value; }
            get { return this.audioBits; }
        }

        public int AudioFrequencyRate
        {
            set { this.audioRate = value; }
            get { return this.audioRate; }
        }

        public bool FromBinary(byte[] data, int offset)
        {
            int i = offset;

            if (data.Length < (offset + SIZE))
            {
                return false;
            }

            Array.Copy(data, offset, this.mac, 0, this.mac.Length);

            i += 0x06;

            // The stream starts at bit (offset+6)*8, just past the MAC. Every later field depends
            // on the widths being read in exactly this order, so inserting or reordering a read
            // shifts all the fields after it.
            BitStream stream = new BitStream(data, i * 8);
            bool ret = true;

            ret &= Convert.ToBoolean(stream.ReadValue(1));

            this.videoSystem = (byte)stream.ReadValue(3);
            this.VideoStreamType = (VideoType)stream.ReadValue(4);

            this.timeZone = stream.ReadValue(16);

            ret &= Convert.ToBoolean(stream.ReadValue(1));


            this.maxOnline = stream.ReadValue(7);

            // Width and height each arrive as two 8-bit reads, low byte first: 0x80 then 0x07
            // gives 0x780 = 1920.
            this.videoWidth = stream.ReadValue(8);
            this.videoWidth |= (stream.ReadValue(8) << 8);

            this.videoHeight = stream.ReadValue(8);
            this.videoHeight |= (stream.ReadValue(8) << 8);

            // One packed word: bit 0 is a marker, bits 1-8 are the GOP, bits 9-16 the frame rate,
            // bit 17 flip, bit 18 mirror and bits 19-26 the user level; the top five bits are not
            // read.
            uint t = (uint)stream.ReadInt32();

            // some data verification bit
            ret &= Convert.ToBoolean(t & 0x01);
            t >>= 1;

            // GOP
            this.gop = ((int)t & 0xFF);
            t >>= 8;

            // FPS
            this.framerate = ((int)t & 0xFF);
            t >>= 8;

            // Flip
            this.flip = Convert.ToBoolean(t & 0x01);
            t >>= 1;

            // Mirror
            this.mirror = Convert.ToBoolean(t & 0x01);
            t >>= 1;

            this.userLevel = ((int)t & 0xFF);
            t >>= 8;


            this.audioType = (AudioType)stream.ReadValue(8);


            this.audioBits = stream.ReadValue(6);

            this.audioChannel = stream.ReadValue(2);

            ret &= Convert.ToBoolean(stream.ReadValue(1));

            // A 7-bit code. The switch replaces codes 0-5 with a rate in hertz, so 2 becomes
            // 22050, and any other code is kept as the raw number.
            this.audioRate = stream.ReadValue(7);

            switch ((AudioRate)audioRate)
            {
                case AudioRate.Freq8K:
                    this.audioRate = 8000;
                    break;
                case AudioRate.Freq16K:
                    this.audioRate = 16000;
                    break;
                case AudioRate.Freq22_05K:
                    this.audioRate = 22050;
                    break;
                case AudioRate.Freq32K:
                    this.audioRate = 32000;
                    break;
                case AudioRate.Freq44_1K:
                    this.audioRate = 44100;
                    break;
                case AudioRate.Freq48K:
                    this.audioRate = 48000;
                    break;
            }

            // False if any of the four marker bits was 0, even though every field has been
            // assigned.
            return ret;
        }

        public static SystemHeader Create(byte[] data, int offset)
        {
            SystemHeader header = new SystemHeader();

            if(header.FromBinary(data, offset))
            {
                return header;
            }
            else
            {
                Console.WriteLine("Failed to create SystemHeader. Data corrupted!");
                return null;
            }
        }
    }
}
