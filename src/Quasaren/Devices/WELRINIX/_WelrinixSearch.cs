/*
 * Discovers Welrinix devices on the network by multicast and reports them as found devices. Start,
 * under a lock it shares with Stop, initializes the SDK sockets, builds the multicast address and
 * the list of device types to probe, creates a discovery handle and registers DeviceSearchCallBack
 * before starting discovery. For each device the SDK reports, the callback logs in, reads the
 * device's network settings through OnPacket and builds a DeviceFound. It raises the found and
 * update events when the MAC passes the filter or test mode is on. Stop ends discovery and clears
 * the handle.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Vss.Devices.VssSDK.WELRINIX;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace Quasaren.Devices.WELRINIX
{
    public class _WelrinixSearch: DeviceSearch
    {
        /// <summary>
        /// Login handle written by every callback invocation; all found devices share it, so each
        /// login overwrites the previous value.
        /// </summary>
        uint hRemoteHandle = 0;

        /// <summary>
        /// Discovery handle created in Start and used by Stop; zero means no discovery is running.
        /// </summary>
        uint nhandle = 0;
        /// <summary>
        /// Holds the callback delegate so it stays reachable while the native discovery code can
        /// still call it.
        /// </summary>
        private fDeviceCallback DeviceCallback { get; set; }

        /// <summary>
        /// типы устройств
        /// </summary>
        public const int IPC = 1;

        public const int NVR = 5;

        /// <summary>
        /// Serializes Start and Stop so discovery is not created and stopped at the same time.
        /// </summary>
        object syncStart = new object();

        public override string DeviceSeriesInfo => string.Empty;

        public override bool Start()
        {
            lock (syncStart)
            {
                WelrinixSDK.SocketInitialize();

                WelrinixSDKStructures.ST_InetAddr stMultiCastAddr;
                stMultiCastAddr.szHostIP = "234.5.6.7";

                //端端口
                stMultiCastAddr.nPORT = 31001;

                //IP协议版本
                stMultiCastAddr.nIPProtoVer = 1;

                // Only the first nine of the ten array slots are filled, matching
                // nDeviceTypeCount; the last slot stays zero.
                WelrinixSDKStructures.ST_DeviceTypeList deviceTypeList;
                //需要探索的设备类型列表
                deviceTypeList.nDeviceTypeCount = 9;//设备类型数
                deviceTypeList.nDeviceTypeList = new int[10];
                deviceTypeList.nDeviceTypeList[0] = 1;
                deviceTypeList.nDeviceTypeList[1] = 2;
                deviceTypeList.nDeviceTypeList[2] = 3;
                deviceTypeList.nDeviceTypeList[3] = 4;
                deviceTypeList.nDeviceTypeList[4] = 5;
                deviceTypeList.nDeviceTypeList[5] = 6;
                deviceTypeList.nDeviceTypeList[6] = 7;
                deviceTypeList.nDeviceTypeList[7] = 9;
                deviceTypeList.nDeviceTypeList[8] = 10;


                //获取探索对象		
                WelrinixSDK.CMS_DeviceDiscovery_Init(ref nhandle, ref stMultiCastAddr, ref deviceTypeList, true, 10);


                // The discovery handle must already be filled in by Init before the callback is
                // set and discovery is started on it.
                DeviceCallback = DeviceSearchCallBack;
                //设置回调函数，预览号为0，
                uint p_userData = 0;
                WelrinixSDK.CMS_DeviceDiscovery_SetDeviceCallback(nhandle, DeviceCallback, ref p_userData);
                // A nonzero result is only written to the console; base.Start still runs
                // afterwards.
                int iRet = WelrinixSDK.CMS_DeviceDiscovery_Start(nhandle);

                if (iRet != 0)
                {
                    System.Console.WriteLine("============StartError============={0}======", iRet);
                }

                return base.Start();
            }
        }

        /// <summary>
        /// Signature the native discovery code calls back with; p_userData is the value passed by
        /// reference at registration, here zero.
        /// </summary>
        public delegate int fDeviceCallback(Int32 p_nHandle, ref WelrinixSDKStructures.ST_DeviceSummaryInfo p_stDeviceSummaryInfo, ref uint p_userData);



        /// <summary>
        /// Runs once for each device the SDK reports. Returns 0 for devices skipped by name and 1
        /// otherwise, including devices left out by the MAC filter.
        /// </summary>
        public int DeviceSearchCallBack(Int32 p_nHandle, ref WelrinixSDKStructures.ST_DeviceSummaryInfo foundeDeviceInfo, ref uint p_userData)
        {
            WelrinixSDKStructures.ST_DeviceInfoEx struDeviceInfo = new WelrinixSDKStructures.ST_DeviceInfoEx();
            struDeviceInfo.stInetAddr.szHostIP = foundeDeviceInfo.szDeviceIP;
            struDeviceInfo.stInetAddr.nPORT = foundeDeviceInfo.nDevicePort;
            struDeviceInfo.stInetAddr.nIPProtoVer = 1;//IP_VER

            //用户名
            struDeviceInfo.szUserID = "root";
                                                           //用户密码
            struDeviceInfo.szPassword = "pass";
            struDeviceInfo.nDeviceType = foundeDeviceInfo.nDeviceType;
                               //登录设备，获取句柄，后续操作都需要这个句柄
            WelrinixSDK.SDK_Login(ref hRemoteHandle, ref struDeviceInfo, 5000);
            //获取设备控制器
            Int32 controllerHandle = 0;
            // The controller is opened on the login handle set just above; of these SDK calls,
            // only the GetConfig result is tested.
            WelrinixSDK.SDK_DeviceController_Open(hRemoteHandle, ref controllerHandle);
            WelrinixSDKStructures.ST_HostNetworkParamList stNetParam = new WelrinixSDKStructures.ST_HostNetworkParamList();
            byte[] buffer = new byte[2048];
            Int32 pbyBufferLen = 0;
            // Reads up to 2048 bytes of configuration into buffer. On a zero result the bytes are
            // marshalled into a network parameter list; otherwise stNetParam keeps its default
            // value with a null list.
            Int32 iRet = WelrinixSDK.SDK_DeviceController_GetConfig(controllerHandle, 1, 32504, buffer, 2048, ref pbyBufferLen);
            if (iRet == 0)
                 stNetParam = OnPacket(buffer);          

            // IPAddress.Parse throws on a malformed address string, which ends the callback before
            // anything is reported.
            var IP = IPAddress.Parse(foundeDeviceInfo.szDeviceIP);

            // Port and web port are set to 80, and nDevicePort is used only for the login address.
            // The MAC is rewritten with dashes in upper case so that PhysicalAddress.Parse below
            // accepts it.
            var FoundDev = new DeviceFound(IP)
            {
                Address = AddressIP.Create(foundeDeviceInfo.szDeviceIP).GetIP(),
                DevType = CalsavexDevice.IsCalsavexOnvifDevice(foundeDeviceInfo.szProductModel),
                IP_address_string = foundeDeviceInfo.szDeviceIP,
                MacAddress = foundeDeviceInfo.szMACAddr.Replace(':', '-').ToUpper(),
                Model = foundeDeviceInfo.szProductModel,
                FirmwareVersion = foundeDeviceInfo.szSoftWareInfo,
                Name = foundeDeviceInfo.szDeviceName,
                Port = 80,
                QUASAREN_WWW_Port = "80",
                DeviceId = foundeDeviceInfo.szDeviceId,
                WHATCAM = 'W'
            };

            // A null list means GetConfig did not return zero, so mask, gateway and DNS are left
            // empty and neither DHCP property is set.
            if (stNetParam.stHostNetworkParamList == null)
            {          
                FoundDev.Mask = "";
                FoundDev.Gate = "";
                FoundDev.Dns = "";
            }
            else
            {
                // Only the first entry of the list is used.
                FoundDev.Mask = stNetParam.stHostNetworkParamList[0].szLocalSubnetMask;
                FoundDev.Gate = stNetParam.stHostNetworkParamList[0].szGateway;
                FoundDev.Dns = stNetParam.stHostNetworkParamList[0].szPrimaryDNSIp;

                // Both DHCP properties receive the same text.
                if (stNetParam.stHostNetworkParamList[0].bDHCP)
                {
                    FoundDev.DHCP = "Dynamic IP";
                    FoundDev.Dhcp = "Dynamic IP";
                }
                else
                {
                    FoundDev.DHCP = "Fixed IP";
                    FoundDev.Dhcp = "Fixed IP";
                }
            }

            //не добавляем устройства Calsavex AHD и khost D98
            if (FoundDev.Name.Contains("AHD") || FoundDev.Name.Contains("D98")) return 0;

            // A device is reported only if its MAC is on the Calsavex list, or for any MAC in test
            // mode. The found event fires first; then the state is set to Liveness and an update
            // event carries the same object.
            if (Vss.Devices.CalsavexMACs.IsCalsavexMAC(PhysicalAddress.Parse(FoundDev.MacAddress)) || Common.Static.Version.TestMode)
            {
                OnDeviceFound(new DeviceSearchEventArgs(FoundDev));
                FoundDev.State = DetectigState.Liveness;
                OnDeviceUpdateInfo(new DeviceSearchEventArgs(FoundDev));
            }
            return 1;
        }

        public override void Stop()
        {
            lock (syncStart)
            {
                // Resetting nhandle to zero makes a second Stop skip the SDK call.
                if (nhandle != 0) WelrinixSDK.CMS_DeviceDiscovery_Stop(nhandle);
                nhandle = 0;
                base.Stop();
            }
        }

        /// <summary>
        /// парсинг структур
        /// </summary>
        private WelrinixSDKStructures.ST_HostNetworkParamList OnPacket(byte[] packet)
        {
            // The buffer is pinned so its address stays fixed while PtrToStructure copies the
            // structure out of it; the pin is released right after the copy.
            GCHandle pinnedPacket = GCHandle.Alloc(packet, GCHandleType.Pinned);

            WelrinixSDKStructures.ST_HostNetworkParamList retObject = (WelrinixSDKStructures.ST_HostNetworkParamList)Marshal.PtrToStructure(
                                    pinnedPacket.AddrOfPinnedObject(), typeof(WelrinixSDKStructures.ST_HostNetworkParamList));
            pinnedPacket.Free();//释放资源

            return retObject;
        }
    }


}
