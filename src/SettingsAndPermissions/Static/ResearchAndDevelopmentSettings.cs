/*
 * Holds one process-wide on/off flag, off until code sets it.
 */
namespace SettingsAndPermissions.Static
{
    public static class ResearchAndDevelopmentSettings
    {
        private static bool rdMode = false;

        public static bool RDMode { get => rdMode; set => rdMode = value; }
    }
}
