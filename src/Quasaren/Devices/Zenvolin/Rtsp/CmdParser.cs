/*
 * Extracts typed values from a comma-separated list of key=value pairs in which each key carries a
 * type suffix: .s for strings, .i for integers and .b for Base64 binary. Each public getter writes
 * to its ref argument only on success and returns whether it did, so callers can keep defaults and
 * record which keys appeared. Bool and enum values are read as integers and then converted.
 */
using System;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    static class CmdParser
    {
        /// <summary>
        /// Finds the first case-insensitive occurrence of var followed by '=' and returns the text
        /// up to the next comma or the end. For "time.s" in the text time.s="12:00",tz.s=x the
        /// value starts at index 7 and the comma is at 14, so the result is the 7 characters
        /// "12:00" including quotes. A value therefore ends at its first comma. Returns an empty
        /// string when the key is missing or its value is empty.
        /// </summary>
        private static string GetValue(string var, string text)
        {
            var start = text.IndexOf(var + "=", StringComparison.CurrentCultureIgnoreCase);
            if (start > -1)
            {
                var valLength = 0;
                var valStart = start + var.Length + 1;

                var valEndIndex = text.IndexOf(',', valStart);
                if (valEndIndex == -1)
                {
                    valEndIndex = text.Length;
                }

                valLength = valEndIndex - valStart;
                if (valLength > 0)
                {
                    return text.Substring(valStart, valLength);
                }
            }

            return "";
        }

        public static bool GetStringValue(string var, string text, ref string result)
        {
            var valStr = GetValue(var + ".s", text);

            if (!String.IsNullOrEmpty(valStr))
            {
                // Only surrounding double quotes are removed; an empty value counts as missing.
                result = valStr.Trim('"');
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Expects the key, then .b, then one character, then a decimal size up to ']', then one
        /// more character, then the Base64 value up to the next comma or the end. For
        /// data.b[12]=xyz the size is read from indexes 7 to 8 and the value starts at index 11.
        /// Unlike GetValue, the key search here is case-sensitive. The size must parse as an
        /// integer, and a value that is not valid Base64 makes Convert.FromBase64String throw.
        /// </summary>
        public static bool GetBinaryValue(string var, string text, ref Byte[] result)
        {
            string valStr = "";

            var search = var + ".b";
            var firstIndex = text.IndexOf(search);
            if (firstIndex < 0)
            {
                return false;
            }

            var valStart = firstIndex + search.Length + 1;

            var valEndIndex = text.IndexOf(']', valStart);
            var valLength = valEndIndex - valStart;
            int nSize = 0;
            if (!int.TryParse(text.Substring(valStart, valLength), out nSize))
            {
                return false;
            }

            var secondIndex = text.IndexOf(',', valEndIndex + 1);
            if (secondIndex < 0)
            {
                secondIndex = text.Length;
            }

            valStart = valEndIndex + 1 + 1;
            valLength = secondIndex - valStart;

            if (valLength > 0)
            {
                valStr = text.Substring(valStart, valLength);
            }

            if (!string.IsNullOrEmpty(valStr))
            {
                valStr = valStr.Trim('"');
                result = Convert.FromBase64String(valStr);
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool GetIntValue(string var, string text, ref int result)
        {
            var valStr = GetValue(var + ".i", text);
            int iResult;
            if (!string.IsNullOrEmpty(valStr) && int.TryParse(valStr, out iResult))
            {
                result = iResult;
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool GetBoolValue(string var, string text, ref bool result)
        {
            int iVal = 0;
            if (CmdParser.GetIntValue(var, text, ref iVal))
            {
                // Any nonzero integer gives true and zero gives false.
                result = Convert.ToBoolean(iVal);
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool GetEnumValue<T>(string var, string text, ref T result)
        {
            int iVal = 0;

            try
            {
                if (CmdParser.GetIntValue(var, text, ref iVal))
                {
                    // Unboxing succeeds when T is int or an enum whose underlying type is int, and
                    // any integer is accepted, whether or not it is a defined member. Other types
                    // throw, which is caught below, so the method returns false and leaves result
                    // unchanged.
                    result = (T)((object)iVal);
                    return true;
                }
            }
            catch(Exception)
            {

            }

            return false;
        }
    }
}
