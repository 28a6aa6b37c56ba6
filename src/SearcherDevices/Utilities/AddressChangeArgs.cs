using System;

namespace SearcherDevices.Utilities
{
	/// <summary>
	/// Представляет класс, содержащий набор параметров для изменения сетевой конфигурации для устройст Hid, Series4, Series8v2.
	/// </summary>
	[Serializable()]
	public class AddressChangeArgs
	{
        /// <summary>
        /// Short form for Hid and Series6000. It leaves DNS and Login null, and Hid and Series6000
        /// still read PreferredDNS, so they get null.
        /// </summary>
        public AddressChangeArgs(string addressIP, string subnetMask, string defaultGateway, string password, bool useDefaultAuthorization) 
		{
            AddressIP = addressIP;
            SubnetMask = subnetMask;
            DefaultGateway = defaultGateway;
            Password = password;
            UseDefaultAuthorization = useDefaultAuthorization;
        }

        //Для Series4, Series8v2
        public AddressChangeArgs(string addressIP, string subnetMask, string defaultGateway, string preferredDNS, string alternativeDNS, string login, string password, bool useDefaultAuthorization) : this(addressIP, subnetMask, defaultGateway, password, useDefaultAuthorization)
        {
            PreferredDNS = preferredDNS;
            AlternativeDNS = alternativeDNS;
            Login = login;
        }

        /// <summary>
        /// Показывает или задает новый сетевой адрес IP-v4
        /// </summary>        
        public string AddressIP { get; set; }

        /// <summary>
        /// Маска подсети
        /// </summary>
        public string SubnetMask { get;}

		/// <summary>
		/// Адрес шлюза
		/// </summary>
		public string DefaultGateway { get;}
		
		/// <summary>
		/// Предпочитаемый DNS
		/// </summary>
		public string PreferredDNS { get;}
		
		/// <summary>
		/// Альтернативный DNS
		/// </summary>
		public string AlternativeDNS { get;}
		
		/// <summary>
		/// Логин на устройстве. Используется в Series4 и Series8v2
		/// </summary> 
		public string Login { get; set; }

		/// <summary>
		/// Пароль на устройстве.
		/// </summary>
		public string Password { get; set; }

        /// <summary>
        /// Использовать стандартные данные для авторизации.
        /// </summary>
        public bool UseDefaultAuthorization { get; set; }
    }
}
