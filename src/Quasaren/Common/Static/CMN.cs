/*
 * Date helpers: one folds any year into 2000 to 2099, and a chain of comparers checks whether two
 * times agree down to a given unit, each finer check first calling the coarser one.
 */
using Quasaren.Common.Static;

namespace Quasaren.Common.Static
{
    public static class CMN
    {
        public static System.DateTime UpdateTime(System.DateTime time)
        {
            // Keeps the last two digits of the year and adds 2000, so 1995 becomes 2095 and 2023
            // stays 2023; the other fields are copied, but Kind is not carried over.
            return new System.DateTime(2000 + time.Year % 100, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Millisecond);
        }

        public static bool CompareToDay(System.DateTime first, System.DateTime second)
        {
            if (first.Year == second.Year && first.Month == second.Month && first.Day == second.Day) return true;
            else return false;
        }

        public static bool CompareToHour(System.DateTime first, System.DateTime second)
        {
            if (CompareToDay(first, second))
                if (first.Hour == second.Hour)
                    return true;
            return false;
        }

        public static bool CompareToMinute(System.DateTime first, System.DateTime second)
        {
            if (CompareToHour(first, second))
                if (first.Minute == second.Minute)
                    return true;
            return false;
        }

        public static bool CompareToSecond(System.DateTime first, System.DateTime second)
        {
            if (CompareToMinute(first, second))
                if (first.Second == second.Second)
                    return true;
            return false;
        }
    }
}
