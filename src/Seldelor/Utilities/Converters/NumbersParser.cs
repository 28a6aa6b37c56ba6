/*
 * Parses strings into double, trying the current culture first and then with dots replaced by
 * commas.
 */
using System;

namespace Seldelor.Utilities.Converters
{
    public static class NumbersParser
    {
        public static bool TryParseValueToDoubleWithRound(string s, out double result, int roundDigits = 2)
        {
            result = default;

            if (TryParseValueToDouble(s, out result))
            {
                // Math.Round with a digit count rounds midpoints to even. The rounding only
                // applies when the parse succeeded.
                result = Math.Round(result, roundDigits);
                return true;
            }
            return false;
        }

        public static bool TryParseValueToDouble(string s, out double result)
        {
            result = default;

            if (double.TryParse(s, out result))
                return true;

            // The second attempt lets "1.5" parse in a culture whose decimal separator is a comma.
            s = s.Replace('.',',');
            if (double.TryParse(s, out result))
                return true;

            return false;
        }
    }
}
