/*
 * Switches the NTP server role of the Windows Time (W32Time) service on or off through the
 * registry. When turning the role on, it also opens inbound firewall access for the service.
 * InitializeNtpServer is the only public entry. It reads the current state first, has
 * ConfigureNtpServer write the registry via ConfigureNtpService and add firewall rules via
 * AddNtpServiceToFirewallRules, and then sets the service running state. Firewall rules are added
 * only when the PortIsOpen probe cannot connect. Registry and firewall errors are logged and
 * turned into false results, which InitializeNtpServer does not check.
 */
using Microsoft.Win32;
using Quasaren.Globalizator;
using QuasarenUtilities.WindowsOS;
using System;
using System.Net.Sockets;
using System.Security.Principal;
using System.Threading;
using static Quasaren.Common.Root;

namespace Quasaren.Configuration
{
    public class NTPAutomation
    {
        /// <summary>
        /// IANA protocol number for UDP, assigned to INetFwRule.Protocol so that the port rule
        /// matches UDP traffic.
        /// </summary>
        private const int NET_FW_IP_PROTOCOL_UDP = 17;

        /// <summary>
        /// Order matters here. The service state and the current Enabled value are read before
        /// ConfigureNtpServer writes; read afterwards, isChanged would compare against the value
        /// just written. Example: enabled = true, service stopped, Enabled = "0" gives isChanged
        /// true, so the service is set not running and then running. Example: enabled = false,
        /// service running, Enabled = "1" means it is set not running and then running again,
        /// because isRunning holds.
        /// </summary>
        public static void InitializeNtpServer(bool enabled)
        {
            bool isRunning = OsProcess.IsRunningTime32Service(); // Sprawdzamy czy usługa jest uruchomiona

            // Sprawdzamy czy NTP serwer wymaga zmiany konfiguracji
            bool isChanged = CheckIsNtpServerConfigured() != enabled;

            // Konfigurujemy NTP serwer
            ConfigureNtpServer(enabled);
          
            // The service is set not running only when the flag flips, so an unchanged setting
            // does not interrupt a running service.
            if (isChanged)
                OsProcess.SetRunningTime32Service(false);

            // Ponownie uruchamiamy usługę jeżeli była ona uruchomiona
            // Usługujemy NTP serwer jeżeli NTP wymaga podania czasu do klientów
            if (isRunning || enabled)
                OsProcess.SetRunningTime32Service(true);
        }

        /// <summary>
        /// Both return values are dropped. Disabling only writes the registry, so firewall rules
        /// added earlier stay in place.
        /// </summary>
        private static void ConfigureNtpServer(bool enableNtpServer)
        {
            ConfigureNtpService(enableNtpServer); // konfiguracja serwera NTP

            if (enableNtpServer)
            {
                AddNtpServiceToFirewallRules(); // kofiguracja zapory systemu windows (wyjątki)
            }
        }

        /// <summary>
        /// Returns false when a needed key is missing or a guarded write block throws. The Type
        /// write logs its own error and the Run-key cleanup swallows its errors; neither changes
        /// the result. Every write beyond the Enabled flag happens only when enabling.
        /// </summary>
        private static bool ConfigureNtpService(bool isNtpServer)
        {
            bool result = true;

            // A null key stops the method with false before anything else is written. The text "1"
            // or "0" is stored with DWord kind, so it lands as a number.
            try
            {
                // Konfigurujemy NTP serwer
                RegistryKey moduleRegistry = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\services\\W32Time\\TimeProviders\\NtpServer", true);
                // sprawdzamy czy usługa jest zainstalowana
                if (moduleRegistry == null)
                    return false;

                // Ustawiamy NTP ServerEnable w 0 (wyłączony) lub 1 (włączony)
                moduleRegistry.SetValue("Enabled", isNtpServer ? "1" : "0", RegistryValueKind.DWord);


                // Zamykamy wszystkie klucze rejestru
                moduleRegistry.Close();
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("NTPAutomation: " + ex.ToString());
                // A failed Enabled write still lets the enabling branch below run.
                result = false;
            }

            if (isNtpServer)
            {
                // A missing Config key returns false here and also skips the Type write and the
                // Run-key cleanup.
                try
                {
                    // Konfigurujemy NTP serwer
                    RegistryKey moduleRegistry = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\services\\W32Time\\Config", true);
                    // sprawdzamy czy usługa jest zainstalowana
                    if (moduleRegistry == null)
                        return false;

                    // Ustawiamy AnnounceFlags na 5
                    moduleRegistry.SetValue("AnnounceFlags", "5", RegistryValueKind.DWord);

                    // Zamykamy wszystkie klucze rejestru
                    moduleRegistry.Close();

                    try
                    {
                        // Inside this branch isNtpServer is true, so the role written is always
                        // "NTP".
                        string serverRole = isNtpServer ? "NTP" : "NoSync";
                        // Registry.SetValue takes a full key path and creates the key if it is
                        // absent; an error here is only logged.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\W32Time\Parameters", "Type", serverRole, RegistryValueKind.String);
                    }
                    catch (Exception ex)
                    {
                        LogSystemObject.AddLogException("NTPAutomation - Error 1: " + ex.ToString());
                    }

                    // Usunięcie w32time z autostartu
                    try
                    {
                        // The Run entry is looked for first in the 32-bit registry view.
                        RegistryKey baseKey32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        RegistryKey runKey = baseKey32.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                        if (runKey != null)
                        {
                            // Because throwOnMissingValue is true, an absent value throws and
                            // sends control to the 64-bit attempt below.
                            runKey.DeleteValue("w32time", true);
                            runKey.Close();
                        }

                        if (baseKey32 != null)
                            baseKey32.Close();
                    }
                    catch (Exception ex1)
                    {
                        // Any exception in the 32-bit attempt, not only a missing value, leads to
                        // the same deletion in the 64-bit view; failures there are ignored without
                        // logging.
                        try
                        {
                            RegistryKey baseKey64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                            RegistryKey runKey = baseKey64.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                            if (runKey != null)
                            {
                                runKey.DeleteValue("w32time", true);
                                runKey.Close();
                            }

                            if (baseKey64 != null)
                                baseKey64.Close();
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    LogSystemObject.AddLogException("NTPAutomation" + ex.ToString());
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Probes for a listener by opening a TCP connection to loopback port 123 on a background
        /// thread while the caller waits a fixed 1500 ms. The answer is client.Connected after the
        /// wait, so a connection that completes later counts as closed. Marking the thread as
        /// background keeps it from holding the process open.
        /// </summary>
        private static bool PortIsOpen()
        {
            var isOpen = false;
            var client = new TcpClient();
            var thread = new Thread(() =>
            {
                try
                {
                    // Connection errors are swallowed; a refused connect just leaves Connected
                    // false.
                    client.Connect("127.0.0.1", 123);
                }
                catch (Exception)
                { }
            });
            thread.IsBackground = true;

            try
            {
                thread.Start();
                // This sleep blocks the caller, so InitializeNtpServer with enabled = true takes
                // at least 1.5 s.
                Thread.Sleep(1500);
                if (client.Connected)
                    isOpen = true;
                else
                    isOpen = false;
            }
            catch
            {
                isOpen = false;
            }
            finally
            {
                client.Close();
                thread.Interrupt();
            }

            return isOpen;
        }

        /// <summary>
        /// Returns true without touching the firewall when the probe connects. Otherwise it creates
        /// two inbound allow rules through the HNetCfg COM objects: one for the W32Time service and
        /// one for local UDP port 123. A COM failure is logged and gives false, and a rule added
        /// before the failure stays.
        /// </summary>
        private static bool AddNtpServiceToFirewallRules()
        {
            if (PortIsOpen() == false)
            {
                try
                {

                    var fwPolicy2 = (NetFwTypeLib.INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
                    NetFwTypeLib.INetFwRule firewallRule1 = (NetFwTypeLib.INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
                    firewallRule1.Name = "Odblokowanie uslugi W32Time";
                    firewallRule1.serviceName = "W32Time";
                    firewallRule1.Enabled = true;
                    firewallRule1.Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                    firewallRule1.Direction = NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
                    firewallRule1.Description = "Odblokowanie uslugi W32Time";
                    // Int32.MaxValue sets every profile bit, so the rule applies whichever network
                    // profile is active.
                    firewallRule1.Profiles = Int32.MaxValue;

                    // A rule with the same name is removed before adding, so repeated enabling
                    // replaces the rule instead of piling up copies.
                    foreach (NetFwTypeLib.INetFwRule rule in fwPolicy2.Rules)
                        if (rule.Name == firewallRule1.Name)
                            fwPolicy2.Rules.Remove(firewallRule1.Name);

                    fwPolicy2.Rules.Add(firewallRule1);

                    // Odblokowujemy port UDP 123
                    var firewallRule2 = (NetFwTypeLib.INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
                    firewallRule2.Name = "Odblokowanie 123 UDP (W32Time)";
                    firewallRule2.Protocol = NET_FW_IP_PROTOCOL_UDP;
                    firewallRule2.Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                    firewallRule2.Direction = NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
                    firewallRule2.Description = "Odblokowanie portu 123 (UDP) dla usługi W32Time";
                    firewallRule2.Profiles = Int32.MaxValue;
                    firewallRule2.LocalPorts = "123";
                    firewallRule2.Enabled = true;
                    // Same replace-by-name step for the port rule.
                    foreach (NetFwTypeLib.INetFwRule rule in fwPolicy2.Rules)
                        if (rule.Name == firewallRule2.Name)
                            fwPolicy2.Rules.Remove(firewallRule2.Name);

                    fwPolicy2.Rules.Add(firewallRule2);
                }
                catch (Exception ex)
                {
                    LogSystemObject.AddLogException("DoFirewallJob :" + ex.ToString());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only if the text form of the NtpServer Enabled value is "1". A missing key,
        /// a missing value, any other value or an exception all give false. A stored DWORD 1 comes
        /// back as an int whose ToString is "1", so it matches.
        /// </summary>
        private static bool CheckIsNtpServerConfigured()
        {
            try
            {
                // reading from regestry 
                RegistryKey moduleRegistry = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\services\\W32Time\\TimeProviders\\NtpServer", true);
                // sprawdzamy czy usługa jest zainstalowana
                if (moduleRegistry == null)
                    return false;

                // Sprawdzamy czy NTP ServerEnable = 0 (wyłączony) lub = 1 (włączony)
                object val = moduleRegistry.GetValue("Enabled");
                // The key is closed before the comparison so that neither return path leaves it
                // open.
                moduleRegistry.Close();
                if (val != null && val.ToString() == "1")
                    return true;
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("NTPAutomation: " + ex.ToString());
            }
            return false;
        }
    }
}
