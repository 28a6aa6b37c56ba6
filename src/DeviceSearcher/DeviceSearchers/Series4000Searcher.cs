/*
 * Discovers Series4000 devices through the BelvoRix searcher and reports each one as a
 * FoundedS4000Device through the FoundDevice event. Start runs two searches: a plain search whose
 * callback receives search_device_cb_json, and a multi search whose callback receives
 * multi_search_device_cb_json. The plain-search callback converts its record to the multi-search
 * shape, so both paths build devices in CreateFoundDeviceInfo, which picks camera or recorder
 * handling from the device type text. For cameras from the plain search, activation state is read
 * over HTTP from the device's login-range endpoint. Stop ends the multi search with the session
 * handle that Start saved.
 */
using DeviceSearcher.Enums;
using DeviceSearcher.Interfaces;
using BelvoRix;
using BelvoRix.JsonModels;
using static BelvoRix.JsonModels.JsonModels;
using BelvoRix.Logger;
using SearcherDevices;
using SearcherDevices.Enums;
using SearcherDevices.Interfaces;
using SearcherDevices.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Text.Json;

namespace DeviceSearcher.DeviceSearchers
{
    /// <summary>
    /// Hledač zařízení Series4000.
    /// </summary>
    public class Series4000Searcher : IDevSearcher
    {
        #region Constructor

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="searcherType"></param>
        public Series4000Searcher(SearcherType searcherType)
        {
            // Starts empty; discovered devices are delivered through the FoundDevice event.
            FoundDevices = new List<IFoundedNetworkDevice>();
            // With RecordersAndServersOnly, camera and NVIP types skip the activation query and
            // are built by the recorder branch of CreateFoundDeviceInfo.
            SearcherType = searcherType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Kolekce nalezených zařízení.
        /// </summary>
        public List<IFoundedNetworkDevice> FoundDevices { get; set; }

        /// <summary>
        /// Flag pro určení, zda probíhá vyhledávání nebo není.
        /// </summary>
        private bool isRunning;

        /// <summary>
        /// Driver pro ideální hledání nalezených zařízení v síti.
        /// </summary>
        private IntPtr _sessionMultiSearch;

        /// <summary>
        /// Nastavení, jaký typ zařízení se bude hledat.
        /// </summary>
        public SearcherType SearcherType { get; }

        #endregion

        #region Events

        /// <summary>
        /// Okamžitě sbíraný/zobrazovaný výsledek při objevení zařízení.
        /// </summary>
        public event Action<IFoundedNetworkDevice> FoundDevice;

        #endregion

        #region Public methods

        /// <summary>
        /// Spuštění hledače.
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            //Vlákno běží
            isRunning = true;

            //Musí existovat proto, aby nedocházlo k chybě SDK.
            NvrRsWrapper deviceDriverInit = new NvrRsWrapper(null, true);
            // The wrapper is created only for its side effect and destroyed at once, before either
            // search begins, so Start holds no device handle afterwards.
            deviceDriverInit.DestroyDevice();

            //-> Spuštění Neblokovacího hledání v samostatném vlákně.
            global::BelvoRix.Searcher.Search(new Action<search_device_cb_json>(param => RSSearchDevCallback(param)));

            //-> Spuštění Blokovacího hledání v samostatném vlákně.
            _sessionMultiSearch = global::BelvoRix.Searcher.StartMultiSearch(new Action<multi_search_device_cb_json>(param => RSMultiSearchDevCallback(param)));

            // Returns true whenever the calls above complete without throwing.
            return true;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// On .NET Framework these attributes let the catch below also receive corrupted-state
        /// exceptions raised while handling the native callback, so the method returns 0 instead of
        /// ending the process; .NET Core and later ignore them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private int RSSearchDevCallback(search_device_cb_json dev)
        {
            //Normálně aktivuj 
            try
            {
                // The conversion leaves activated at its default, so it is set below only for
                // camera types.
                var deviceMulti = ConvertSearchToMulti(dev);

                // This test is case-sensitive, while CreateFoundDeviceInfo upper-cases before
                // looking for "CAMERA". For example, a deviceType of "IP CAMERA" with any searcher
                // type except RecordersAndServersOnly triggers the HTTP activation query.
                if ((dev.deviceType.Contains("IP CAMERA") || dev.deviceType.Contains("NVIP")) && SearcherType != SearcherType.RecordersAndServersOnly)
                {
                    // A null result, meaning no reply or an empty deserialization, counts as not
                    // activated. A malformed ip makes IPAddress.Parse throw, and the catch returns
                    // 0.
                    deviceMulti.activated = GetIsActivated(IPAddress.Parse(dev.ip)) ?? false;
                }

                var foundDeviceInfo = CreateFoundDeviceInfo(deviceMulti);

                if (foundDeviceInfo is not null) FoundDevice?.Invoke(foundDeviceInfo);

                // 1 tells the SDK the record was handled.
                return 1 /* Navrat 1 - Oki (0 - Fail) */;
            }
            catch (Exception e)
            {
                // Any failure, whether parsing, the HTTP query or MAC conversion, returns 0 and
                // reports nothing for this device.
                return 0 /* Navrat 0 - Fail */;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private int RSMultiSearchDevCallback(multi_search_device_cb_json dev)
        {
            //Normálně aktivuj 
            try
            {
                // Multi-search records already carry activated, so they go straight to the
                // builder.
                var multidev = CreateFoundDeviceInfo(dev);

                if (multidev is not null) FoundDevice?.Invoke(multidev);

                return 1 /* Navrat 1 - Oki (0 - Fail) */;
            }
            catch (Exception e)
            {
                return 0 /* Navrat 0 - Fail */;
            }
        }

        /// <summary>
        /// Data do strukturvy hledače.
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        private IFoundedNetworkDevice CreateFoundDeviceInfo(multi_search_device_cb_json dev)
        {
            FoundedS4000Device foundedDeviceInfo = null;

            // Parsed from wired_ip; a malformed address throws, and the calling callback turns
            // that into 0.
            var macAddr = IPAddress.Parse(dev.wired_ip);

            // Each part split on '-' or ':' is read as hex, so "AA-BB-CC-DD-EE-FF" gives the bytes
            // 0xAA through 0xFF; a non-hex part throws.
            var mac = (dev.mac.ToUpper().Split('-', ':').Select(x => Convert.ToByte(x, 16))).ToArray();

            var dns = dev.wired_dns1;

            // The DHCP state is reported as false for every device built here.
            var isDhcpEnabled = false;

            // Only the "CAMERA" test ignores case, so "ip camera" matches while "nvip" does not.
            if ((dev.dev_type.ToUpper().Contains("CAMERA") || dev.dev_type.Contains("NVIP")) && SearcherType != SearcherType.RecordersAndServersOnly)
            {
                // A null or false value counts as not activated.
                var activated = dev.activated == true;
                // Cameras use dev_name for both name arguments, with device type Device and a zero
                // type id.
                foundedDeviceInfo = new FoundedS4000Device(macAddr, mac, dev.wired_gateway, dev.wired_mask, dev.dev_name, dev.dev_name, dev.software, dev.channel_num.ToString(), (uint)dev.media_port, QuasarenDeviceType.Device, 0, 0, isDhcpEnabled, dns, activated);
            }
            else
            {
                var devType = dev.dev_type;
                //Zjiste si, zda je
                switch (dev.dev_type)
                {
                    case "N4016":
                        devType = "NVR-4116-H1";
                        break;
                    case "D9804AHD":
                        devType = "NHDR-5004AHD";
                        break;
                    case "D9808AHD":
                        devType = "NHDR-5008AHD";
                        break;
                    case "D9816AHD":
                        devType = "NHDR-5016AHD";
                        break;
                    case "D9804":
                        devType = "NHDR-5004AHD";
                        break;
                    case "D9808":
                        devType = "NHDR-5008AHD";
                        break;
                    case "D9816":
                        devType = "NHDR-5016AHD";
                        break;
                }

                // These are the values used when the original dev_type contains neither "NVR" nor
                // "NHDR".
                QuasarenDeviceType Type = QuasarenDeviceType.Recorder;
                var TypeId = 4112;


                // The test reads the original dev.dev_type, not the mapped name, so "N4016"
                // becomes "NVR-4116-H1" but keeps Recorder and 4112. A bare "NVR" becomes
                // "NVR-4000".
                if (dev.dev_type.Contains("NVR"))
                {
                    Type = QuasarenDeviceType.Recorder;
                    TypeId = 4114;
                    if (devType == "NVR") devType = "NVR-4000";
                }

                // This runs after the NVR check, so a type containing both texts ends as
                // HybridRecorder with 4115.
                if (dev.dev_type.Contains("NHDR"))
                {
                    Type = QuasarenDeviceType.HybridRecorder;
                    TypeId = 4115;
                    if (devType == "NHDR") devType = "NHDR-4000";
                }

                // Recorders use the mapped devType as the model name and dev_name as the
                // user-visible name.
                foundedDeviceInfo = new FoundedS4000Device(macAddr, mac, dev.wired_gateway, dev.wired_mask, devType, dev.dev_name, dev.software, dev.channel_num.ToString(), (uint)dev.media_port, Type, 0, TypeId, isDhcpEnabled, dns);
            }

            return foundedDeviceInfo;
        }

        /// <summary>
        /// Copies the fields back to the plain-search shape; deviceTypeULL has no multi-search
        /// counterpart and is set to 0.
        /// </summary>
        private search_device_cb_json ConvertMultiToSearch(multi_search_device_cb_json ms)
        {
            var ss = new search_device_cb_json();

            // Mapping properties from multi_search_device_cb_json to search_device_cb_json
            ss.dns1 = ms.wired_dns1;
            ss.deviceVersion = ms.software;
            ss.ip = ms.wired_ip;
            ss.dns2 = ms.wired_dns2;
            ss.p2pId = ms.cloud_id;
            ss.AnalogChannelNumber = ms.analog_num;
            ss.channelNumber = ms.channel_num;
            ss.deviceName = ms.dev_name;
            ss.deviceType = ms.dev_type;
            //deviceTypeULL - nelze převést
            ss.deviceTypeULL = 0;
            ss.gateway = ms.wired_gateway;
            ss.macAddr = ms.mac;
            ss.mediaPort = ms.media_port;
            ss.netmask = ms.wired_mask;
            ss.networkMode = ms.dhcp;
            ss.WebPort = ms.web_port;

            return ss;
        }

        /// <summary>
        /// Field-by-field copy; activated is not among the copied fields and keeps its default
        /// until the caller sets it.
        /// </summary>
        private multi_search_device_cb_json ConvertSearchToMulti(search_device_cb_json s)
        {
            var ms = new multi_search_device_cb_json();

            // Mapping properties from search_device_cb_json to multi_search_device_cb_json
            ms.wired_dns1 = s.dns1;
            ms.software = s.deviceVersion;
            ms.wired_ip = s.ip;
            ms.wired_dns2 = s.dns2;
            ms.cloud_id = s.p2pId;
            ms.analog_num = s.AnalogChannelNumber;
            ms.channel_num = s.channelNumber;
            ms.dev_name = s.deviceName;
            ms.dev_type = s.deviceType;
            //deviceTypeULL - nelze převést
            s.deviceTypeULL = 0;
            ms.wired_gateway = s.gateway;
            ms.mac = s.macAddr;
            ms.media_port = s.mediaPort;
            ms.wired_mask = s.netmask;
            ms.dhcp = s.networkMode;
            ms.web_port = s.WebPort;

            return ms;
        }


        /// <summary>
        /// Zastavení provádění hledače.
        /// </summary>
        public void Stop()
        {
            // Only the multi-search session is stopped here. Exceptions from the SDK are
            // swallowed, and the finally block still resets the state.
            try
            {
                global::BelvoRix.Searcher.StopMultiSearch(_sessionMultiSearch);
            }
            catch (Exception e)
            { }
            finally
            {
                //Vlákno neběží
                isRunning = false;
                // A zero handle marks that no multi-search session is held.
                _sessionMultiSearch = IntPtr.Zero;
            }
        }

        private bool? GetIsActivated(IPAddress ip)
        {
            // Uri normalizes the text, dropping the default port 80 and adding a trailing slash,
            // so appending API/Login/Range gives a path directly under the root.
            var baseUrl = new Uri($"http://{ip.ToString()}:80");
            var loginUrl = $"{baseUrl}API/Login/Range";

            // A null response means there was no usable reply, and it is returned as null, meaning
            // unknown.
            var response = HttpAPI.SendPOST(loginUrl);

            if (response is null)
                return null;

            // Invalid JSON throws here, and the exception reaches the calling callback's catch.
            var result = JsonSerializer.Deserialize<Series4000LoginRange>(response);

            if (result is null)
                return null;

            // A set first-login flag means the device has not been activated yet, hence the
            // negation.
            return !result.data.first_login_flag;
        }

        #endregion
    }
}
