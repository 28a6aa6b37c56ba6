/*
 * Discovers Series6000 devices through the Series6000 SDK search and raises FoundDevice with a
 * FoundedS6000Device for each reply. The constructor initializes SDK sockets and stores the
 * callback delegate in a static property, so a later instance replaces an earlier one's delegate.
 * Start registers that callback and triggers a manual search. Each reply arrives as XML in
 * SearchCallBack, which deserializes it into MulticastSearchResult, classifies the product series
 * and builds the device record. Stop quits the SDK search.
 */
using DeviceSearcher.Enums;
using DeviceSearcher.Interfaces;
using DeviceSDKLibrary.Series6000;
using SearcherDevices;
using SearcherDevices.Enums;
using SearcherDevices.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Xml.Serialization;

namespace DeviceSearcher.DeviceSearchers
{
    /// <summary>
    /// Hledač zařízení Series6000.
    /// </summary>
    public class Series6000Searcher : IDevSearcher
    {
        #region Constructor

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="searcherType"></param>
        public Series6000Searcher(SearcherType searcherType)
        {
            FoundDevices = new List<IFoundedNetworkDevice>();
            // Sockets are initialized before any search call in Start.
            Methods.SocketInitialize();
            // Keeping the delegate referenced stops the garbage collector from collecting it while
            // native code holds a pointer to it.
            Callback = new Methods.Callback(SearchCallBack);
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
        /// Callback pro zobrazování nalezených zařízení.
        /// </summary>
        private static Methods.Callback Callback { get; set; }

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
            // A zero cookie is passed as user data; SearchCallBack does not read its param
            // argument.
            IntPtr cookie = IntPtr.Zero;
            Methods.SearchInit(Callback, cookie, 1 << 5);
            // Start returns true regardless of what the SDK calls did.
            Methods.IPTOOL_SEARCH_Manual();
            return true;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// On .NET Framework these attributes let the catch receive corrupted-state exceptions from
        /// native interop; .NET Core and later ignore them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SearchCallBack(string hwaddr, int opt, string xml, IntPtr param)
        {
            try
            {
                // A new serializer is built for every reply.
                XmlSerializer xs = new XmlSerializer(typeof(MulticastSearchResult));
                using (StringReader stringReader = new StringReader(xml))
                {
                    MulticastSearchResult scanResult = (MulticastSearchResult)xs.Deserialize(stringReader);
                    //Série je QUASAREN
                    QuasarenDeviceType Type = QuasarenDeviceType.Vrms;

                    // Vrms is kept unless the series text contains "NVR" or "NHDR". "NVR" is
                    // checked first, so text containing both classifies as Nvr.
                    if (scanResult.ProductInfo.ProductSeries.Text.Contains("NVR")) Type = QuasarenDeviceType.Nvr;
                    else if (scanResult.ProductInfo.ProductSeries.Text.Contains("NHDR")) Type = QuasarenDeviceType.Nhdr;

                    //IP okamžitě
                    var macAddr = IPAddress.Parse(scanResult.TcpIp.IpAddr.Item[0].Ip);
                    // The data port becomes the port of the reported device.
                    int dataPort = scanResult.Port.DataPort;

                    //DNS
                    var deviceDNS = scanResult.TcpIp.IpAddr.Item[1].Ip;

                    //MAC
                    var mac = (scanResult.ProductInfo.Mac.Split('-', ':').Select(x => Convert.ToByte(x, 16))).ToArray();

                    var dns = scanResult.TcpIp.IpAddr.Item[0].Route;
                    var mask = scanResult.TcpIp.IpAddr.Item[0].Mask;
                    var deviceName = Set6000SeriesModelName(scanResult.ProductInfo.ProductModel);
                    var deviceUserName = scanResult.ProductInfo.DevName;

                    var deviceFw = scanResult.ProductInfo.SoftwareVer;
                    // Zero means activated and any non-zero value means not activated; for example
                    // DeviceActivated = 1 gives false.
                    var isDeviceActivated = scanResult.ProductInfo.DeviceActivated != 0 ? false : true;

                    var isDhcpEnabled = scanResult.TcpIp.IpAddr.Item[0].DhcpSwitch;
                    var dnsServer = scanResult.TcpIp.Dns1;

                    // Under RecordersAndServersOnly only Nvr passes, so Nhdr and Vrms replies are
                    // dropped.
                    if (Type != QuasarenDeviceType.Nvr && SearcherType == SearcherType.RecordersAndServersOnly)
                        return 0;

                    //Nyní odešli data na kolekci, která to všechno vypisuje ve formulář, když si to objeví
                    var foundDeviceInfo = new FoundedS6000Device(macAddr, mac, dns, mask, deviceName, deviceUserName, deviceFw, string.Empty, (uint)dataPort, Type, deviceDNS, isDeviceActivated, isDhcpEnabled, dnsServer);
                    FoundDevice?.Invoke(foundDeviceInfo);
                }

                // Every path, including the catch below, returns 0 to the SDK.
                return 0;

            }
            catch (Exception ex)
            {
                // A parse or missing-element failure drops this reply silently.
                return 0;
            }
        }

        /// <summary>
        /// Zastavení provádění hledače.
        /// </summary>
        public void Stop()
        {
            //Vlákno neběží
            isRunning = false;
            // Ends the SDK search started by Start.
            Methods.IPTOOL_SEARCH_Quit();
        }

        #endregion

        #region Auxilliar methods

        /// <summary>
        /// Data do strukturvy hledače.
        /// </summary>
        /// <param name="productModel"></param>
        /// <returns></returns>
        private string Set6000SeriesModelName(string productModel)
        {
            // The three listed codes map to one display name; any other model is returned
            // unchanged.
            switch (productModel)
            {
                case "NVIP4H6701FWLAD":
                case "NVIP4H6701MFWLA":
                case "NVIP4H6711FWLAD":
                    return "NVIP-4H-6711/FWLAD";
                default:
                    return productModel;
            }
        }

        #endregion
    }
}
