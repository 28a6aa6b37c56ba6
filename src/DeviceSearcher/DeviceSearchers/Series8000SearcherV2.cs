using DeviceSearcher.Interfaces;
using DeviceSDKLibrary.Series8000;
using DeviceSDKLibrary.Series8000.Structures;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SearcherDevices;
using SearcherDevices.Enums;
using SearcherDevices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Security;
using static DeviceSDKLibrary.Series8000.Methods;

namespace DeviceSearcher.DeviceSearchers
{
    /// <summary>
    /// Hledač zařízení Series8000 verze 2, která po provedení vyhledání nalezených zařízení, nabízí jejich výsledek v JSON.
    /// </summary>
    public class Series8000SearcherV2 : IDevSearcher, ICredentialsSearcher
    {
        #region Constructor

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Series8000SearcherV2()
        {
            // Devices are reported through the FoundDevice event; this list is never filled here.
            FoundDevices = new List<IFoundedNetworkDevice>();

            // The disconnect delegate is kept in a field so it stays alive while native
            // connections use it.
            disconn_cb_func = new SDK_DISCONN_CB(this.DisconnectCallback);

            // The init result is stored but never checked.
            result = SDK_DeviceInit(null);

            Login = "root";
            Password = "pass";
        }

        #endregion

        #region Properties

        //-> Callbacks
        /// <summary>
        /// Výsledky vyhledání nalezených zařízení se mohou zobrazovat v jednotlivém protokolu.
        /// </summary>
        public event Action<IFoundedNetworkDevice> FoundDevice;

        /// <summary>
        /// Kolekce nalezených zařízení.
        /// </summary>
        public List<IFoundedNetworkDevice> FoundDevices { get; set; }

        /// <summary>
        /// Přihlašovací jméno k zařízení.
        /// </summary>
        public string Login { get; private set; }

        /// <summary>
        /// Přihlašovací heslo k zařízení.
        /// </summary>
        public string Password { get; private set; }

        //-> Metody pro práci s vyhledáváním.
        /// <summary>
        /// Callback pro zobrazování nalezených zařízení.
        /// </summary>
        private Methods.fDeviceCallback DeviceCallback { get; set; }

        /// <summary>
        /// Zpracování výsledků.
        /// </summary>
        private int result;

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
        /// Zpětné volání přerušení.
        /// </summary>
        private SDK_DISCONN_CB disconn_cb_func;

        /// <summary>
        /// Synchronizační objekt pro cross vlákno.
        /// </summary>
        private object sync = new object();

        #endregion

        #region Public methods

        /// <summary>
        /// Metoda pro spuštění hledání kamer, která se bude pokoušet získávat veškeré dostupné informace pomocí
        /// proprietární metody získání informací přes knihovnu libdevicecontrollersdk pro konkrétní vybrané zařízení.
        /// 
        /// Výstup je napojen na zpětnou Callback metodu, která je volána, když je nějakými zařízeními generován výstup.
        /// <returns></returns>
        /// </summary>
        public bool Start()
        {
            // The lock keeps two Start calls from running at once; ProcessResult runs while the
            // lock is held.
            lock (sync)
            {
                // A 64 KiB buffer is passed by reference to its first byte; an empty result leaves
                // byte 0 as 0.
                byte[] strXml = new byte[0x10000];
                result = SDK_GetDeviceList(ref strXml[0]);
                if (result != 0 || strXml[0] == 0)
                    return false;

                ProcessResult(strXml);

                return true;
            }
        }

        /// <summary>
        /// Zpracování výsledků po provedení SDK_GetDeviceList.
        /// </summary>
        /// <param name="param"></param>
        private void ProcessResult(byte[] param)
        {
            // The buffer is decoded whole, including the trailing zero bytes.
            string str = System.Text.Encoding.Default.GetString(param, 0, param.Length);
            DeviceCollection devs = JsonConvert.DeserializeObject<DeviceCollection>(str);
            uint devHandle = 0;

            foreach (Device dev in devs.Devices)
            {
                isRunning = true;

                FoundedS8000Device foundDeviceInfo = null;

                // Connects with the credentials from SetCredentials; a 0 handle falls back to
                // discovery data only.
                devHandle = SDK_DeviceConnect(dev.Addr, dev.Port, Login, Password, disconn_cb_func, IntPtr.Zero);
                if (devHandle != 0)
                {
                    byte[] replyBuffer = new byte[0x10000];
                    // The result code is not checked; devNet may be null, or its Data missing or
                    // empty, which leaves gateway and netmask empty below.
                    result = SDK_GetDeviceNetworkParameters(devHandle, ref replyBuffer[0]);
                    string networkJson = System.Text.Encoding.Default.GetString(replyBuffer, 0, replyBuffer.Length);
                    DeviceNetworkRequest devNet = JsonConvert.DeserializeObject<DeviceNetworkRequest>(networkJson, new JsonSerializerSettings()
                    {
                        ContractResolver = new CamelCasePropertyNamesContractResolver()
                    });

                    // Cleared first, so no text of a longer network reply is left after the general info.
                    Array.Clear(replyBuffer, 0, replyBuffer.Length);
                    result = SDK_GetDeviceGeneralInfo(devHandle, ref replyBuffer[0]);
                    // Skipping here closes the connection and reports nothing for this device.
                    if (result != 0)
                    {
                        SDK_DeviceCloseConnection(devHandle);
                        continue;
                    }
                    string generalInfoJson = System.Text.Encoding.Default.GetString(replyBuffer, 0, replyBuffer.Length);
                    DeviceGeneralInfo devInfo = JsonConvert.DeserializeObject<DeviceGeneralInfo>(generalInfoJson);

                    //Získej data k protokolu
                    var mac = (devInfo.MACAddr.Split(':').Select(x => Convert.ToByte(x, 16))).ToArray();
                    bool isDhcpEnabled = false;
                    var dns = "";

                    // The connection is closed only after both queries have completed.
                    SDK_DeviceCloseConnection(devHandle);

                    foundDeviceInfo = new FoundedS8000Device(
                        IPAddress.Parse(dev.Addr),
                        mac,
                        devNet?.Data?.FirstOrDefault()?.Gw ?? "",
                        devNet?.Data?.FirstOrDefault()?.Netmask ?? "",
                        devInfo.ProductModel,
                        devInfo.DeviceName,
                        devInfo.SoftWareInfo,
                        "1",
                        dev.Port,
                        QuasarenDeviceType.Rms,
                        devInfo.DeviceId,
                        isDhcpEnabled,
                        dns);
                }
                else
                {
                    // Defaults used when Dev_id is not 12 characters long: six zero MAC bytes and
                    // a placeholder id.
                    string deviceGuid = "000000";
                    var mac = new byte[6];
                    bool isDhcpEnabled = false;
                    string dns = string.Empty;
                    if (dev.Dev_id.Length == 12)
                    {
                        try
                        {
                            int j = 0;
                            // The id is the last 6 characters, for example "001122AABBCC" gives
                            // "AABBCC".
                            deviceGuid = dev.Dev_id.Substring(dev.Dev_id.Length / 2);

                            // Each pair of hex digits becomes one MAC byte; "001122AABBCC" gives
                            // 00 11 22 AA BB CC.
                            for (int i = 0; i < dev.Dev_id.Length; i += 2)
                            {
                                mac[j] = Convert.ToByte(dev.Dev_id[i].ToString() + dev.Dev_id[i + 1].ToString(), 16);
                                j++;
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }

                    foundDeviceInfo = new FoundedS8000Device(
                        IPAddress.Parse(dev.Addr),
                        mac,
                        "0.0.0.0",
                        "0.0.0.0",
                        "---",
                        "---",
                        dev.Fw,
                        "1",
                        dev.Port,
                        QuasarenDeviceType.Other,
                        deviceGuid,
                        isDhcpEnabled,
                        dns);
                }

                this.FoundDevice?.Invoke(foundDeviceInfo);

            }
        }

        /// <summary>
        /// Nastavení přihlášení do zařízení pro následné hledání s automatickou aktivací.
        /// </summary>
        /// <param name="login"></param>
        /// <param name="password"></param>
        public void SetCredentials(string login, string password)
        {
            Login = login;
            Password = password;
        }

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
                device.szUserID = Login;
                device.szPassword = Password;
                device.nDeviceType = foundeDeviceInfo.nDeviceType;

                //Metoda pro vzdálený přístup do daného zařízení;
                SDK_Login(ref remoteHandler, ref device, 5000);

                int nHandleEx = 0;

                //Získání dat
                SDK_DeviceController_Open(remoteHandler, ref nHandleEx);

                //Načtení IP adresy, DNS, Gateway
                ST_HostNetworkParamList stNetworkParam = new ST_HostNetworkParamList();
                int mSize = 2048;
                byte[] bytes = new byte[mSize];
                int length = 0;


                //Mě zajímají data o IP adrese a pod.
                int iResult = SDK_DeviceController_GetConfig(nHandleEx, 1, 32504, bytes, mSize, ref length);

                var macAddr = IPAddress.Parse(foundeDeviceInfo.szDeviceIP);
                string deviceName = foundeDeviceInfo.szDeviceName;
                var deviceType = foundeDeviceInfo.szProductModel;


                var mac = (foundeDeviceInfo.szMACAddr.ToUpper().Split(':').Select(x => Convert.ToByte(x, 16))).ToArray();

                var gateway = "";
                var netmask = "";
                var dns = "";
                var deviceFw = foundeDeviceInfo.szSoftWareInfo;
                bool isDhcpEnabled = false;

                if (stNetworkParam.stHostNetworkParamList != null)
                {
                    gateway = stNetworkParam.stHostNetworkParamList[0].szGateway;
                    netmask = stNetworkParam.stHostNetworkParamList[0].szLocalSubnetMask;
                    dns = stNetworkParam.stHostNetworkParamList[0].szPrimaryDNSIp;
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
        /// Zastavení provádění hledače.
        /// </summary>
        public void Stop()
        {
            // This block is empty, so Stop only clears the flag.
            if (isRunning)
            {

            }
            isRunning = false;
        }

        /// <summary>
        /// Zpětné volání při odpojení.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="p_obj"></param>
        public void DisconnectCallback(uint handle, nint p_obj)
        {
        }

        #endregion
    }

    #region Classes

    /// <summary>
    /// Shape of one entry in the JSON that SDK_GetDeviceList returns.
    /// </summary>
    class Device
    {
        public string Addr { get; set; }
        public ushort Port { get; set; }
        public int Type { get; set; }
        public string Fw { get; set; }
        public string Dev_id { get; set; }
    }

    class DeviceCollection
    {
        public List<Device> Devices { get; set; }
    }

    /// <summary>
    /// Shape of the network parameter reply; Data[0] is taken as the primary interface.
    /// </summary>
    class DeviceNetworkRequest
    {
        public List<DeviceNetworkParams> Data { get; set; }

        public DeviceNetworkRequest() { }
        public DeviceNetworkRequest(DeviceNetworkParams data)
        {
            Data = new List<DeviceNetworkParams>() { data };
        }
    }

    #endregion
}
