using DeviceSearcher.Interfaces;
using DeviceSDKLibrary.Series8000;
using DeviceSDKLibrary.Series8000.Structures;
using SearcherDevices;
using SearcherDevices.Enums;
using SearcherDevices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using static DeviceSDKLibrary.Series8000.Methods;

namespace DeviceSearcher.DeviceSearchers
{
    /// <summary>
    /// Hledač zařízení Series8000.
    /// </summary>
    public class Series8000Searcher : IDevSearcher, ICredentialsSearcher
    {
        #region Constructor

        /// <summary>
        /// Konstruktor hledače zařízení Series8000.
        /// </summary>
        public Series8000Searcher(string hostIP = "234.5.6.7", ushort port = 31001, int ipProcotol = 1)
        {
            // Sockets are initialised before the discovery handle is created, because the Init
            // below needs them.
            Methods.SocketInitialize();

            searchHandler = 0;
            remoteHandler = 0;
            userData = 0;
            FoundDevices = new List<IFoundedNetworkDevice>();
            syncStart = new object();

            // Keeping the delegate in a field holds it alive for as long as this searcher exists,
            // which the native callback requires.
            DeviceCallback = new fDeviceCallback(DeviceSearchCallBack);

            networkAddress = new ST_InetAddr()
            {
                szHostIP = hostIP,
                nPORT = port,
                nIPProtoVer = ipProcotol
            };

            InitDeviceTypeList();

            // Discovery is set up in the constructor; once Stop sets searchHandler to 0,
            // Start sets it up again.
            CMS_DeviceDiscovery_Init(ref searchHandler, ref networkAddress, ref deviceTypeList, true, 10);
            CMS_DeviceDiscovery_SetDeviceCallback(searchHandler, DeviceCallback, ref userData);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Kolekce nalezených zařízení.
        /// </summary>
        public List<IFoundedNetworkDevice> FoundDevices { get; set; }

        /// <summary>
        /// Hostitelská síťová adresa
        /// </summary>
        private ST_InetAddr networkAddress;

        /// <summary>
        /// Seznam procházených typů zařízení.
        /// </summary>
        private ST_DeviceTypeList deviceTypeList;

        /// <summary>
        /// Obsluha callbacků vyhledávače.
        /// </summary>
        private uint searchHandler;

        /// <summary>
        /// Obsluha dolních metod pro konkrétní detekované zařízení.
        /// </summary>
        private uint remoteHandler;

        /// <summary>
        /// Data předána s callbackem.
        /// </summary>
        private uint userData;

        /// <summary>
        /// Flag pro určení, zda probíhá vyhledávání nebo není.
        /// </summary>
        private bool isRunning;

        /// <summary>
        /// Callback pro zobrazování nalezených zařízení.
        /// </summary>
        private Methods.fDeviceCallback DeviceCallback { get; set; }

        /// <summary>
        /// Synchronizační objekt pro Start. Metodu nelze spustit vícekrát v paralelě.
        /// </summary>
        private object syncStart;

        #endregion

        #region Events

        /// <summary>
        /// Okamžitě sbíraný/zobrazovaný výsledek při objevení hledaného zařízení.
        /// </summary>
        public event Action<IFoundedNetworkDevice> FoundDevice;

        /// <summary>
        /// Přihlašovací jméno k zařízení.
        /// </summary>
        public string Login { get; private set; } = "root";

        /// <summary>
        /// Přihlašovací heslo k zařízení. 
        /// </summary>
        public string Password { get; private set; } = "pass";

        #endregion

        #region Private methods


        /// <summary>
        /// Naplň seznamem typů zařízení, který budeš hledat a načítat.
        /// </summary>
        private void InitDeviceTypeList()
        {
            // The count is 9 and the array has 10 slots; only the first 9 entries are filled.
            deviceTypeList = new ST_DeviceTypeList()
            {
                nDeviceTypeCount = 9,
                nDeviceTypeList = new int[10]
            };

            deviceTypeList.nDeviceTypeList[0] = 1;
            deviceTypeList.nDeviceTypeList[1] = 2;
            deviceTypeList.nDeviceTypeList[2] = 3;
            deviceTypeList.nDeviceTypeList[3] = 4;
            deviceTypeList.nDeviceTypeList[4] = 5;
            deviceTypeList.nDeviceTypeList[5] = 6;
            deviceTypeList.nDeviceTypeList[6] = 7;
            deviceTypeList.nDeviceTypeList[7] = 9;
            deviceTypeList.nDeviceTypeList[8] = 10;
        }

        /// <summary>
        /// Start hledání periferního zařízení.
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            //Zkontroluj, zda lze spustit
            lock (syncStart)
            {
                // The lock keeps Start and Stop from running at the same time on the shared
                // handle.
                if (searchHandler == 0)
                {
                    CMS_DeviceDiscovery_Init(ref searchHandler, ref networkAddress, ref deviceTypeList, true, 10);
                    CMS_DeviceDiscovery_SetDeviceCallback(searchHandler, DeviceCallback, ref userData);
                }
                CMS_DeviceDiscovery_Start(searchHandler);

                //Spuštěno
                isRunning = true;
            }

            return true;
        }

        //Součást zpětného volání hledače zařízení, který nalezené vrací.
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int DeviceSearchCallBack(int p_nHandle, ref ST_DeviceSummaryInfo foundeDeviceInfo, ref uint p_userData)
        {
            try
            {
                var device = new ST_DeviceInfoEx();
                device.stInetAddr.szHostIP = foundeDeviceInfo.szDeviceIP;
                device.stInetAddr.nPORT = foundeDeviceInfo.nDevicePort;
                device.stInetAddr.nIPProtoVer = 1;
                // Uses the credentials from SetCredentials, which default to root/pass.
                device.szUserID = Login;//camerausername kanalu
                device.szPassword = Password;
                device.nDeviceType = foundeDeviceInfo.nDeviceType;

                //Metoda pro vzdálený přístup do daného zařízení;
                SDK_Login(ref remoteHandler, ref device, 5000);

                int nHandleEx = 0;

                //Získání dat
                SDK_DeviceController_Open(remoteHandler, ref nHandleEx);

                //Načtení IP adresy, DNS, Gateway
                ST_HostNetworkParamList stNetworkParam = new ST_HostNetworkParamList();
                // The 2048-byte buffer must be at least the marshalled size of
                // ST_HostNetworkParamList.
                int mSize = 2048;
                byte[] bytes = new byte[mSize];
                int length = 0;


                //Mě zajímají data o IP adrese a pod.
                int iResult = SDK_DeviceController_GetConfig(nHandleEx, 1, 32504, bytes, mSize, ref length);
                // When the call fails, the struct keeps its default null list and the network
                // fields stay empty.
                if (iResult == 0)
                    stNetworkParam = OnPacket(bytes);

                var macAddr = IPAddress.Parse(foundeDeviceInfo.szDeviceIP);
                string deviceName = foundeDeviceInfo.szDeviceName;
                var deviceType = foundeDeviceInfo.szProductModel;


                // Only ':' separators are accepted here; a '-' separated MAC throws and the device
                // is dropped.
                var mac = (foundeDeviceInfo.szMACAddr.ToUpper().Split(':').Select(x => Convert.ToByte(x, 16))).ToArray();

                var gateway = "";
                var netmask = "";
                var dns = "";
                var deviceFw = foundeDeviceInfo.szSoftWareInfo;
                bool isDhcpEnabled = false;

                if (stNetworkParam.stHostNetworkParamList != null)
                {
                    // Only the first interface in the list is used.
                    gateway = stNetworkParam.stHostNetworkParamList[0].szGateway;
                    netmask = stNetworkParam.stHostNetworkParamList[0].szLocalSubnetMask;
                    dns = stNetworkParam.stHostNetworkParamList[0].szPrimaryDNSIp;

                    if (stNetworkParam.stHostNetworkParamList[0].bDHCP)
                    {
                        isDhcpEnabled = true;
                    }
                    else
                    {
                        isDhcpEnabled = false;
                    }
                }

                var foundDeviceInfo = new FoundedS8000Device(macAddr, mac, gateway, netmask, deviceType, deviceName, deviceFw, string.Empty, (uint)foundeDeviceInfo.nDevicePort, QuasarenDeviceType.Rms, foundeDeviceInfo.szDeviceId, isDhcpEnabled, dns);
                this.FoundDevice?.Invoke(foundDeviceInfo);

                return 1;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Získání dat o nalezeném zařízení.
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        private ST_HostNetworkParamList OnPacket(byte[] packet)
        {
            GCHandle gCHandle = GCHandle.Alloc(packet, GCHandleType.Pinned);
            // The buffer is pinned while the structure is copied out of it, then released.
            var st = (ST_HostNetworkParamList)System.Runtime.InteropServices.Marshal.PtrToStructure(gCHandle.AddrOfPinnedObject(), typeof(ST_HostNetworkParamList));
            gCHandle.Free();
            return st;
        }

        /// <summary>
        /// Zastavení provádění hledače.
        /// </summary>
        public void Stop()
        {
            lock (syncStart)
            {
                // A zero handle means discovery was never created or was already stopped; zeroing
                // it makes a second Stop a no-op.
                if (searchHandler != 0)
                    CMS_DeviceDiscovery_Stop(searchHandler);

                //Vlákno neběží
                searchHandler = 0;
                isRunning = false;
            }
        }

        #endregion

        #region Auxilliar methods

        /// <summary>
        /// Nastavení přihlašovacích údajů do zařízení.
        /// </summary>
        /// <param name="login"></param>
        /// <param name="password"></param>
        public void SetCredentials(string login, string password)
        {
            Login = login;
            Password = password;
        }

        #endregion
    }
}
