// Stands in for the camera vendor's native IP tool SDK as DeviceSDKLibrary.Series6000 (the library of
// stubs/TvSdk under the name 013 uses), whose DLL and declarations are not in the tree. Only what 013
// SearcherDevices.Series6000 calls is declared: the network settings and the activation of a camera,
// each sent as the XML of its request class. The SDK's protocol is not known here, so
// IPTOOL_SET_Config answers false and IPTOOL_SET_Activated answers -1, not the SDK's success code 4;
// the camera keeps its settings.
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
    }
}
