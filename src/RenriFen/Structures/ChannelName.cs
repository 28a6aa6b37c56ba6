/*
 * Fixed 32-byte channel name as laid out in device replies, read back as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct ChannelName
    {
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] channelName;
        /// <summary>
        /// Stops at the first zero byte, or after all 32 bytes if there is none. Each byte becomes
        /// the char with the same code, so bytes above 127 map to Latin-1 characters and are not
        /// decoded.
        /// </summary>
        public String Name
        {
            get
            {
                System.Text.StringBuilder name = new System.Text.StringBuilder();
                foreach (Byte b in channelName)
                {
                    if (b == 0)
                    {
                        break;
                    }
                    name.Append((char)b);
                }
                return name.ToString();
            }
        }
    }
}
