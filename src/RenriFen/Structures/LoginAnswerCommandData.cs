/*
 * Layout of a login reply: a 48-byte serial number, six one-byte counts and indices, a 32-byte
 * name, and 128 channel-name entries of 32 bytes each. The channel table therefore spans bytes 88
 * to 4183.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct LoginAnswerCommandData
    {
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 48, ArraySubType = UnmanagedType.U1)]
        public Byte[] sSerialNumber;
        [FieldOffset(48)]
        public Byte byAlarmInPortNum;
        [FieldOffset(49)]
        public Byte byAlarmOutPortNum;
        [FieldOffset(50)]
        public Byte byDiskNum;
        [FieldOffset(51)]
        public Byte byProtocol;
        [FieldOffset(52)]
        public Byte byChanNum;
        [FieldOffset(53)]
        public Byte byStartChan;

        [FieldOffset(56), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        private Byte[] sDvrName; // возможно это имя видеорегистратора, но это неточно
        [FieldOffset(88), MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public ChannelName[] sChanName;

        public string DVRName
        {
            // Reads up to the first zero byte, in the same way as ChannelName.Name.
            get
            {
                System.Text.StringBuilder name = new System.Text.StringBuilder();
                foreach (Byte b in sDvrName)
                {
                    if (b == 0)
                    {
                        break;
                    }
                    name.Append((char)b);
                }
                return name.ToString();
            }
            // Encoding.ASCII turns each non-ASCII character into '?'. The array ends one byte
            // longer than the text with a trailing zero, so "CAM" gives four bytes. The length is
            // not padded to 32 here.
            set
            {
                sDvrName = System.Text.Encoding.ASCII.GetBytes(value);
                Array.Resize(ref sDvrName, sDvrName.Length + 1);
                sDvrName[sDvrName.Length - 1] = 0;
            }
        }
    }
}
