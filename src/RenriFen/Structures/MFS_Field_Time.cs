/*
 * Packs a date and time into one 32-bit word: seconds in bits 0-5, minutes in 6-11, hours in
 * 12-16, day in 17-21, month in 22-25, and years since 2000 in 26-31.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4)]
    public struct MFS_Field_Time
    {
        [FieldOffset(0)]
        private UInt32 rawData;

        public int Second
        {
            get => ((int)rawData) & 0b111111;
            // Each setter first clears only its own bits, then ORs in the value masked to its
            // width. Out-of-range input wraps instead of spilling into other fields, so a minute
            // of 64 is stored as 0.
            set
            {
                rawData &= 0b1111_1111_1111_1111_1111_1111_1100_0000;
                rawData |= (UInt32)(value & 0b111111);
            }
        }
        public int Minute
        {
            get => (int)(rawData >>> 6) & 0b111111;
            set
            {
                rawData &= 0b1111_1111_1111_1111_1111_0000_0011_1111;
                rawData |= (UInt32)((value & 0b111111) << 6);
            }
        }
        public int Hour
        {
            get => (int)(rawData >>> 12) & 0b11111;
            set
            {
                rawData &= 0b1111_1111_1111_1110_0000_1111_1111_1111;
                rawData |= (UInt32)((value & 0b11111) << 12);
            }
        }
        public int Day
        {
            get => (int)(rawData >>> 17) & 0b11111;
            set
            {
                rawData &= 0b1111_1111_1100_0001_1111_1111_1111_1111;
                rawData |= (UInt32)((value & 0b11111) << 17);
            }
        }
        public int Month
        {
            get => (int)(rawData >>> 22) & 0b1111;
            set
            {
                rawData &= 0b1111_1100_0011_1111_1111_1111_1111_1111;
                rawData |= (UInt32)((value & 0b1111) << 22);
            }
        }
        public int Year
        {
            get => ((int)(rawData >>> 26) & 0b111111) + 2000;
            // The year is kept as an offset from 2000 in six bits, so only 2000 to 2063
            // round-trip; 2064 reads back as 2000 and 1999 as 2063. For example, 2024-03-15
            // 10:30:45 packs to 0x60DEA7AD.
            set
            {
                value -= 2000;
                rawData &= 0b0000_0011_1111_1111_1111_1111_1111_1111;
                rawData |= (UInt32)((value & 0b111111) << 26);
            }
        }
    }
}
