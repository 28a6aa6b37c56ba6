// Stands in for the camera vendor's native IP tool SDK as DeviceSDKLibrary.Series6000 (the library of
// stubs/TvSdk under the name SearcherDevices uses), whose DLL and declarations are not in the tree. Only what SearcherDevices
// SearcherDevices.Series6000 calls is declared: the network settings and the activation of a camera,
// each sent as the XML of its request class. The SDK's protocol is not known here, so
// IPTOOL_SET_Config answers false and IPTOOL_SET_Activated answers -1, not the SDK's success code 4;
// the camera keeps its settings. The multicast search that Series6000Searcher starts finds no
// device: the callback is never called. MulticastSearchResult is the XML a camera answers the search
// with, with only the elements the searcher reads.
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace DeviceSDKLibrary.Series6000
{
    /// <summary>Network settings of a camera, addressed by its MAC.</summary>
    public class SetConfigRequest
    {
        public string IpAdress { get; set; }
        public string Mask { get; set; }
        public string Gateway { get; set; }
        public string PrimaryDns { get; set; }
        public string AlternativeDns { get; set; }
        public string Password { get; set; }
    }

    /// <summary>The first password of a camera that is not activated yet.</summary>
    public class SetActivatedRequest
    {
        public string IP { get; set; }
        public string SlaveIP { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string NewPassword { get; set; }
        public string SoftwareVersion { get; set; }
        public int IsOnvif { get; set; }
    }

    public static class Methods
    {
        public static bool IPTOOL_SET_Config(byte[] macAddress, string xml)
        {
            return false;
        }

        public static int IPTOOL_SET_Activated(string xml)
        {
            return -1;
        }

        /// <summary>Called once for each camera that answers the search, with its reply as XML.</summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int Callback(string hwaddr, int opt, string xml, IntPtr param);

        public static int SocketInitialize()
        {
            return 0;
        }

        public static int SearchInit(Callback callback, IntPtr cookie, uint flags)
        {
            return 0;
        }

        public static int IPTOOL_SEARCH_Manual()
        {
            return 0;
        }

        public static int IPTOOL_SEARCH_Quit()
        {
            return 0;
        }
    }
}

namespace DeviceSDKLibrary.Series6000
{
    [XmlRoot("MulticastSearchResult")]
    public class MulticastSearchResult
    {
        public ProductInfo ProductInfo { get; set; }
        public TcpIp TcpIp { get; set; }
        public PortInfo Port { get; set; }
    }

    public class ProductInfo
    {
        public ProductSeries ProductSeries { get; set; }
        public string ProductModel { get; set; }
        public string DevName { get; set; }
        public string Mac { get; set; }
        public string SoftwareVer { get; set; }
        public int DeviceActivated { get; set; }
    }

    public class ProductSeries
    {
        [XmlText]
        public string Text { get; set; }
    }

    public class TcpIp
    {
        public IpAddrList IpAddr { get; set; }
        public string Dns1 { get; set; }
    }

    public class IpAddrList
    {
        [XmlElement("Item")]
        public IpAddrItem[] Item { get; set; }
    }

    public class IpAddrItem
    {
        public string Ip { get; set; }
        public string Mask { get; set; }
        public string Route { get; set; }
        public bool DhcpSwitch { get; set; }
    }

    public class PortInfo
    {
        public int DataPort { get; set; }
    }
}
