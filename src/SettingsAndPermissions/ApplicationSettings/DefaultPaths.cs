using System.IO;
using System.Xml.Serialization;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Static;
using static Quasaren.Vss.Configuration;

namespace SettingsAndPermissions.ApplicationSettings
{
    /// <summary>
    /// Odpowiada za przechowywanie ścieżek
    /// </summary>
    public class DefaultPaths
    {
        /// <summary>
        /// konfiguracja
        /// </summary>
        public static DefaultPaths CONFIG;

        /// <summary>
        /// Every instance saves to and loads from this one file, under the configuration directory.
        /// </summary>
        private static string fileconfig = Path.Combine(Storage.ConfigurationDirectory, "Paths.xml");

        private string defaultExportPath;
        private string quasarenTempDirectory;
        private string quasarenImagesDirectory;
        private string pdbDirectory;
        private string quasarenLayoutDirectory;

        static DefaultPaths()
        {
            // A null result from loading is taken as no stored paths: defaults are built and
            // written back, so the file exists after the first run.
            CONFIG = LoadFromFile();
            if (CONFIG == null)
            {
                CONFIG = new DefaultPaths();
                CONFIG.SaveToFile();
            }
        }

        /// <summary>
        /// Domyślna ścieżka eksportu
        /// </summary>
        public string DefaultExportPath { get { return defaultExportPath; } set { defaultExportPath = RemoveAppPath(value); } }

        /// <summary>
        /// ścieżka do katalogu z plikami tymczasowymi
        /// </summary>
        public string QuasarenTempDirectory { get { return quasarenTempDirectory; } set { quasarenTempDirectory = RemoveAppPath(value); } }

        /// <summary>
        /// ścieżka do katalogu obrazów
        /// </summary>        
        public string QuasarenImagesDirectory { get { return quasarenImagesDirectory; } set { quasarenImagesDirectory = RemoveAppPath(value); } }
        /// <summary>
        /// ścieżka do katalogu PDB
        /// </summary>
        public string PdbDirectory { get { return pdbDirectory; } set { pdbDirectory = RemoveAppPath(value); } }
        /// <summary>
        /// Not passed through RemoveAppPath, so this value is stored exactly as given.
        /// </summary>
        public string QuasarenLayoutDirectory
        {
            get
            {
                // An empty or missing value falls back to the application data directory, and that
                // fallback is kept in the field.
                if (quasarenLayoutDirectory == null || quasarenLayoutDirectory == "")
                    quasarenLayoutDirectory = Paths.AppDataDirectory;
                return quasarenLayoutDirectory;
            }
            set { quasarenLayoutDirectory = value; }
        }
        /// <summary>
        /// Ścieżka katalogu w którym aplikacja będzie zapisywała pliki na karcie SD
        /// </summary>
        public string SD_Directory { get { return sD_Directory; } set { sD_Directory = value; } }
        /// <summary>
        /// Default used when the stored file has no value. IsDifferent compares it, but the copy
        /// constructor does not copy it.
        /// </summary>
        string sD_Directory = "D:\\";

        /// <summary>
        /// Each setter strips the application data prefix, so these defaults end up stored as
        /// relative names such as "\Export" rather than full paths.
        /// </summary>
        public DefaultPaths()
        {
            DefaultExportPath = Path.Combine(Paths.AppDataDirectory, "Export");
            QuasarenTempDirectory = Path.Combine(Paths.AppDataDirectory, "Temp");
            QuasarenImagesDirectory = Path.Combine(Paths.AppDataDirectory, "Images");
            PdbDirectory = Path.Combine(Paths.AppDataDirectory, "PDB");
        }

        /// <summary>
        /// Only the export, temp and image paths are copied. The PDB, layout and SD paths keep
        /// their initial values.
        /// </summary>
        public DefaultPaths(DefaultPaths Paths)
        {
            DefaultExportPath = Paths.DefaultExportPath;
            QuasarenTempDirectory = Paths.QuasarenTempDirectory;
            QuasarenImagesDirectory = Paths.QuasarenImagesDirectory;
        }


        /// <summary>
        /// funkcja sprawdza czy w obiekcie DefaultPaths Paths znajdują sie takie same wartości jak w instancji
        /// jeżeli tak to zwraca false
        /// </summary>
        /// <param name="Paths"></param>
        /// <returns></returns>
        public bool IsDifferent(DefaultPaths Paths)
        {
            // The other object's values are normalised the same way the setters normalise, so a
            // full path and its relative form compare equal. PDB and layout paths are not
            // compared.
            if (DefaultExportPath != RemoveAppPath(Paths.DefaultExportPath))
                return true;
            else if (QuasarenTempDirectory != RemoveAppPath(Paths.QuasarenTempDirectory))
                return true;
            else if (QuasarenImagesDirectory != RemoveAppPath(Paths.QuasarenImagesDirectory))
                return true;
            else if (SD_Directory != RemoveAppPath(Paths.SD_Directory))
                return true;
            else
                return false;
        }



        /// <summary>
        /// metoda zapisuje do pliku instancje klasy DefaultPaths
        /// </summary>
        /// <returns>true-operacja wykonana poprawnie, false-wystąpił błąd</returns>
        public bool SaveToFile()
        {
            return Storage.Save(fileconfig, this, SerializationMethod.Xml);
        }

        /// <summary>
        /// metoda odczytuje za pliku instancje klasy DefaultPaths
        /// </summary>
        /// <returns></returns>
        public static DefaultPaths LoadFromFile()
        {
            return Storage.Load<DefaultPaths>(fileconfig);
        }


        /// <summary>
        /// jeżeli ścieżka jest w domyślnym katalogu QUASAREN ONE na tej maszynie, to nastąpi zamiana na wpis do pliku config
        /// %appdata%  z jakiegokolwiek loginu i katalogu QUASAREN ONE
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private static string ReplaceAppDirToAppData(string dir)
        {
            // Only a path under the application directory, and not already under the data
            // directory, is rewritten.
            if (dir != null)
                if (dir.Contains(Paths.AppDirectory) && !dir.Contains(Paths.AppDataDirectory))
                {
                    return dir.Replace(Paths.AppDirectory, Paths.AppDataDirectory);
                }
            return dir;
        }
        /// <summary>
        /// metoda do ścieżki przed zapisaniem do pliku config.xml odejmuje
        /// %appdata%  z jakiegokolwiek loginu i katalogu QUASAREN ONE
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static string RemoveAppPath(string dir)
        {
            // The data directory is checked first, so a path under both prefixes loses the longer,
            // data-directory one. Null comes back unchanged.
            if (dir != null)
            {
                if (dir.StartsWith(Paths.AppDataDirectory))
                {
                    // Example: with a data directory of "C:\Data\App", "C:\Data\App\Temp" becomes
                    // "\Temp". The leading separator is kept as a backslash, the platform's or not
                    // (under Mono "/Temp" would be the root's), as GetFullPath reads it.
                    return "\\" + dir.Remove(0, Paths.AppDataDirectory.Length).TrimStart('\\', '/');
                }
                else if (dir.StartsWith(Paths.AppDirectory))
                {
                    return "\\" + dir.Remove(0, Paths.AppDirectory.Length).TrimStart('\\', '/');
                }
            }
            return dir;
        }

        /// <summary>
        /// metoda do ścieżki nazwy katalogu dopisuje odpowiedni entytest  %appdata%  z jakiegokolwiek loginu i katalogu QUASAREN ONE
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static string GetFullPath(string dir)
        {
            if (dir != null)
                if (!Path.IsPathRooted(dir) || (dir.StartsWith("\\") && !dir.StartsWith("\\\\")))
                {
                    // The separator is trimmed first, because Path.Combine would otherwise treat
                    // "\Temp" as rooted and drop the base.
                    return Path.Combine(Paths.AppDataDirectory, dir.TrimStart('\\'));
                }
            return dir;
        }
    }
}
