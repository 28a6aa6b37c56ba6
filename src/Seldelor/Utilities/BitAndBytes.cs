using System;
using System.Linq;

namespace Seldelor.Utilities
{
    public static class BitAndBytes
    {
        public static byte unSetBitOnPosition(byte b, int position)
        {
            // Shifting 1 by position gives a mask with a single set bit; positions 0 to 7 fit in a
            // byte, e.g. position 3 gives 0x08.
            byte temp = (byte) (1 << position);//tu druga jedynka przesuwa nam ona się na lewo według tego co podamy tutaj position
            // Inverting the mask leaves every bit set except the target, e.g. 0x08 becomes 0xF7.
            byte clear_bit = (byte) ~temp; // w ten sposób odwracam te bity i wychodzi że wszystkie bity na danej pozycji oprócz tej na którą chcemy wymuszamy ręczny wybór to jedynki a te których chcemy to 0
            // ANDing with the inverted mask clears only the target bit and keeps the rest.
            return (byte) (b & clear_bit);//w ten sposób zamieniamy chcianą wartość na 0
        }

        public static byte setBitOnPosition(byte b, int position)
        {
            byte temp = (byte) (1 << position);//tu druga jedynka przesuwa nam ona się na lewo według tego co podamy tutaj position
            return (byte) (b | temp);
        }

        public static string GetDecimalString(byte[] byteArray, string seperator = " ")
        {
            if (byteArray != null) return string.Join(seperator, byteArray);
            else return string.Empty;
        }

        public static string GetHexString(byte[] byteArray, string seperator = "-")
        {
            // BitConverter always joins bytes with "-", so the separator is swapped in afterwards.
            if (byteArray != null) return BitConverter.ToString(byteArray).Replace("-", seperator);
            else return string.Empty;
        }

        public static byte[] ConcanateArrays(params byte[][] arrays)
        {
            // Every inner array must be non-null, because Sum reads each Length.
            var totalLength = arrays.Sum(x => x.Length);
            var result = new byte[totalLength];

            var index = 0;
            foreach (var array in arrays)
            {
                array.CopyTo(result, index);
                index += array.Length;
            }

            return result;
        }
    }
}
