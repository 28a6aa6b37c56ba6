/*
 * Drives Series8000 devices through the native SDK. A network change is a single call that names
 * the device by id and credentials. A factory reset logs in, opens a device controller on the
 * login handle and then resets it, in that order, because each step uses the handle the previous
 * one filled.
 */
using DeviceSDKLibrary.Series8000;
using DeviceSDKLibrary.Series8000.Structures;
using SearcherDevices.Utilities;
using System;
using System.Threading.Tasks;

namespace SearcherDevices
{
    public static class Series8000
    {
        public static async Task<int> ChangeNetworkConfiguration(AddressChangeArgs addressChangeArgs, string deviceId, bool isDHCP)
        {
            ST_InetAddr stInetAddr;
            // Net id, working type and protocol version are fixed at 1. The DHCP flag and all
            // addresses come from the caller.
            ST_HostNetworkParam objST_HostNetworkParam = new ST_HostNetworkParam()
            {
                bDHCP = isDHCP,
                nNetId = 1,
                nWorkingType = 1,
                nIPProtoVer = 1,
                szLocalIp = addressChangeArgs.AddressIP,
                szGateway = addressChangeArgs.DefaultGateway,
                szLocalSubnetMask = addressChangeArgs.SubnetMask,
                szPrimaryDNSIp = addressChangeArgs.PreferredDNS,
                szSpareDNSIp = addressChangeArgs.AlternativeDNS
            };
            // The host address and port are fixed, so per call only deviceId and the credentials
            // vary. A return of 0 maps to 0 and any other code to 22.
            stInetAddr = new ST_InetAddr()
            {
                szHostIP = "0.0.0.0",
                nPORT = 31001,
                nIPProtoVer = 1
            };
            return await Task.Run(() =>
                Methods.CMS_DeviceModifyer_SetHostNetwork(ref stInetAddr, ref objST_HostNetworkParam, addressChangeArgs.Login, addressChangeArgs.Password, deviceId) == 0
                    ? 0
                    : 22);
        }

        public static async Task<bool> ResetToDefault(string IPAddress, UInt16 devicePort, string login, string password, int deviceType)
        {
            int hDeviceControllerHandle = 0;
            ST_DeviceInfoEx extinfoex = new ST_DeviceInfoEx();
            extinfoex.stInetAddr.szHostIP = IPAddress;
            extinfoex.stInetAddr.nPORT = devicePort;
            extinfoex.stInetAddr.nIPProtoVer = 1;
            extinfoex.szUserID = login;
            extinfoex.szPassword = password;
            uint hloginhandle = 0;
            extinfoex.nDeviceType = deviceType;
            //connection
            Methods.SDK_Login(ref hloginhandle, ref extinfoex, 5000);
            Methods.SDK_DeviceController_Open(hloginhandle, ref hDeviceControllerHandle); //resetsegme default
            ST_ResetType rt = new ST_ResetType();
            // Allocates 100 slots but sets the count to 1, with type 0 in slot 0.
            rt.nTypeListCount = 1;
            rt.nTypeList = new int[100];
            rt.nTypeList[0] = 0;
            // Only the reset runs on the thread pool; login and open run on the caller's thread.
            // The method returns true only when the reset returns 0.
            int res = await Task.Run(() => Methods.SDK_DeviceController_Reset(hDeviceControllerHandle, ref rt));
            
            Console.WriteLine(res);
            return res == 0;
        }
    }
}
