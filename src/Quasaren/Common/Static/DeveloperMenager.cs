using System;
using System.IO;
using Quasaren.Common.QuasarenLogger;
using SettingsAndPermissions.Static;

namespace Quasaren.Common.Static
{
    /// <summary>
    /// Developer diagnostics. They work only in research and development mode (RDMode): messages
    /// go to the System log at debug level, and raw device data is dumped to files in the log
    /// folder. Outside that mode every call does nothing.
    /// </summary>
    public static class DeveloperMenager
    {
        public static bool DeveloperMode => ResearchAndDevelopmentSettings.RDMode;

        /// <summary>
        /// The parts are joined with spaces into one log line.
        /// </summary>
        public static void Log(params string[] text)
        {
            if (DeveloperMode)
                QuasarenLogger.QuasarenLogger.Instance.System.Debug(string.Join(" ", text));
        }

        /// <summary>
        /// Writes text to name + extension in the log folder; with addTime the name gets the
        /// current time, so each call makes a new file instead of overwriting the last.
        /// </summary>
        public static void SaveFile(string text, string name, bool addTime = false, string extension = ".txt")
        {
            if (DeveloperMode)
                Write(() => File.WriteAllText(FilePath(name, addTime, extension), text ?? ""));
        }

        /// <summary>
        /// The same, one line per item.
        /// </summary>
        public static void SaveFile(string[] lines, string name, bool addTime = false, string extension = ".txt")
        {
            if (DeveloperMode)
                Write(() => File.WriteAllLines(FilePath(name, addTime, extension), lines ?? new string[0]));
        }

        /// <summary>
        /// Writes an XML message and a text summary of it (one line per item) side by side, under
        /// the same timed name.
        /// </summary>
        public static void SaveFileXmlAndTxt(string xml, string[] lines, string name)
        {
            if (!DeveloperMode)
                return;
            string path = FilePath(name, true, "");
            Write(() =>
            {
                File.WriteAllText(path + ".xml", xml ?? "");
                File.WriteAllLines(path + ".txt", lines ?? new string[0]);
            });
        }

        private static string FilePath(string name, bool addTime, string extension)
        {
            return Paths.GetLogPath(name + (addTime ? DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") : "") + extension);
        }

        /// <summary>
        /// A failed dump is logged; it never reaches the device code that asked for it.
        /// </summary>
        private static void Write(Action write)
        {
            try
            {
                write();
            }
            catch (Exception ex)
            {
                QuasarenLogger.QuasarenLogger.Instance.System.Error(ex);
            }
        }
    }
}
