namespace Quasaren.Config.Config_GUI
{
    /// <summary>
    /// Options of the configuration module as a whole.
    /// </summary>
    public static class GlobalOptions
    {
        /// <summary>
        /// The module's name: the section of the language file its pages' texts are looked up in.
        /// </summary>
        public static string ModuleName = "Config_GUI";
    }
}
