/*
 * Central source of the program's folder and file locations. The static constructor roots the
 * configuration folder, the log folder and Paths.xml under SELDELOR\QUASAREN VSS in the common
 * application data folder, and helper methods join file and folder names onto those roots. Export,
 * temp, images, PDB and SD folders live in the application settings: getters pass the stored value
 * through the settings' GetFullPath, setters store it as given, and SaveConfig writes that
 * settings object to its file. A Paths instance can also be saved to or loaded from Paths.xml.
 */
using Seldelor.Utilities.IO;
using Seldelor.Utilities.Serializers;
using static Quasaren.Vss.Configuration;
using System;
using System.IO;
using System.Windows.Forms;

namespace Quasaren.Common.Static
{
    public class Paths
    {
        /// <summary>
        /// Full path of Paths.xml, set in the static constructor and used by SaveToFile and
        /// LoadFromFile.
        /// </summary>
        private static readonly string fileconfig;

        //zostawia oryginalne ustawienia jesli w kliencie na serwerze w konfigu jest zapis
        public static readonly string ConfigurationDirectoryOld = "";

        //zostawia oryginalne ustawienia jesli w kliencie na serwerze w konfigu jest zapis
        public static readonly string LogDirectoryOld = "";

        ///<summary>Konfiguracja dostepna dla wszystkich użytkowników</summary>
        public static readonly string ConfigurationDirectory = "";

        ///<summary>Katalog z plikami log</summary>
        public static readonly string LogDirectory = "";

        ///<summary>Katalog programu</summary>
        public static readonly string AppDirectory = Application.StartupPath;

        ///<summary>Aktualny katalog z danymi użytkownika</summary>
        public static readonly string AppDataDirectory;

        ///<summary>Katalog z danymi użytkownika</summary>
        public static readonly string UserDataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SELDELOR", "QUASAREN VSS");

        /// <summary>
        /// Also the value given to AppDataDirectory, and the prefix IsDefaultAppDataPath tests
        /// against.
        /// </summary>
        public static readonly string DefaultAppDataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SELDELOR", "QUASAREN VSS");

        ///<summary>Domyślny katalog eksportu</summary>
        public static string DefaultExportPath
        {
            // The getter resolves the stored setting through GetFullPath on every read; the setter
            // stores the value unresolved. The four properties below follow the same pattern.
            get => GetFullPath(SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.DefaultExportPath);
            set => SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.DefaultExportPath = value;
        }

        ///<summary>Domyślny katalog tymczasowy</summary>
        public static string QuasarenTempDirectory
        {
            get => GetFullPath(SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.QuasarenTempDirectory);
            set => SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.QuasarenTempDirectory = value;
        }

        ///<summary>Domyślna lokalizacja zdjęć</summary>
        public static string QuasarenImagesDirectory
        {
            get => GetFullPath(SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.QuasarenImagesDirectory);
            set => SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.QuasarenImagesDirectory = value;
        }

        public static string PdbDirectory
        {
            get => GetFullPath(SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.PdbDirectory);
            set => SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.PdbDirectory = value;
        }

        public static string SD_Directory
        {
            get => GetFullPath(SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.SD_Directory);
            set => SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.SD_Directory = value;
        }

        public static bool SaveConfig()
        {
            return SettingsAndPermissions.ApplicationSettings.DefaultPaths.CONFIG.SaveToFile();
        }

        ///<summary>Katalog z lokalizacją programu</summary>
        public static string LangDirectory => Path.Combine(AppDirectory, "Lang");

        public static bool IsDefaultAppDataPath(string path)
        {
            // Culture-sensitive, case-sensitive prefix test, and null gives false; a sibling
            // folder such as "QUASAREN VSS2" also matches, since only the leading text is
            // compared.
            return path?.StartsWith(DefaultAppDataDirectory) ?? false;
        }

        ///<summary>Zwraca ścieżkę do pliku konfigurującego</summary>
        public static string GetConfigurationPath(string filename)
        {
            // Only the file name part is kept, so "sub\a.xml" resolves to Config\a.xml.
            return Path.Combine(ConfigurationDirectory, Path.GetFileName(filename));
        }

        ///<summary>Zwraca ścieżkę do pliku log</summary>
        public static string GetLogPath(string filename)
        {
            // Same file-name-only rule as GetConfigurationPath, rooted at the Log folder.
            return Path.Combine(LogDirectory, Path.GetFileName(filename));
        }

        ///<summary>Zwraca katalog z indywidualnymi katalogami użytkowników</summary>
        public static string UsersConfigurationDirectory => Path.Combine(ConfigurationDirectory, "Users");

        ///<summary>Zwraca podkatalog konfiguracji</summary>
        public static string SubConfigurationDirectory(string folderName)
        {
            // Unlike GetConfigurationPath, names here are joined as given, so subfolders are kept,
            // and an absolute name replaces the root, as Path.Combine does.
            return Path.Combine(ConfigurationDirectory, folderName);
        }

        public static string FileConfiguration_path(string fileName)
        {
            return Path.Combine(ConfigurationDirectory, fileName);
        }

        public static string FileConfiguration_path(string folderName, string fileName)
        {
            var subdir = Path.Combine(ConfigurationDirectory, folderName);
            return Path.Combine(subdir, fileName);
        }

        ///<summary>Katalog na kamerze</summary>
        public static string Camera_SdDirectory(string folderName)
        {
            // The folder name goes through IOConverter.GetSafeDirectoryPathOrName before it is
            // joined onto the resolved SD directory.
            folderName = IOConverter.GetSafeDirectoryPathOrName(folderName);
            return Path.Combine(SD_Directory, folderName);
        }

        /// <summary>
        /// Runs after the field initializers, so it replaces the empty ConfigurationDirectory and
        /// LogDirectory with the Config and Log subfolders of the default app data folder; readonly
        /// statics can only be assigned here or in their initializers.
        /// </summary>
        static Paths()
        {
            AppDataDirectory = DefaultAppDataDirectory;
            ConfigurationDirectory = Path.Combine(AppDataDirectory, "Config");
            LogDirectory = Path.Combine(AppDataDirectory, "Log");
            fileconfig = Path.Combine(AppDataDirectory, "Paths.xml");
        }

        public bool SaveToFile()
        {
            // Writes this instance to Paths.xml with XML serialization through Storage and returns
            // Storage's success flag.
            return Storage.Save(fileconfig, this, SerializationMethod.XmlSerialize);
        }

        public static Paths LoadFromFile()
        {
            return Storage.Load<Paths>(fileconfig);
        }

        public static string GetFullPath(string dir)
        {
            // Hands the path to the settings' DefaultPaths object, which all the folder getters
            // above go through.
            return SettingsAndPermissions.ApplicationSettings.DefaultPaths.GetFullPath(dir);
        }
    }
}
