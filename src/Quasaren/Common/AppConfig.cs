using System.IO;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;
using Seldelor.Utilities.Serializers;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Common
{
    /// <summary>
    /// Odpowiada za przechowywanie ustawień pomocnych w działaniu programu 
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// Wskazuje czy program działa jako standard, lite player czy feed player
        /// </summary>
        public ApplicationMode Mode { get; set; }
        /// <summary>
        /// The file path is fixed when the class loads. ConfigFileExist tells whether it was ever
        /// saved.
        /// </summary>
        private static string fileconfig = Path.Combine(Storage.ConfigurationDirectory, "AppMode.xml");
        public static string ConfigurationFile
        {
            get { return fileconfig; }
        }
        /// <summary>
        /// metoda zapisuje do pliku instancje klasy AppSetup
        /// </summary>
        /// <returns>true-operacja wykonana poprawnie, false-wystąpił błąd</returns>
        public bool SaveToFile()
        {
            return Storage.Save(fileconfig, this, SerializationMethod.Xml);
        }

        /// <summary>
        /// metoda odczytuje za pliku instancje klasy AppSetup
        /// </summary>
        /// <returns></returns>
        public static AppConfig LoadFromFile()
        {
            // May return null when the file is missing or unreadable.
            return Storage.Load<AppConfig>(fileconfig);
        }

        /// <summary>
        /// metoda zwraca czy plik config istnieje
        /// </summary>
        /// <returns>true - plik istnieje,false - nie istnieje</returns>
        public static bool ConfigFileExist()
        {
            return File.Exists(fileconfig);
        }
    }
}
