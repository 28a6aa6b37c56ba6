/*
 * Loads and saves recorder settings as XML in the configuration directory, moving settings from
 * two older files into a single file. Load first looks for the old GUI settings file and, if it
 * exists, reads it, copies UseWriteBuffering from the old settings file and saves the merged
 * result under the new name. Otherwise it reads the new file, and it creates and saves defaults
 * when nothing could be read.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using static Quasaren.Vss.Configuration;
using System;
using System.IO;

namespace Quasaren.Common.Base.Recorder
{
    [Serializable]
    public class RecorderSettings : IConfigurationSave
    {
        /// <summary>
        /// The first two names are read only when moving old settings; filenameSettings is the only
        /// file Save writes.
        /// </summary>
        private const string old_filenameGUI = "RecorderGUISettings.ninfo";
        private const string old_filenameSettings = "RecorderSettings.xml";
        private const string filenameSettings = "RecorderConfig.xml";

        private string foldrPath = "";
        private double size = 2;
        private int deleteAfter = 0;
        private bool useWriteBuffering = true;

        public RecorderSettings()
        {
        }

        private static string GetRecSettingsFileName(string filename)
        {
            return Path.Combine(Paths.ConfigurationDirectory, filename);
        }

        public bool Save()
        {
            string settingsPath = GetRecSettingsFileName(filenameSettings);
            return Storage.Save(settingsPath, this, SerializationMethod.XML, false, false);
        }

        /// <summary>
        /// Example: when only RecorderConfig.xml exists, the old branch is skipped and that file is
        /// loaded; when none of the files exists, a default instance is created and written.
        /// </summary>
        public static RecorderSettings Load()
        {
            RecorderSettings rSettings = null;

            #region old load configuration
            string settingsPath = GetRecSettingsFileName(old_filenameGUI);

            if (File.Exists(settingsPath))
            {
                // Only UseWriteBuffering is taken from the old settings file; every other value
                // comes from the old GUI file.
                if (Storage.Load(settingsPath, out rSettings))
                {
                    settingsPath = GetRecSettingsFileName(old_filenameSettings);
                    if (File.Exists(settingsPath))
                    {
                        RecorderSettings rSett;
                        if (Storage.Load(settingsPath, out rSett))
                            rSettings.UseWriteBuffering = rSett.UseWriteBuffering;
                    }
                }

                // The old files are deleted when they could not be read or when the merged
                // settings were saved, so a failed save keeps them for the next Load.
                if (rSettings == null || rSettings.Save())
                {
                    File.Delete(GetRecSettingsFileName(old_filenameGUI));
                    File.Delete(GetRecSettingsFileName(old_filenameSettings));
                }
            }
            #endregion
            else Storage.Load(GetRecSettingsFileName(filenameSettings), out rSettings);
            // Also reached when moving the old files failed, so the caller always gets an
            // instance, and the defaults are saved right away.
            if (rSettings == null)
            {
                rSettings = new RecorderSettings();
                rSettings.Save();
            }
            return rSettings;
        }

        public string FoldrPath { get => foldrPath; set => foldrPath = value; }
        public double Size { get => size; set => size = value; }
        public int DeleteAfter { get => deleteAfter; set => deleteAfter = value; }
        public bool UseWriteBuffering { get => useWriteBuffering; set => useWriteBuffering = value; }
        public bool UseWriteBufferingWhileCreatingBox { get; set; }
        public bool AddBoxForPreviewStreams { get; set; }
    }
}
