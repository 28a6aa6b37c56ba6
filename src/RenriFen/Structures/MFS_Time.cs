/*
 * Device time word in which longtime and fieldtime overlay the same four bytes, giving two views
 * of one value: the raw number and its bit fields. The static helpers convert this word to and
 * from DateTime.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct MFS_Time
    {
        [FieldOffset(0)]
        public UInt32 longtime;
        [FieldOffset(0)]
        public MFS_Field_Time fieldtime;

        /// <summary>
        /// The DateTime constructor throws ArgumentOutOfRangeException when the packed month or day
        /// is 0, or when the day does not exist in that month.
        /// </summary>
        public static DateTime ToDateTime(MFS_Time mfsTime)
        {
            return new DateTime(mfsTime.fieldtime.Year, mfsTime.fieldtime.Month, mfsTime.fieldtime.Day,
                mfsTime.fieldtime.Hour, mfsTime.fieldtime.Minute, mfsTime.fieldtime.Second);
        }

        /// <summary>
        /// Starts from a zeroed word and sets every field, dropping milliseconds and DateTime.Kind.
        /// </summary>
        public static MFS_Time FromDateTime(DateTime dateTime)
        {
            MFS_Time retValue = new MFS_Time();
            retValue.fieldtime.Year = dateTime.Year;
            retValue.fieldtime.Month = dateTime.Month;
            retValue.fieldtime.Day = dateTime.Day;
            retValue.fieldtime.Hour = dateTime.Hour;
            retValue.fieldtime.Minute = dateTime.Minute;
            retValue.fieldtime.Second = dateTime.Second;
            return retValue;
        }
    }
}
