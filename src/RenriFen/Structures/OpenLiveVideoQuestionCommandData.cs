/*
 * Request to open a live video stream: channel, link mode, multicast flag, a 16-byte multicast
 * address text at offset 8 and a 16-bit port at offset 24. Bytes 3 to 7 are unused.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct OpenLiveVideoQuestionCommandData
    {
        [FieldOffset(0)]
        public Byte byChannel;      // 1..32
        [FieldOffset(1)]
        public Byte byLinkMode;     // MAIN_STREAM, SUB_STREAM
        [FieldOffset(2)]
        public Byte byMultiCast; // Multicast

        [FieldOffset(8), MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        private Byte[] sMultiCastIP;

        [FieldOffset(24)]
        public UInt16 wPort;

        public string MulticastAddress
        {
            set
            {
                if (sMultiCastIP == null) sMultiCastIP = new byte[16];
                if (value != null)
                {
                    int i = 0;
                    foreach (char c in value)
                    {
                        sMultiCastIP[i++] = (Byte)c;
                        if (i >= 16)
                        {
                            break;
                        }
                    }
                    if (i < 16) sMultiCastIP[i] = 0;
                }
            }
        }
    }
}
