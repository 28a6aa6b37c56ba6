// Stands in for the camera vendor's native IP tool SDK (64-bit TvSdk and 32-bit TvSdkx86 wrappers),
// whose DLLs and declarations are not in the tree. Only the password change that TvDevice calls is
// declared. The SDK's protocol (port 9008) is not known here, so IPTOOL_Modify_Password answers -1,
// not the SDK's success code 4, and the password stays as it is.
namespace Quasaren.TvSdk
{
    /// <summary>The request of IPTOOL_Modify_Password, serialized as XML.</summary>
    public class ModifyPassword
    {
        public string IP { get; set; }
        public string SlaveIP { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string NewPassword { get; set; }
        public int Port { get; set; }
    }

    public static class TvSdk
    {
        public static int IPTOOL_Modify_Password(string xml)
        {
            return -1;
        }
    }
}

namespace Quasaren.TvSdkx86
{
    public static class TvSdkx86
    {
        public static int IPTOOL_Modify_Password(string xml)
        {
            return -1;
        }
    }
}
