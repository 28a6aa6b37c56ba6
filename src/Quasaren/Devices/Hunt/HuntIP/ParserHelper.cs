using System;
using Quasaren.Common.Net;

namespace Quasaren.Devices.Hunt.HuntIP
{
    /// <summary>
    /// Reads "name=value" lines from the camera's CGI answers, whose lines end in "&lt;br&gt;".
    /// </summary>
    internal static class ParserHelper
    {
        /// <summary>
        /// The value of name, "" when the answer has none.
        /// </summary>
        public static string GetValue(string name, string text)
        {
            return HttpAPI.ParseValue(name, text?.Replace("<br>", "\n")).Trim();
        }

        /// <summary>
        /// The value of name as a number; result is left as it was and false returned when there
        /// is none.
        /// </summary>
        public static bool GetIntValue(string name, string text, ref int result)
        {
            return HttpAPI.ParseIntValue(name, text?.Replace("<br>", "\n"), ref result);
        }

        /// <summary>
        /// The value of name as a number, true when it is not 0; result is left as it was and
        /// false returned when there is none.
        /// </summary>
        public static bool GetBoolValue(string name, string text, ref bool result)
        {
            int value = 0;
            if (!GetIntValue(name, text, ref value))
                return false;
            result = value != 0;
            return true;
        }
    }
}
