namespace Quasaren.Globalizator
{
    /// <summary>
    /// Where the user's language choice is kept and which language is in use.
    /// </summary>
    public static class Save
    {
        /// <summary>
        /// Prefix of the language the program's own texts are written in.
        /// </summary>
        public const string DefaultLangPrefix = "en";

        /// <summary>
        /// Path of the file that holds the chosen language prefix (for example "pl"); read by
        /// Globalizator.Run.
        /// </summary>
        public static string FileSelectPath;

        /// <summary>
        /// Prefix of the language in use ("en", "pl", "ru", "de"...).
        /// </summary>
        public static string LangPrefix = DefaultLangPrefix;
    }
}
