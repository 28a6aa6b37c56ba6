using Microsoft.Win32;

namespace QuasarenUtilities.WindowsOS
{
    /// <summary>
    /// The Windows time service's NTP settings in the registry (HKLM, W32Time): the server list
    /// ("address,flags") and the client's poll interval in seconds. Needs administrator rights to
    /// write.
    /// </summary>
    public static class RegistryManager
    {
        const string ParametersKey = "SYSTEM\\CurrentControlSet\\services\\W32Time\\Parameters";
        const string NtpClientKey = "SYSTEM\\CurrentControlSet\\services\\W32Time\\TimeProviders\\NtpClient";

        public static string Get_NtpServerAddress()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ParametersKey))
            {
                return key?.GetValue("NtpServer") as string ?? "";
            }
        }

        public static void Set_NtpServerAddress(string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ParametersKey))
            {
                key.SetValue("NtpServer", value, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// The poll interval in seconds; null when it is not set.
        /// </summary>
        public static object Get_NtpServerSpecialPollInterval()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(NtpClientKey))
            {
                return key?.GetValue("SpecialPollInterval");
            }
        }

        public static void Set_NtpServerSpecialPollInterval(int seconds)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(NtpClientKey))
            {
                key.SetValue("SpecialPollInterval", seconds, RegistryValueKind.DWord);
            }
        }
    }
}
