using Quasaren.Common.Static;

namespace Quasaren.Common
{
    public static partial class Root
    {
        private static AppSetup setup;

        /// <summary>Ustawienia programu; wczytane z pliku przy pierwszym użyciu, domyślne gdy pliku brak.</summary>
        public static AppSetup Setup
        {
            get
            {
                if (setup == null)
                    setup = AppSetup.LoadFromFile() ?? new AppSetup();
                return setup;
            }
            set { setup = value; }
        }

        /// <summary>Katalog konfiguracji.</summary>
        public static string ConfigDirectory
        {
            get { return Paths.ConfigurationDirectory; }
        }

        /// <summary>Czas systemu synchronizuje usługa W32Time (ustawienie programu).</summary>
        public static bool IsW32TimeService
        {
            get { return Setup.IsW32TimeServiceOn; }
        }
    }
}
