/*
 * Holds the login form's remembered user name, password and root-default-password flag, and
 * persists them as XML in the configuration directory through Storage. Load returns a default
 * instance whenever Storage yields no object, so callers never receive null.
 */
using System;
using System.IO;
using Quasaren.Common.Static;
using Seldelor.Utilities.Serializers;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Config
{
	[Serializable]
	public class ConfigFormLogin
	{
		private bool rememberUser = false;
		private string lastUser = "";
		private string password = "";
		private bool isRootKeepDefaultPassword = false;

		private const string settingFileName = "LoginFormSettings.ninfo";

		public ConfigFormLogin()
		{
		}

		public bool RememberUser
		{
			get {
				return true;
            }
			set { rememberUser = value; }
		}

		public string LastUser
		{
			get { return lastUser; }
			set { lastUser = value; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}

        public bool IsRootKeepDefaultPassword
        {
            get { return isRootKeepDefaultPassword; }
            set { isRootKeepDefaultPassword = value; }
        }

		public bool Save()
		{
			// The instance save delegates to the static overload, so both paths write the same
			// file under the same settings.
			return Save( this );
		}

		public static bool Save( ConfigFormLogin setting )
		{
			string fileName = Path.Combine( Paths.ConfigurationDirectory, settingFileName );
			return Storage.Save( fileName, setting, SerializationMethod.Xml, false, false );
		}

		public static ConfigFormLogin Load()
		{
			string fileName = Path.Combine( Paths.ConfigurationDirectory, settingFileName );

			ConfigFormLogin setting;
			Storage.Load( fileName, out setting );

			// When Storage yields no object, the field initializers apply: empty user name and
			// password, and both flags false.
			if( setting == null )
				setting = new ConfigFormLogin();

			return setting;
		}
	}
}
