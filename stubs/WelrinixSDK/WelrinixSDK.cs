// Stands in for the camera vendor's native SDK wrapper (WelrinixSDK / WelrinixSDKStructures: device
// discovery over multicast, login and the device controller), whose DLL and declarations are not in
// the tree. DeviceSearcher and SearcherDevices call the same SDK as DeviceSDKLibrary.Series8000. Only what the Welrinix driver
// _WelrinixSearch calls is declared. The SDK's discovery protocol is not known here, so discovery
// cannot start: CMS_DeviceDiscovery_Start answers an error code and no device is reported; login and
// the device controller answer errors too.
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.VssSDK.WELRINIX
{
    public static class WelrinixSDKStructures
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

        /// <summary>What discovery reports of one device.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_DeviceSummaryInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szDeviceIP;
            public int nDevicePort;
            public int nDeviceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szDeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szDeviceId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szProductModel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szSoftWareInfo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szMACAddr;
        }

        /// <summary>Address and credentials of a login.</summary>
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
            [MarshalAs(UnmanagedType.I1)] public bool bDHCP;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szLocalSubnetMask;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szGateway;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szPrimaryDNSIp;
        }

        /// <summary>The network settings the device controller answers (config 32504).</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ST_HostNetworkParamList
        {
            public int nNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public ST_HostNetworkParam[] stHostNetworkParamList;
        }
    }

    public static class WelrinixSDK
    {
        const int Error = -1;

        public static void SocketInitialize()
        {
        }

        public static int CMS_DeviceDiscovery_Init(ref uint handle, ref WelrinixSDKStructures.ST_InetAddr multicastAddr, ref WelrinixSDKStructures.ST_DeviceTypeList deviceTypes, bool flag, int timeout)
        {
            handle = 0;
            return Error;
        }

        public static int CMS_DeviceDiscovery_SetDeviceCallback(uint handle, Delegate callback, ref uint userData)
        {
            return Error;
        }

        public static int CMS_DeviceDiscovery_Start(uint handle)
        {
            return Error;
        }

        public static int CMS_DeviceDiscovery_Stop(uint handle)
        {
            return Error;
        }

        public static int SDK_Login(ref uint remoteHandle, ref WelrinixSDKStructures.ST_DeviceInfoEx deviceInfo, int timeout)
        {
            remoteHandle = 0;
            return Error;
        }

        public static int SDK_DeviceController_Open(uint remoteHandle, ref int controllerHandle)
        {
            controllerHandle = 0;
            return Error;
        }

        public static int SDK_DeviceController_GetConfig(int controllerHandle, int channel, int command, byte[] buffer, int bufferSize, ref int dataLength)
        {
            dataLength = 0;
            return Error;
        }
    }
}
