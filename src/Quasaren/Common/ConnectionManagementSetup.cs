using System.Collections.Generic;
using Seldelor.Utilities.Serializers;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Common
{
    /// <summary>
    /// Ustawienia zarządzania połączeniami z urządzeniami: limit połączeń użytkownika i
    /// automatyczne rozłączanie nieużywanych urządzeń (Root.ConnectionManagementSetup).
    /// </summary>
    public class ConnectionManagementSetup
    {
        private const string fileconfig = "ConnectionManagementSetup";

        /// <summary>Największa liczba jednocześnie połączonych urządzeń użytkownika.</summary>
        public int UserConnectionLimit { get; set; } = 1;

        public bool UserConnectionLimitActive { get; set; }

        /// <summary>Po ilu minutach bez użycia urządzenie jest rozłączane.</summary>
        public int IdleTime { get; set; } = 5;

        public bool AutoDisconnectingActive { get; set; }

        /// <summary>Urządzenia (QuasarenId), których automatyczne rozłączanie nie dotyczy.</summary>
        public List<int> PermanentlyConnectedDevices { get; set; } = new List<int>();

        public bool SaveToFile()
        {
            return Storage.Save(fileconfig, this, SerializationMethod.Xml);
        }

        /// <summary>Null, gdy pliku brak albo nie da się go odczytać.</summary>
        public static ConnectionManagementSetup LoadFromFile()
        {
            return Storage.Load<ConnectionManagementSetup>(fileconfig);
        }
    }
}
