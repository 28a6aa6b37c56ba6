using Quasaren.Common;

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
    }
}
