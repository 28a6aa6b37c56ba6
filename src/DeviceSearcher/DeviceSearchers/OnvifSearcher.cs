/*
 * Discovers ONVIF devices with WS-Discovery. Start sends a probe, and each answer arrives in
 * Devices_Discovered, which reads name, MAC, hardware, firmware and model from the device's
 * scopes. It then applies the model and searcher-type filters and reports a FoundedOnvifDevice
 * through FoundOnvif. Scopes carrying the server configuration markers are parsed as key=value
 * text and mark the device with product number 80, while other scopes are read as key/value paths.
 * A MAC missing from the scopes is looked up in the host's ARP table by IP.
 */
using DeviceSearcher.Enums;
using DeviceSearcher.Interfaces;
using Quasaren.Net.Onvif;
using Quasaren.Net.WsDiscovery.Client;
using SearcherDevices;
using SearcherDevices.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace DeviceSearcher.DeviceSearchers
{
    public class OnvifSearcher : IDevSearcher, ICredentialsSearcher
    {
        public event Action<IFoundedNetworkDevice> FoundDevice;
        /// <summary>
        /// Holds only All or RecordersAndServersOnly, as normalised by SetOnvifSearcherType.
        /// </summary>
        readonly SearcherType _onvifSearcherType;
        /// <summary>
        /// Set when probing starts and on each found device, and reset to DateTime.MinValue by
        /// Stop.
        /// </summary>
        private DateTime _timeDevFound;

        public List<string> IgnoreNames { get; } = new List<string>();
        public List<IFoundedNetworkDevice> FoundDevices { get; set; }
        public Discovery OnvifDiscovery { get; set; }

        public bool IsSearching => OnvifDiscovery.IsBusy;
        public SearcherType SearcherType => _onvifSearcherType;
        private string Login { get; set; }
        private string Password { get; set; }
        /// <summary>
        /// True as soon as any prefix is present, such as the "NVIP" entry added by default.
        /// </summary>
        private bool IsFilterModelsEnabled => IgnoreNames?.Count > 0;

        private bool IdentifyRunning { get; set; }

        /// <summary>
        /// The Discovered handler is attached before any probe can run. With skipModelsNVIP true,
        /// devices whose name, hardware, firmware or model starts with "NVIP" are dropped.
        /// </summary>
        public OnvifSearcher(SearcherType searcherType, bool skipModelsNVIP = true)
        {
            _onvifSearcherType = SetOnvifSearcherType(searcherType);

            OnvifDiscovery = new Discovery();
            OnvifDiscovery.Devices.Discovered += Devices_Discovered;

            FoundDevices = new List<IFoundedNetworkDevice>();
            if (skipModelsNVIP)
                IgnoreNames.Add("NVIP");
        }

        /// <summary>
        /// Exceptions from Probe are only logged and true is still returned, so to callers a failed
        /// probe looks like one that finds nothing.
        /// </summary>
        public bool Start()
        {
            try
            {
                _timeDevFound = DateTime.Now;
                OnvifDiscovery.Probe();
            }

            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            return true;
        }
        public void Stop()
        {
            OnvifDiscovery.Devices.Clear();
            OnvifDiscovery.Abort();
            _timeDevFound = DateTime.MinValue;
        }
        public void SetCredentials(string login, string password)
        {
            Login = login;
            Password = password;
        }

        public string GetMacAddress(string ipAddress)
        {
            var macAddr = "00-00-00-00-00-00";
            if (!IPAddress.TryParse(ipAddress, out var parsedAddress))
                return macAddr;
            Process p2 = new Process(); //создаем новый процесс, который будет запускать arp  для поиска физ. адреса по известному ip
            p2.StartInfo.FileName = "arp";
            p2.StartInfo.Arguments = "-a " + parsedAddress.ToString();
            p2.StartInfo.UseShellExecute = false;
            p2.StartInfo.RedirectStandardOutput = true;
            p2.StartInfo.CreateNoWindow = true;
            p2.Start();
            string DeviceInfo = p2.StandardOutput.ReadToEnd();
            var splittedResult = DeviceInfo.Split('-');

            if (splittedResult.Length >= 8)
            {
                macAddr = splittedResult[3].Substring(Math.Max(0, splittedResult[3].Length - 2)) + "-" + splittedResult[4] + "-" + splittedResult[5] + "-" + splittedResult[6] + "-" + splittedResult[7] +
                    "-" + splittedResult[8].Substring(0, 2);
                return macAddr;
            }
            else
            {
                return macAddr;
            }

        }
        /// <summary>
        /// Accepts colon-separated, dash-separated or unseparated hex and normalises it to
        /// upper-case dash form, so "aa:bb:cc:dd:ee:ff" becomes "AA-BB-CC-DD-EE-FF". Null, blank,
        /// wrong-length or non-hex input returns false with mac null.
        /// </summary>
        public static bool TryParseMac(string raw, out string mac)
        {
            mac = null;

            if (string.IsNullOrWhiteSpace(raw))
                return false;

            raw = raw.Replace(":", "").Replace("-", "").Trim();

            if (raw.Length != 12)
                return false;

            if (!Regex.IsMatch(raw, "^[0-9A-Fa-f]{12}$"))
                return false;

            mac = string.Join("-", Enumerable.Range(0, raw.Length / 2)
                .Select(i => raw.Substring(i * 2, 2))).ToUpper();
            return true;
        }

        /// <summary>
        /// Subscribers see the device before it is added to FoundDevices.
        /// </summary>
        private void FoundOnvif(IFoundedNetworkDevice obj)
        {
            _timeDevFound = DateTime.Now;
            FoundDevice?.Invoke(obj);
            FoundDevices.Add(obj);
        }
        /// <summary>
        /// Runs for each WS-Discovery answer; any exception while reading or building the device
        /// drops that device without further notice.
        /// </summary>
        private void Devices_Discovered(object sender, DeviceEventArgs e)
        {
            try
            {
                DeviceWS device = e.Device;
                var deviceIp = (e.Device.SourceEndPoint as IPEndPoint)?.Address;
                string mac = "", name = "", hardware = "", firmware = "", model = "";
                int port = 0;
                // 80 marks an QUASAREN server or recorder, 17 any other ONVIF device; only 80 passes
                // the recorders-and-servers filter.
                int productNumber = 17;
                bool isValidDevice = true;
                // A path-style scope overwrites only the fields it contains, through the ??
                // fallbacks. A configuration scope always sets name and firmware, to an empty
                // string when the key is absent.
                foreach (string config in device.Scopes)
                {
                    // Scopes of QUASAREN configuration are parsed as key=value pairs; other scopes use
                    // key/value paths.
                    if (config.Contains("QuasarenConfiguration") || config.Contains("QuasarenVssConfiguration"))
                    {
                        productNumber = 80;
                        port = ParseQuasarenServerPort(config, "QUASAREN");
                        name = ParseQuasarenServerValue(config, "NAME");
                        firmware = ParseQuasarenServerValue(config, "VERSION");
                    }
                    else
                    {
                        // "%20" in names becomes a space here; ReadValue has already turned
                        // underscores into spaces.
                        name = ReadValue(config, "NAME")?.Replace("%20", " ") ?? name;
                        mac = ReadValue(config, "MAC") ?? mac;
                        // Falls back to a "macaddr/" path when no "MAC/" path gave a value.
                        if (string.IsNullOrEmpty(mac))
                            mac = ReadValue(config, "macaddr") ?? mac;  
                        hardware = ReadValue(config, "Hardware") ?? hardware;
                        firmware = ReadValue(config, "firmware") ?? firmware;
                        model = ReadValue(config, "model") ?? model;
                    }
                }
                // Model filtering is skipped for QUASAREN devices, so they are never dropped by
                // IgnoreNames.
                if (IsFilterModelsEnabled && productNumber != 80)
                    isValidDevice = !IsIgnoredModel(name, hardware, firmware, model);
                // A recorders-and-servers search keeps only devices marked 80, whatever the model
                // filter decided.
                if (productNumber != 80 && _onvifSearcherType == SearcherType.RecordersAndServersOnly)
                    isValidDevice = false;
                if (isValidDevice)
                {
                    // TryParseMac rewrites mac to its normalised form, or to null on failure. In
                    // that case the ARP lookup supplies the text, which is all zeros when no entry
                    // is found.
                    if (!TryParseMac(mac, out mac))
                        mac = GetMacAddress(deviceIp.ToString());


                    // GetMacAddress always returns text, so mac is set here, and each
                    // dash-separated pair becomes one byte.
                    var macBytes = mac != null ? mac.ToUpper().Split('-').Select(x => Convert.ToByte(x, 16)).ToArray() : null;
                    FoundedOnvifDevice foundedOnvifDevice = new FoundedOnvifDevice(deviceIp, macBytes, name, firmware, productNumber, device.Scopes);
                    FoundOnvif(foundedOnvifDevice);
                }
            }
            catch { }
        }
        /// <summary>
        /// True if any non-null value starts with any ignore prefix, e.g. model "NVIP123" with
        /// prefix "NVIP".
        /// </summary>
        private bool IsIgnoredModel(params string[] model)
        {
            foreach (var p in model)
            {
                foreach (var i in IgnoreNames)
                {
                    if (p?.StartsWith(i) == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Any value other than RecordersAndServersOnly, such as VideoDevicesOnly, is treated as
        /// All.
        /// </summary>
        private SearcherType SetOnvifSearcherType(SearcherType searcherType)
        {
            switch (searcherType)
            {
                case SearcherType.All:
                    return SearcherType.All;

                case SearcherType.RecordersAndServersOnly:
                    return SearcherType.RecordersAndServersOnly;

                default:
                    return SearcherType.All;
            }
        }

        /// <summary>
        /// Finds "field/" case-insensitively and returns the text up to the next comma or the end,
        /// with underscores turned into spaces. For example, field "name" on scope text ending
        /// "/name/Cam_1" gives "Cam 1". Returns null when the key is absent, which the callers' ??
        /// turns back into the previous value.
        /// </summary>
        private string ReadValue(string config, string field)
        {
            string key = field + "/";
            var start = config.IndexOf(key, StringComparison.OrdinalIgnoreCase);
            if (start > -1)
            {
                start += key.Length;
                var end = config.IndexOf(",", start);
                if (end < 0)
                    end = config.Length;
                return config.Substring(start, end - start)?.Replace('_', ' ');
            }
            return null;
        }
        /// <summary>
        /// Looks the key up case-sensitively and returns an empty string when it is absent; the
        /// value ends at the first comma after the key.
        /// </summary>
        private string ParseQuasarenServerValue(string config, string filed)
        {
            var start = config.IndexOf(filed);
            if (start > -1)
            {
                var end = config.IndexOf(",", start);
                if (end < 0)
                    end = config.Length;
                // Skips the key and its one separator character, e.g. "QUASAREN=8080" gives "8080".
                start += filed.Length + 1;
                return config.Substring(start, end - start)?.Replace('_', ' ');
            }
            return "";
        }
        /// <summary>
        /// Returns 0 when the value is missing or is not an integer.
        /// </summary>
        private int ParseQuasarenServerPort(string config, string serverName)
        {
            var serverValue = ParseQuasarenServerValue(config, serverName);
            if (Int32.TryParse(serverValue, out int resultServerPort))
                return resultServerPort;
            else
                return 0;
        }
    }
}
