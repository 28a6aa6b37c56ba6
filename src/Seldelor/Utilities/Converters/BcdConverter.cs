/*
 * Converts between packed BCD, one decimal digit per 4-bit nibble with the lowest digit in the
 * lowest nibble, and plain ulong values. For example, 0x1234 becomes 1234 and back.
 */
namespace Seldelor.Utilities.Converters
{
    public static class BcdConverter
    {
        public static ulong ToUInt64(ulong bcd)
        {
            ulong d = 0;
            ulong q = 1;

            // Reads all 16 nibbles; q grows to at most 10^16, which still fits in a ulong.
            for (var i = 0; i < (sizeof(ulong) * 2); i++)
            {
                d += ((bcd >> (4 * i)) & ((ulong) 0xF)) * q;
                q *= 10;
            }

            return d;
        }

        public static ulong ToBcd(ulong number)
        {
            ulong res = 0;
            var num = number;
            var i = 0;
            // A zero input skips the loop and gives 0.
            while (num != 0)
            {
                var digit = num % 10;
                num /= 10;
                res = res | (digit << i);
                i += 4;
            }

            return res;
        }
    }
}
