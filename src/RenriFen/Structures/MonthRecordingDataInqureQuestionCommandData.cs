using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    /// <summary>
    /// Month query: byYear holds the offset from 2000, as the comment below says. Reserve occupies
    /// bytes 8–38.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct MonthRecordingDataInqureQuestionCommandData
    {
        [FieldOffset(0)]
        public Byte byChannel;
        [FieldOffset(1)]
        public Byte byType;
        [FieldOffset(2)]
        public Byte byYear;
        [FieldOffset(3)]
        public Byte byMonth;
        [FieldOffset(4)]
        public Byte streamtype;
        [FieldOffset(8), MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserve;

        // эта глупость объявлена из-за того, что в байте ровно 8 бит, но год начинается с 0 и им закодировано
        // смещение относительно 2000 года
        public UInt32 ByYear { get { return (UInt32)(byYear + 2000); } set { byYear = (byte)(value - 2000); } }
    }
}
