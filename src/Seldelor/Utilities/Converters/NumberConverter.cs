/*
 * Converts a boxed numeric value to the numeric type T. A value that is already T is unboxed
 * directly. Any other numeric value is turned into a string and parsed by T's own Parse, and
 * anything that is not numeric gives default(T).
 */
using System;

namespace Seldelor.Utilities.Converters
{
    public class NumberConverter<T> where T : IConvertible
    {
        /// <summary>
        /// Parsing uses the current culture and follows the usual Parse rules. A double 3.0 with T
        /// int becomes "3" and then 3, while 3.5 gives "3.5", and int.Parse throws FormatException.
        /// A value too large for T throws OverflowException.
        /// </summary>
        public static T SetObject(object value)
        {
            var s = value.ToString();

            if (!IsNumber(value))
                return default;

            // Parsing is skipped when the boxed value is already T, so no string round trip
            // happens. If T is not one of the listed types, the cast after this block throws
            // InvalidCastException.
            if (!(value is T))
            {
                if (typeof(T) == typeof(sbyte))
                    return (T)(object)sbyte.Parse(s);
                if (typeof(T) == typeof(byte))
                    return (T)(object)byte.Parse(s);
                if (typeof(T) == typeof(short))
                    return (T)(object)short.Parse(s);
                if (typeof(T) == typeof(ushort))
                    return (T)(object)ushort.Parse(s);
                if (typeof(T) == typeof(int))
                    return (T)(object)int.Parse(s);
                if (typeof(T) == typeof(uint))
                    return (T)(object)uint.Parse(s);
                if (typeof(T) == typeof(long))
                    return (T)(object)long.Parse(s);
                if (typeof(T) == typeof(ulong))
                    return (T)(object)ulong.Parse(s);
                if (typeof(T) == typeof(float))
                    return (T)(object)float.Parse(s);
                if (typeof(T) == typeof(double))
                    return (T)(object)double.Parse(s);
                if (typeof(T) == typeof(decimal))
                    return (T)(object)decimal.Parse(s);
            }

            return (T)value;
        }

        /// <summary>
        /// Checks default(T) boxed. It is true for each listed numeric value type, and false for
        /// char, or for a reference T whose default is null.
        /// </summary>
        public static bool IsNumber()
        {
            return IsNumber(default(T));
        }

        public static bool IsNumber(object value)
        {
            return value is sbyte
                || value is byte
                || value is short
                || value is ushort
                || value is int
                || value is uint
                || value is long
                || value is ulong
                || value is float
                || value is double
                || value is decimal;
        }
    }
}
