// Stands in for the access-control vendor's native HID library wrapper (DeviceSDKLibrary.Hid), whose
// DLL and declarations are not in the tree. Only the network change that SearcherDevices.Hid
// calls is declared. The library's protocol is not known here, so ChangeNetworkSettings answers
// false and the controller keeps its address.
namespace DeviceSDKLibrary.Hid
{
    public class HidLibraryWrapper
    {
        static readonly HidLibraryWrapper instance = new HidLibraryWrapper();

        public static HidLibraryWrapper GetInstance()
        {
            return instance;
        }

        public bool ChangeNetworkSettings(string ipAddress, string gateway, string subnetMask, string dns, char[] oldAddress, char[] builderId, char[] machineName)
        {
            return false;
        }
    }
}
