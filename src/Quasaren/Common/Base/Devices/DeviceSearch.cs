/*
 * Base machinery for finding devices on the network. DeviceSearch fills a shared table that maps
 * search states to display texts, counts found and scanned devices through its protected event
 * raisers, and judges a search finished from those counts and the time of the last event. It can
 * also read a MAC address from the system arp tool. DeviceFound holds what a search learns about
 * one device, normalizing MAC strings and making addresses sortable through IPAddressComparer.
 * DeviceSearchEventArgs carries one DeviceFound to DeviceFound and DeviceUpdateInfo handlers.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;


using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Common.Base.Devices
{
    public abstract class DeviceSearch : IDeviceSearch, IDisposable
    {
        //==StaticTexts
        protected String text_DetectigStateDetected = StaticTexts.text_SearchFound;
        protected String text_DetectigStateFailed = StaticTexts.text_SearchFailed;
        protected String text_DetectigStateAddressToCheck = StaticTexts.text_SearchWaiting;
        protected String text_DetectigStateConnecting = StaticTexts.text_SearchConnecting;
        protected String text_DetectigStateSuccess = StaticTexts.text_SearchReady;
        protected String text_DetectigStateExist = StaticTexts.text_SearchAdd;
        protected String text_DetectigStateUnsupported = StaticTexts.text_SearchUnsupported;

        /// <summary>
        /// Time of the last Start or raised event; IsReady measures its quiet periods from here.
        /// </summary>
        private DateTime timeUpdate;

        
        /// <summary>
        /// Static, so shared by every search. A value of -1 makes DeviceSearchUDP send from all
        /// local IPv4 addresses; any other value makes it send only from Ip_adapter.
        /// </summary>
        static public int adapter = -1;
        static public string Ip_adapter = "0.0.0.0";

        public abstract string DeviceSeriesInfo { get; }


        /// <summary>
        /// The table is filled by the first constructor run in the process, and later instances
        /// leave it alone. The texts are the StaticTexts values at that moment, because a derived
        /// constructor body runs only after this one.
        /// </summary>
        protected static bool bInitialized = false;
        protected static IDictionary<DetectigState, string> detectigStateTranslations = new Dictionary<DetectigState, string>();
        public static IDictionary<DetectigState, string> DetectigStateTranslations { get { return detectigStateTranslations; } }

        public DeviceSearch()
        {
            if (!bInitialized)
            {
                bInitialized = true;

                detectigStateTranslations[DetectigState.Failed] = text_DetectigStateFailed;
                detectigStateTranslations[DetectigState.Success] = text_DetectigStateSuccess;
                detectigStateTranslations[DetectigState.Detected] = text_DetectigStateDetected;
                detectigStateTranslations[DetectigState.Connecting] = text_DetectigStateConnecting;
                detectigStateTranslations[DetectigState.AddressToCheck] = text_DetectigStateAddressToCheck;
                detectigStateTranslations[DetectigState.Exist] = text_DetectigStateExist;
                detectigStateTranslations[DetectigState.Unsupported] = text_DetectigStateUnsupported;
            }
        }

        /// <summary>
        /// Runs arp -a for the address and reads its whole output, then splits it on '-'. With at
        /// least nine pieces, the result is built from the last two characters of the fourth piece,
        /// the fifth to eighth pieces whole, and the first two characters of the ninth piece, then
        /// upper-cased. With fewer pieces, the zero-filled default is returned unchanged.
        /// </summary>
        public static string GetMacAddress(string ipAddress)
        {
            string macAddress = "00-00-00-00-00-00";
            Process pProcess = new Process();

            pProcess.StartInfo.FileName = "arp";

            // The address is passed quoted as a single argument, and null becomes an empty
            // argument (.NET Framework has no ArgumentList).
            pProcess.StartInfo.Arguments = "-a \"" + (ipAddress ?? "") + "\"";
            pProcess.StartInfo.UseShellExecute = false;
            pProcess.StartInfo.RedirectStandardOutput = true;
            pProcess.StartInfo.CreateNoWindow = true;
            pProcess.Start();

            string cmdOutput = pProcess.StandardOutput.ReadToEnd();
            string[] str = cmdOutput.Split('-');

            if (str.Length >= 9)
            {
                macAddress = str[3].Substring(Math.Max(0, str[3].Length - 2)) + "-" + str[4] + "-" + str[5] + "-" + str[6] + "-" + str[7] + "-" + str[8].Substring(0, 2);

                return macAddress.ToUpper();
            }
            else
            {
                return macAddress;
            }
            
            
        }

        /// <summary>
        /// Zeroes both counters and restarts the quiet-period clock, so IsReady judges only the new
        /// search. The base version always returns true.
        /// </summary>
        public virtual bool Start()
        {
            timeUpdate = DateTime.Now;
            cntSuccess = 0;
            cntDevs = 0;
            return true;
        }

        public virtual void Stop()
        {
        }

        public virtual void Refresh()
        {
        }

        public virtual event DeviceSearchEventHandler DeviceFound;

        public virtual event DeviceSearchEventHandler DeviceUpdateInfo;

        /// <summary>
        /// Bumps FoundCount and restarts the clock before handlers run, so a handler reading the
        /// counts already sees this device included.
        /// </summary>
        protected void OnDeviceFound(DeviceSearchEventArgs e)
        {
            timeUpdate = DateTime.Now;
            FoundCount++;
            if (DeviceFound != null)
                DeviceFound(this, e);
        }

        /// <summary>
        /// Bumps ScanedCount and restarts the clock; IsReady compares this count with FoundCount.
        /// </summary>
        protected void OnDeviceUpdateInfo(DeviceSearchEventArgs e)
        {
            timeUpdate = DateTime.Now;
            ScanedCount++;
            if (DeviceUpdateInfo != null)
                DeviceUpdateInfo(this, e);
        }

        /// <summary>
        /// cntDevs backs FoundCount and cntSuccess backs ScanedCount; Start zeroes both.
        /// </summary>
        int cntDevs = 0;
        public virtual int FoundCount
        {
            get
            {
                return cntDevs;
            }
            set
            {
                cntDevs = value;
            }
        }

        int cntSuccess = 0;
        public virtual int ScanedCount
        {
            get
            {
                return cntSuccess;
            }
            set
            {
                cntSuccess = value;
            }
        }

        /// <summary>
        /// Returns true once two seconds pass with no event, provided at least one device was found
        /// and every found device has had an info update. Otherwise it returns true only after five
        /// quiet seconds, and false before that. For example, three found and three updated with
        /// the last event at time t gives true from t+2 s, while three found and two updated waits
        /// until t+5 s. A search that finds nothing becomes ready five seconds after Start.
        /// </summary>
        public virtual bool IsReady
        {
            get
            {
                if(timeUpdate.AddSeconds(2)  < DateTime.Now && FoundCount > 0)
                {
                    if(FoundCount == ScanedCount)
                        return true;
                }
                

                if (timeUpdate.AddSeconds(5) < DateTime.Now)
                    return true;
                else if (FoundCount == 0)
                    return false;
                else                    
                    return false;
            }
        }

        private bool disposed = false;
        /// <summary>
        /// SuppressFinalize after a full dispose stops the finalizer from running disposal a second
        /// time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The flag makes repeated calls harmless. The base releases nothing; derived classes
        /// override this to free their own resources, and the finalizer calls it with false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }
        }
        ~DeviceSearch()
        {
            Dispose(false);
        }
    }// clasa abstracta DeviceSearch


    public class IPAddressComparer : IPAddress, IComparable
    {
        /// <summary>
        /// Builds from the numeric Address value, which IPAddress supports only for IPv4.
        /// </summary>
        public IPAddressComparer(IPAddress address) : base(address.Address)
        {
        }

        public IPAddressComparer(byte[] address) : base(address)
        {
        }

        public int CompareTo(object obj)
        {
            IPAddress addr1 = this;
            IPAddress addr2 = obj as IPAddress;

            int val1 = 0;

            byte[] add1 = addr1.GetAddressBytes();
            byte[] add2 = addr2.GetAddressBytes();

            for (int i = 0; i < add1.Length && i < add2.Length; i++)
            {
                val1 = add1[i].CompareTo(add2[i]);
                if (val1 != 0)
                {
                    break;
                }
            }
            return val1;
        }

    }

    /// <summary>
    /// Holder for one search result; most properties store what they are given, and MacAddress and
    /// WWW_Port are the ones that transform their values.
    /// </summary>
    public class DeviceFound
    {
        private string serial;
        private string macaddress;
        private IPAddress address;
        private string name;
        private int channels;
        private DeviceType devType;
        private string firmwareVersion;
        private string hardwareVersion;
        private DetectigState state;
        private int port;
        private string dhcp;
        private char whatcam;
        private bool check;
        private string model;
        private string proj;
        private string ip_string;
        private string mask;        


        public DeviceFound()
        {
        }

        /// <summary>
        /// Also wraps the address in an IPAddressComparer so results can be sorted; the
        /// parameterless constructor leaves both null.
        /// </summary>
        public DeviceFound(IPAddress address)
        {
            this.address = address;
            IP_comparer = new IPAddressComparer(address);
        }

       

        public string User { get; set; }

        public string Password { get; set; }

        string dyna_original_name;
        public string Dyna_original_name
        {
            get { return dyna_original_name; }
            set { dyna_original_name = value; }
        }

        IPAddressComparer ip_comparer;
        public IPAddressComparer IP_comparer
        {
            get { return ip_comparer; }
            set { ip_comparer = value; }
        }

        byte[] searchPacket;
        public byte[] SearchPacket
        {
            get { return searchPacket; }
            set { searchPacket = value; }
        }

        string gate;
        public string Gate
        {
            get { return gate; }
            set { gate = value; }
        }

        public bool IsPtz { get; set; }

        string dns;
        public string Dns
        {
            get { return dns; }
            set { dns = value; }
        }

        string quasaren_www_port;
        public string QUASAREN_WWW_Port
        {
            get
            {
                return quasaren_www_port;
            }
            set
            {
                quasaren_www_port = value;
            }
        }

        /// <summary>
        /// Falls back to 80 when QUASAREN_WWW_Port is null or not an integer. For example, "8080" gives
        /// 8080 and "" gives 80.
        /// </summary>
        public int WWW_Port
        {
            get
            {
                int v;
                if (int.TryParse(QUASAREN_WWW_Port, out v))
                    return v;
                else
                    return 80;
            }
        }

        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        ulong devULL;
        public ulong DevULL { get => devULL; set => devULL = value; }

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        public string Proj
        {
            get { return proj; }
            set { proj = value; }
        }

        public bool Selected
        {
            get { return check; }
            set { check = value; }
        }

        public string MacAddress
        {
            get { return macaddress; }
            // Null or empty input is ignored and the previous value kept. Any other input is
            // normalized, and input that fails validation stores null.
            set
            {
                if (!string.IsNullOrEmpty(value))
                    macaddress = UnifyMacString(value);
            }
        }

        /// <summary>
        /// DHCP and Dhcp read and write the same field.
        /// </summary>
        public string DHCP
        {
            get { return dhcp; }
            set { dhcp = value; }
        }

        public char WHATCAM
        {
            get { return whatcam; }
            set { whatcam = value; }
        }

        public string IP_address_string
        {
            get { return ip_string; }
            set { ip_string = value; }
        }

        public DetectigState State
        {
            get { return state; }
            set { state = value; }
        }

        public IPAddress Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        public DeviceType DevType
        {
            get { return devType; }
            set
            {
                if (devType != value)
                {
                    devType = value;
                }
            }
        }

        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public string HardwareVersion
        {
            get { return hardwareVersion; }
            set { hardwareVersion = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public string Dhcp
        {
            get { return dhcp; }
            set { dhcp = value; }
        }

        public string DeviceId { get; set; }
        public string SlaveAddress { get; set; }
        public bool? IsActivated { get; set; }

        public override string ToString()
        {
            return $"{Name}, IP={Address}, {State}, {MacAddress}";
        }

        /// <summary>
        /// Appends the model in brackets unless it is empty or already part of the type name. For
        /// example, type name Cam with model X1 gives Cam [X1], while model Cam gives just Cam.
        /// </summary>
        public string GetFullModelName()
        {
            string typeName = DeviceTypeSupported.GetTypeDeviceName(DevType);
            if (!string.IsNullOrEmpty(Model) && !typeName.Contains(Model))
                return $"{typeName} [" + Model + "]";
            else
                return typeName;
        }

        /// <summary>
        /// Trims the string, turns colons into dashes and upper-cases it, then lets
        /// PhysicalAddress.Parse validate the result; a parse exception is swallowed and gives
        /// null. For example, " aa:bb:cc:dd:ee:ff " becomes AA-BB-CC-DD-EE-FF.
        /// </summary>
        private static string UnifyMacString(string mac)
        {
            try
            {
                if (mac != null)
                {
                    var newMac = mac.Trim();
                    newMac = newMac.Replace(':', '-').ToUpper();
                    if (System.Net.NetworkInformation.PhysicalAddress.Parse(newMac) != null)
                        return newMac;
                }
            }
            catch { }
            return null;
        }
    }//class DeviceFound

    public class DeviceSearchEventArgs
    {
        DeviceFound deviceInfo;

        public DeviceFound DeviceInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }

        public DeviceSearchEventArgs(DeviceFound deviceInfo)
        {
            this.deviceInfo = deviceInfo;
        }
    }
}
