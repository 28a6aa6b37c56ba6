// Stands in for rsNet, the wrapper around the recorder/camera vendor's native network SDK (RSNet),
// whose DLL and declarations are not in the tree. Only the LAN search that 109 GleamSearch calls is
// declared. The SDK's search protocol is not known here, so RSNetSearchDev reports no device: the
// callback is never called and the search answers false, as the SDK does when it finds nothing.
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Devices.DvrHD.rsNet
{
    /// <summary>Called once for each device the search finds; PtrDev points to a SearchDevRsp.</summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int SearchDevCallback(IntPtr PtrDev, IntPtr userParam);

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetSearchDevParam
    {
        public SearchDevCallback Callback;
        public long UserParam;
    }

    /// <summary>One device that answered the search.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SearchDevRsp
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string IP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string NetMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string GateWay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string DNS1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string MacAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DeviceName;
        public uint DevVer;
        public uint IEPort;
        public uint ChannelNum;
        public uint NetworkMode;
        public ulong DevTypeULL;
    }

    public static class NativeMethods
    {
        /// <summary>Starts a LAN search; here no device answers.</summary>
        public static bool RSNetSearchDev(ref RSNetSearchDevParam param)
        {
            return false;
        }
    }
}
