/*
 * Converts an int to an enum value only when the enum defines a member with exactly that value.
 */
using System;

namespace Seldelor.Utilities.Converters
{
    public class EnumConverter
    {
        public static bool TryConvert<TEnum>(int intValue, out TEnum enumValue) where TEnum : struct, IComparable
        {
            // The struct and IComparable constraints still allow non-enum types such as int, so
            // the enum check happens here at run time.
            if (!typeof(TEnum).IsEnum)
                throw new ArgumentException("TryConvert works only for Enum types");

            if (!Enum.IsDefined(typeof(TEnum), intValue))
            {
                enumValue = default;
                return false;
            }

            // Boxing the int first allows the cast to unbox as TEnum, since int cannot be cast
            // directly to a generic type.
            object value = intValue;
            enumValue = (TEnum) value;
            return true;
        }
    }
}
