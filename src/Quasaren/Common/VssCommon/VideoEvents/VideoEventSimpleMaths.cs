/*
 * Extracts the digits from a text and returns that number minus one, or a default when that fails.
 */
using System;
using System.Text.RegularExpressions;

namespace Quasaren.Common.VssCommon.VideoEvents
{
    public static class VideoEventSimpleMaths
    {
        public static int ConvertToIntWithDefault(string ValueAsString, int DefaultValue)
        {
            try
            {
                // Every non-digit is stripped, including a minus sign, so "In-12" gives 12 and the
                // result 11. Null input, a text with no digits, or a number too large for int
                // throws, and DefaultValue is returned.
                string onlyDigits = System.Text.RegularExpressions.Regex.Replace(ValueAsString, @"[^0-9]", "");
                var result = Convert.ToInt32(onlyDigits) - 1;
                return result;
            }
            catch (Exception)
            {
                return DefaultValue;
            }
        }
    }
}
