/*
 * Login request that copies the user name and password into fixed 32-byte and 16-byte fields. The
 * setters write each value's byte length into the two 32-bit words that follow.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct LoginQuestionCommandData
    {
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        private byte[] UserName;
        [FieldOffset(32), MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        private byte[] PassWord;
        [FieldOffset(48)]
        public UInt32 dwNamelen;
        [FieldOffset(52)]
        public UInt32 dwPWlen;

        public String Username
        {
            // The length is taken before padding, so "admin" gives dwNamelen 5, and Array.Resize
            // leaves bytes 5 to 31 zero. A name of exactly 32 bytes gets no terminator.
            set
            {
                UserName = System.Text.Encoding.ASCII.GetBytes(value);
                dwNamelen = (uint)UserName.Length;
                Array.Resize(ref UserName, 32); // преобразование имени в массив байтов на 32 байта
                if (UserName.Length > dwNamelen) UserName[dwNamelen] = 0;
            }
        }

        public byte[] Password
        {
            // Uses the same scheme with a 16-byte field but takes raw bytes, so the caller chooses
            // the encoding. A 16-byte password leaves no room for a zero byte.
            set
            {
                PassWord = value;
                dwPWlen = (UInt32)PassWord.Length;
                Array.Resize(ref PassWord, 16); // преобразование пароля в массив байтов на 16 байт
                if (PassWord.Length > dwPWlen) PassWord[dwPWlen] = 0;
            }
        }
    }
}
