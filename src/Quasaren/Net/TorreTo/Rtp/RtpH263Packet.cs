/*
 * Reads an RTP packet whose payload starts with an H.263 header, and writes such a packet back
 * out. While parsing, the F and PB bits of the first payload byte choose mode A, B or C, and the
 * bytes after the mode header become DataPointer. For writing, the base packet goes out first, and
 * then, when CompileInfo is set, the mode header is put right after HeaderSize with the payload
 * moved behind it. A length check that fails clears IsValidPacket instead of throwing.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtp
{
    public class RtpH263Packet : RtpPacket
    {
        private bool compileInfo;
        private RtpH263Modes mode;
        private RtpH263ModeA modeA;
        private RtpH263ModeB modeB;
        private RtpH263ModeC modeC;

        /// <summary>
        /// Parses the base packet's payload from index 0, which replaces DataPointer with the bytes
        /// that follow the mode header.
        /// </summary>
        public RtpH263Packet(RtpPacket packet)
            : base(packet)
        {
            this.CompileInfo = true;

            this.InternalInit();

            int offset = 0;
            ParseData(packet.DataPointer, ref offset);
        }

        public RtpH263Packet()
        {
            this.InternalInit();
            this.CompileInfo = true;
        }

        public bool CompileInfo
        {
            get { return this.compileInfo; }
            set { this.compileInfo = value; }
        }

        public RtpH263Modes Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        public RtpH263ModeA ModeA
        {
            get { return this.modeA; }
            set { this.modeA = value; }
        }

        public RtpH263ModeB ModeB
        {
            get { return this.modeB; }
            set { this.modeB = value; }
        }

        public RtpH263ModeC ModeC
        {
            get { return this.modeC; }
            set { this.modeC = value; }
        }

        /// <summary>
        /// Both constructors call this, so every mode object exists before any parsing or writing.
        /// </summary>
        private void InternalInit()
        {
            this.ModeA = new RtpH263ModeA();
            this.ModeB = new RtpH263ModeB();
            this.ModeC = new RtpH263ModeC();
        }

        public void ParseData(byte[] buffer, ref int offset)
        {
            // The peek below reads buffer[offset] and buffer[offset + 1], so at least two bytes
            // are required.
            if (offset < 0 || buffer.Length - offset < 2)
            {
                this.IsValidPacket = false;
                return;
            }

            // pos is a copy, so the peek leaves offset alone and the chosen mode parser starts
            // from the same first byte.
            RtpH263ModeBase modeBase = new RtpH263ModeBase();
            int pos = offset;
            modeBase.ParseData(buffer, ref pos);

            if (modeBase.F == false)
            {
                // Mode A requires six bytes from offset. With a length of 5 and an offset of 0, 5
                // - 0 - 6 = -1 marks the packet invalid.
                if (buffer.Length - offset - 6 < 0)
                {
                    this.IsValidPacket = false;
                    return;
                }
                this.Mode = RtpH263Modes.MODE_A;
                this.ModeA.ParseData(buffer, ref offset);
            }

            // F set with PB clear selects mode B, which requires 10 bytes, and F and PB both set
            // select mode C, which requires 14.
            if (modeBase.F == true && modeBase.PB == false)
            {
                if (buffer.Length - offset - 10 < 0)
                {
                    this.IsValidPacket = false;
                    return;
                }
                this.Mode = RtpH263Modes.MODE_B;
                this.ModeB.ParseData(buffer, ref offset);
            }

            if (modeBase.F == true && modeBase.PB == true)
            {
                if (buffer.Length - offset - 14 < 0)
                {
                    this.IsValidPacket = false;
                    return;
                }
                this.Mode = RtpH263Modes.MODE_C;
                this.ModeC.ParseData(buffer, ref offset);
            }

            // When offset is zero here, both DataPointer and IsValidPacket are left as they were.
            if (offset == 0)
            {
                return;
            }

            //here is all done after parse of modes

            int size = buffer.Length - offset;

            // A mode header with no bytes after it marks the packet invalid.
            if (size < 1)
            {
                this.IsValidPacket = false;
                return;
            }

            this.DataPointer = new byte[size];

            Array.Copy(buffer, offset, this.DataPointer, 0, size);
        }

        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            // A Mode value other than these three writes nothing and leaves offset unchanged.
            if (Mode == RtpH263Modes.MODE_A)
            {
                // Fixed room reserved in front of the payload for the mode A header.
                int increase = 4;
                uint movieOffset = HeaderSize;

                base.ToByteArray(buffer, ref offset);

                if (CompileInfo == true)
                {
                    // Array.Copy copes with overlapping ranges in the same array, so the shift to
                    // the right keeps every payload byte. Example: if HeaderSize is 12 and base
                    // writing ends at 112, the 100 payload bytes move to 16..115 and offset
                    // becomes 116.
                    Array.Copy(buffer, (int)HeaderSize, buffer, (int)HeaderSize + increase, (int)(offset - HeaderSize));
                    ModeA.ToByteArray(buffer, ref movieOffset);

                    offset = offset + (uint)increase;
                }
            }
            else if (Mode == RtpH263Modes.MODE_B || Mode == RtpH263Modes.MODE_C)
            {
                uint movieOffset = HeaderSize;

                base.ToByteArray(buffer, ref offset);

                if (CompileInfo == true)
                {
                    // The payload is saved first because the length of the mode header is only
                    // known from movieOffset once the mode has written it. The payload is then
                    // placed directly after that header, and offset ends just past it.
                    byte[] payload = new byte[offset - HeaderSize];
                    Array.Copy(buffer, (int)HeaderSize, payload, 0, payload.Length);
                    RtpH263ModeBase mode = Mode == RtpH263Modes.MODE_B ? ModeB : ModeC;
                    mode.ToByteArray(buffer, ref movieOffset);
                    Array.Copy(payload, 0, buffer, (int)movieOffset, payload.Length);

                    offset = movieOffset + (uint)payload.Length;
                }
            }
        }
    }
}
