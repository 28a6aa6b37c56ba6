/*
 * Splits the string form of a value into one array element per character.
 */
using System;

namespace Seldelor.Utilities.Converters
{
    public static class ToArrayConverter<T> where T : IConvertible
    {
        public static T[] ToArray(object value)
        {
            var s = value.ToString();
            // Each character becomes one element, so 305 gives three elements, and -3.5 gives
            // four.
            var chArray = s.ToCharArray();

            var result = new T[chArray.Length];
            for (var i = 0; i < result.Length; i++)
            {
                var ch = chArray[i];
                var obj = default(T);

                // Numeric T receives the numeric value of each digit; other characters, such as a
                // sign or a decimal point, give default.
                if (NumberConverter<T>.IsNumber() && char.IsDigit(ch))
                    obj = NumberConverter<T>.SetObject(char.GetNumericValue(ch));
                else if ((object)obj is char)
                    obj =(T) (object)ch;

                result[i] = obj;
            }

            return result;
        }

        public static T[] ToArray(object value, ushort tableLenght)
        {
            // Pads with default when the value is shorter; with length 5, 305 gives [3, 0, 5, 0,
            // 0]. A longer value throws IndexOutOfRangeException on the copy.
            var result = new T[tableLenght];
            var array = ToArray(value);

            for (var i = 0; i < array.Length; i++)
                result[i] = array[i];

            return result;
        }
    }
}
