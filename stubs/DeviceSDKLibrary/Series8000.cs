// Stands in for the camera vendor's native device SDK as DeviceSDKLibrary.Series8000 (multicast
// discovery "CMS_DeviceDiscovery_*", the device controller "SDK_DeviceController_*" and the newer
// JSON connection API "SDK_Device*"), whose DLLs and declarations are not in the tree. Only what DeviceSearcher's
// Series8000Searcher/Series8000SearcherV2 and SearcherDevices.Series8000/Series8000V2 call is
// declared. The SDK's protocol is not known here, so no device answers: discovery never calls the
// callback, connections and logins fail (handle 0, nonzero result codes) and the settings stay.
using System;
using System.Runtime.InteropServices;
using DeviceSDKLibrary.Series8000.Structures;

namespace DeviceSDKLibrary.Series8000
{
    public static class Methods
    {
        const int Error = -1;

        /// <summary>Called once for each device the discovery finds.</summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int fDeviceCallback(int p_nHandle, ref ST_DeviceSummaryInfo p_stDeviceSummaryInfo, ref uint p_userData);

        /// <summary>Called when a connection made by SDK_DeviceConnect drops.</summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SDK_DISCONN_CB(uint handle, IntPtr p_obj);

        public static int SocketInitialize() { return 0; }

        public static int CMS_DeviceDiscovery_Init(ref uint p_nHandle, ref ST_InetAddr p_stInetAddr, ref ST_DeviceTypeList p_stDeviceTypeList, bool p_bAutoSearch, int p_nInterval) { return Error; }
        public static int CMS_DeviceDiscovery_SetDeviceCallback(uint p_nHandle, fDeviceCallback p_fDeviceCallback, ref uint p_userData) { return Error; }
        public static int CMS_DeviceDiscovery_Start(uint p_nHandle) { return Error; }
        public static int CMS_DeviceDiscovery_Stop(uint p_nHandle) { return Error; }
        public static int CMS_DeviceModifyer_SetHostNetwork(ref ST_InetAddr p_stInetAddr, ref ST_HostNetworkParam p_stHostNetworkParam, string p_szUserID, string p_szPassword, string p_szDeviceId) { return Error; }

        public static int SDK_Login(ref uint p_hLoginHandle, ref ST_DeviceInfoEx p_stDeviceInfoEx, int p_nTimeout) { p_hLoginHandle = 0; return Error; }
        public static int SDK_DeviceController_Open(uint p_hLoginHandle, ref int p_nHandle) { p_nHandle = 0; return Error; }
        public static int SDK_DeviceController_GetConfig(int p_nHandle, int p_nChannel, int p_nConfigId, byte[] p_buffer, int p_nBufferSize, ref int p_nLength) { p_nLength = 0; return Error; }
        public static int SDK_DeviceController_Reset(int p_nHandle, ref ST_ResetType p_stResetType) { return Error; }

        public static int SDK_DeviceInit(string p_szConfig) { return 0; }
        public static int SDK_GetDeviceList(ref byte p_szJson) { return Error; }
        public static uint SDK_DeviceConnect(string p_szIP, ushort p_nPort, string p_szUser, string p_szPassword, SDK_DISCONN_CB p_fDisconnect, IntPtr p_obj) { return 0; }
        public static int SDK_DeviceCloseConnection(uint p_hHandle) { return Error; }
        public static int SDK_GetDeviceNetworkParameters(uint p_hHandle, ref byte p_szJson) { return Error; }
        public static int SDK_GetDeviceGeneralInfo(uint p_hHandle, ref byte p_szJson) { return Error; }
        public static int SDK_SetDeviceNetworkParameters(uint p_hHandle, string p_szJson) { return Error; }
        public static int SDK_DeviceFactoryReset(uint p_hHandle, int p_nMode) { return Error; }
    }
}

namespace DeviceSDKLibrary.Series8000.Structures
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ST_InetAddr
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szHostIP;
        public int nPORT;
        public int nIPProtoVer;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DeviceTypeList
    {
        public int nDeviceTypeCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public int[] nDeviceTypeList;
    }

    /// <summary>What the discovery reports of one device.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ST_DeviceSummaryInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szDeviceId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szDeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szProductModel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szSoftWareInfo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szDeviceIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szMACAddr;
        public int nDevicePort;
        public int nDeviceType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ST_DeviceInfoEx
    {
        public ST_InetAddr stInetAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szUserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szPassword;
        public int nDeviceType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ST_HostNetworkParam
    {
        public int nNetId;
        public int nWorkingType;
        public int nIPProtoVer;
        [MarshalAs(UnmanagedType.Bool)] public bool bDHCP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szLocalIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szLocalSubnetMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szGateway;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szPrimaryDNSIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szSpareDNSIp;
    }

    /// <summary>The network interfaces of a device (config id 32504); fits the 2048-byte buffer.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_HostNetworkParamList
    {
        public int nHostNetworkParamCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public ST_HostNetworkParam[] stHostNetworkParamList;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_ResetType
    {
        public int nTypeListCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public int[] nTypeList;
    }
}
