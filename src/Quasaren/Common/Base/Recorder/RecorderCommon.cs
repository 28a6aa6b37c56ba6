/*
 * Checks recording path strings against six characters (*, ", <, >, | and ?) and replaces those
 * characters.
 */
namespace Quasaren.Common.Base.Recorder
{
    public class RecorderCommon
    {
        #region functions reations with recording

        static bool IsSafeBaseChar(char znak)
        {
            if (znak == '*') return false;
            if (znak == '"') return false;
            if (znak == '<') return false;
            if (znak == '>') return false;
            if (znak == '|') return false;
            if (znak == '?') return false;

            return true;
        }
        /// <summary>
        /// Returns false for null or empty input and leaves ErrorString empty. Otherwise it
        /// collects each rejected character in order; for example, "a*b?" returns false with "*?".
        /// </summary>
        public static bool IsSafeBaseString(string path, out string ErrorString)
        {
            ErrorString = "";
            if (string.IsNullOrEmpty(path)) return false;

            bool ret = true;
            foreach (char znak in path)
            {
                if (IsSafeBaseChar(znak) == false)
                {
                    ErrorString += znak;
                    ret = false;
                }
            }

            return ret;
        }
        /// <summary>
        /// Replaces each rejected character with '_', so "a*b?" becomes "a_b_". Null or empty input
        /// returns an empty string.
        /// </summary>
        public static string ConvertToSafeBaseString(string path)
        {
            string str = "";
            if (string.IsNullOrEmpty(path)) return "";

            foreach (char znak in path)
            {
                if (IsSafeBaseChar(znak))
                    str += znak;
                else
                    str += "_";
            }
            return str;
        }

        #endregion
    }
}
