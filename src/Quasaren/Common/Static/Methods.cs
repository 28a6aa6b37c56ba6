using System;

namespace Quasaren.Common.Static
{
    /// <summary>
    /// Small helpers shared by the settings and configuration forms.
    /// </summary>
    public static class Methods
    {
        /// <summary>
        /// True when both strings hold the same text; a null string counts as empty, so an
        /// unset name equals an empty text box.
        /// </summary>
        public static bool CompareStrings(string a, string b)
        {
            return string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.Ordinal);
        }
    }
}
