namespace Quasaren.Common
{
    public static partial class Root
    {
        private static ConnectionManagementSetup connectionManagementSetup;

        /// <summary>Ustawienia zarządzania połączeniami; wczytane przy pierwszym użyciu.</summary>
        public static ConnectionManagementSetup ConnectionManagementSetup
        {
            get
            {
                if (connectionManagementSetup == null)
                    LoadConnectionManagerSetup();
                return connectionManagementSetup;
            }
        }

        /// <summary>Wczytuje ustawienia połączeń z pliku (domyślne, gdy pliku brak).</summary>
        public static void LoadConnectionManagerSetup()
        {
            connectionManagementSetup = ConnectionManagementSetup.LoadFromFile() ?? new ConnectionManagementSetup();
        }
    }
}
