/*
 * Discovers devices on the network by running several protocol-specific searchers, chosen by
 * application mode, and merges their reports into one list of DeviceFound objects. Open builds the
 * searchers and wires each one's FoundDevice event to two handlers: OnNewDevice adds devices not
 * seen before, and DeviceUpdateInfo refines and classifies devices already in the list. Start runs
 * Scan on a background thread, which keeps restarting the searchers until stopScan is set by a
 * timeout, Cancel or Clear, and then raises SearchFinished. The device list is shared between
 * searcher callbacks and GUI callers and is guarded by locking on it. firedEvent decides whether a
 * notification goes out as NewDevice or as UpdateDevice.
 */
using System;
using System.Collections.Generic;
using DeviceSearcher.Enums;
using DeviceSearcher.Interfaces;
using DeviceSearcher.DeviceSearchers;
using System.Threading;
using Quasaren.Vss.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Base.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Config.Config_GUI.Engine;
using System.Net;
using System.Linq;
using System.Threading.Tasks;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Config.Config_GUI
{
    using Root = global::Quasaren.Common.Root;
    public class DeviceSearchEngine
    {
        /// <summary>
        /// Set when a scan starts and again each time NewDevice is raised; Scan ends the search
        /// once this moment is old enough.
        /// </summary>
        private DateTime timeDeviceResponse;

        public event DeviceSearchEventHandler NewDevice;
        public event DeviceSearchEventHandler UpdateDevice;
        public event EventHandler SearchFinished;

        Quasaren.Common.Enums.ApplicationMode searchMode = Quasaren.Common.Enums.ApplicationMode.ConfigApp;

        private List<IDevSearcher> searcherList = null;
        private Thread thScanning = null;
        private List<DeviceFound> devices = new List<DeviceFound>();

        /// <summary>
        /// Devices that have already raised NewDevice; later notifications for them raise
        /// UpdateDevice instead. Clear empties it and Scan does not, so a device announced in an
        /// earlier scan is reported through UpdateDevice in the next one.
        /// </summary>
        private List<DeviceFound> firedEvent = new List<DeviceFound>();
        /// <summary>
        /// True while idle. Start sets it to false, the Scan loop runs while it stays false, and a
        /// timeout, Cancel, Clear or OnSearchFinished sets it back to true.
        /// </summary>
        private bool stopScan = true;

        /// <summary>
        /// Takes the search mode from Root.ModeRun, which decides the searcher set built in
        /// InitDeviceSearcher.
        /// </summary>
        public DeviceSearchEngine(): this(Root.ModeRun)
        {
            
        }

        public DeviceSearchEngine(Quasaren.Common.Enums.ApplicationMode mode)
        {
            searchMode = mode;
        }

        public void Open()
        {
            // Does nothing while searchers exist; after Close empties the list, the next Open
            // builds a fresh set.
            if (searcherList?.Count > 0)
                return;

            InitDeviceSearcher();
        }

        public void Close()
        {
            // Stops every searcher, disposes those that implement IDisposable and empties the
            // list, so ScanItemsCount becomes 0 until Open runs again.
            searcherList?.ForEach(x =>
            {
                x.FoundDevice -= (SearcherDevices.Interfaces.IFoundedNetworkDevice device) => OnNewDevice(device);
                x.Stop();
                (x as IDisposable)?.Dispose();
            });
            searcherList?.Clear();
        }

        void InitDeviceSearcher()
        {
            // ConfigApp and CentralArchiver share one set. Builder uses Builder-type searchers and
            // has no Series 8000 searchers. IPCam adds a ControllerSearcher on the broadcast
            // address. Every other mode gets the IPCam set without the controller searcher.
            switch (searchMode)
            {
                case Quasaren.Common.Enums.ApplicationMode.CentralArchiver:
                case Quasaren.Common.Enums.ApplicationMode.ConfigApp:
                    searcherList = new List<IDevSearcher>()
                                            {
                                                new Series4000Searcher(SearcherType.Config),
                                                new Series8000Searcher("234.5.6.7", 31001, 1),
                                                new Series8000SearcherV2(),
                                                new Series6000Searcher(SearcherType.Config),
                                                new OnvifSearcher(SearcherType.Config, false)
                                            };
                    break;
                case Quasaren.Common.Enums.ApplicationMode.Builder:
                    searcherList = new List<IDevSearcher>()
                                            {
                                                new Series4000Searcher(SearcherType.Builder),
                                                new Series6000Searcher(SearcherType.Builder),
                                                new OnvifSearcher(SearcherType.Builder, true)
                                            };
                    break;
                case Quasaren.Common.Enums.ApplicationMode.IPCam:
                    searcherList = new List<IDevSearcher>()
                                            {
                                                new Series4000Searcher(SearcherType.Config),
                                                new Series6000Searcher(SearcherType.Config),
                                                new Series8000Searcher("234.5.6.7", 31001, 1),
                                                new Series8000SearcherV2(),
                                                new OnvifSearcher(SearcherType.Config, true),
                                                new ControllerSearcher(IPAddress.Broadcast, 5050, 1000)
                                            };
                    break;
                default:
                    searcherList = new List<IDevSearcher>()
                                            {
                                                new Series4000Searcher(SearcherType.Config),
                                                new Series6000Searcher(SearcherType.Config),
                                                new Series8000Searcher("234.5.6.7", 31001, 1),
                                                new Series8000SearcherV2(),
                                                new OnvifSearcher(SearcherType.Config, true)
                                            };
                    break;
            }
            
            // Each searcher gets two handlers. When they run in subscription order, OnNewDevice
            // first inserts an unseen device in the DetectingNow state, and DeviceUpdateInfo then
            // finds that same object as known and moves it on to a Ready state.
            foreach (var searcher in searcherList)
            {
                searcher.FoundDevice += (SearcherDevices.Interfaces.IFoundedNetworkDevice device) => OnNewDevice(device);
                searcher.FoundDevice += (SearcherDevices.Interfaces.IFoundedNetworkDevice device) => DeviceUpdateInfo(device);
            }
        }

        /// <summary>
        /// Needs Open to have run, because it walks searcherList directly. Empty arguments are
        /// replaced by built-in defaults, and the pair goes to every searcher that implements
        /// ICredentialsSearcher.
        /// </summary>
        public void UpdateOnvifSearch(string userName, string userPassword)
        {
            userName = string.IsNullOrEmpty(userName) ? "root" : userName;
            userPassword = string.IsNullOrEmpty(userPassword) ? "pass" : userPassword;
            foreach (IDevSearcher searcher in searcherList)
            {
                ICredentialsSearcher onvifSearcher = searcher as ICredentialsSearcher;

                if (onvifSearcher != null)
                    onvifSearcher.SetCredentials(userName, userPassword);
            }
        }

        /// <summary>
        /// Returns the live list itself, and the lock covers only the return. Callers that search
        /// or change the list lock Devices themselves, as the methods below do. Monitor locks are
        /// re-entrant, so these nested locks do not block each other.
        /// </summary>
        public List<DeviceFound> Devices
        {
            get
            {
                lock (devices)
                {
                    return devices;
                }
            }
        }

        /// <summary>
        /// Called with Devices locked. A device without a name gets its model as the name. A device
        /// not yet in firedEvent raises NewDevice only if it passes the support filters; a rejected
        /// device is not recorded, so it is filtered again on every report.
        /// </summary>
        private void NotifyDeviceFound(DeviceFound exist)
        {
            if (string.IsNullOrEmpty(exist.Name))
                exist.Name = exist.Model;

            if (!firedEvent.Contains(exist))
            {
                //
                // Проверка на поддержку обнаруженного устройства
                //
                if (!DeviceTypeSupported.Supported[exist.DevType])
                    return;

                // Outside test mode, CentralArchiver devices are announced only in Builder mode.
                if (!Quasaren.Common.Static.Version.TestMode)
                    if ((searchMode != ApplicationMode.Builder) && (exist.DevType == DeviceType.CentralArchiver))
                        return;
                
                firedEvent.Add(exist);
                OnNewDevice(new DeviceSearchEventArgs(exist));
            }
            else
                OnUpdateDevice(new DeviceSearchEventArgs(exist));
        }

        /// <summary>
        /// Searcher callback for any report. The report is converted, and nothing happens if
        /// GetKnownDevice matches it by MAC or address. Otherwise the device is appended, marked
        /// DetectingNow and passed to NotifyDeviceFound. Exceptions are caught and discarded, so a
        /// report that fails conversion is simply dropped.
        /// </summary>
        private void OnNewDevice(SearcherDevices.Interfaces.IFoundedNetworkDevice device)
        {
            lock (Devices)
            {
                try
                {
                    var converted = FoundedDeviceConverter.ConvertToQuasarenVssObjects(device);

                    DeviceFound known = GetKnownDevice(converted); 

                    if (known != null)
                        return;

                    Devices.Add(converted);
                    converted.State = DetectigState.DetectingNow;
                    NotifyDeviceFound(converted);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Searcher callback that reconverts a report and, only for a device already in the list,
        /// merges new data and moves its state on. Example: a known device in DetectingNow is
        /// reported as NvrRs. Its fields are copied, the state becomes Ready and, if IsDeviceAdded
        /// finds a configured device with the same address and type, it becomes
        /// Ready_DeviceWasAdded. NotifyDeviceFound then raises UpdateDevice.
        /// </summary>
        private void DeviceUpdateInfo(SearcherDevices.Interfaces.IFoundedNetworkDevice device)
        {
            lock (Devices)
            {
                try
                {
                    var converted = FoundedDeviceConverter.ConvertToQuasarenVssObjects(device);

                    DeviceFound known = GetKnownDevice(converted);
                    if (known != null)
                    {
                        // A device that is already Ready and reports the same type again needs no
                        // further work.
                        if ((known.State == DetectigState.Ready) && (known.DevType == converted.DevType)) 
                            return;

                        // Non-ONVIF reports overwrite the known identity fields and restart
                        // detection. ONVIF-typed reports leave them untouched and only refresh the
                        // state and Address below.
                        if (converted.DevType != DeviceType.OnvifDevice)
                        {
                            // Skips a report whose WHATCAM marker is 'O' but whose type is no
                            // longer OnvifDevice when the known entry is still Unknow.
                            if ((converted.WHATCAM == 'O') && (known.DevType == DeviceType.Unknow))
                                return;

                            known.Channels = converted.Channels;
                            known.DevType = converted.DevType;
                            known.Name = converted.Name;
                            known.IsActivated = converted.IsActivated;
                            if (!String.IsNullOrEmpty(converted.IP_address_string))
                                known.IP_address_string = converted.IP_address_string;
                            if (!String.IsNullOrEmpty(converted.FirmwareVersion))
                                known.FirmwareVersion = converted.FirmwareVersion;

                            // The model is replaced by the reported name only when
                            // DeviceModelParser recognises that name as a model.
                            DeviceModel model = DeviceModelParser.IdentifyModelByName(converted.Name);
                            if (model != DeviceModel.Unknown)
                                known.Model = converted.Name;
                            known.State = DetectigState.DetectingNow;
                        }

                        // Any state other than Non_Detected or Ready_DeviceWasAdded becomes Ready,
                        // so DetectingNow turns into Ready here.
                        if (known.State != DetectigState.Non_Detected)
                            if (known.State != DetectigState.Ready_DeviceWasAdded)
                                known.State = DetectigState.Ready;

                        // Ready is then refined by type: NotId becomes Non_Detected, Unknow
                        // becomes Ready_Unknown, and any other type becomes Ready_DeviceWasAdded
                        // if it is already configured.
                        if (known.State == DetectigState.Ready)
                        {
                            if (known.DevType == DeviceType.NotId)
                                known.State = DetectigState.Non_Detected;
                            else if (known.DevType == DeviceType.Unknow)
                                known.State = DetectigState.Ready_Unknown;
                            else
                            {
                                if (IsDeviceAdded(known))
                                    known.State = DetectigState.Ready_DeviceWasAdded;
                            }
                        }
                            
                            
                        // Non_Detected devices stay in the list but raise no event.
                        if (known.State != DetectigState.Non_Detected)
                        {
                            known.Address = converted.Address;
                            NotifyDeviceFound(known);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Matches by MAC when the new device has one, otherwise by Equals on Address, and returns
        /// the first match or null. ONVIF CentralArchiver results have an empty MAC, so they are
        /// always matched by address.
        /// </summary>
        private DeviceFound GetKnownDevice(DeviceFound newDevice)
        {
            DeviceFound result;
            lock (Devices)
            {
                if (!String.IsNullOrEmpty(newDevice.MacAddress))
                {
                    List<DeviceFound> lst = Devices.Where<DeviceFound>(x => newDevice.MacAddress == x.MacAddress).ToList();
                    result = lst.FirstOrDefault();
                }
                else
                {
                    List<DeviceFound> lst = Devices.Where<DeviceFound>(x => Equals(newDevice.Address, x.Address)).ToList();
                    result = lst.FirstOrDefault();
                }
            }
            return result;
        }

        /// <summary>
        /// In IPCam mode this always returns false. Otherwise it checks the configured devices in
        /// BaseQuasarenRoot for an IP device with the same numeric address and the same device
        /// type.
        /// </summary>
        private bool IsDeviceAdded(DeviceFound dev)
        {
            if ((searchMode == Quasaren.Common.Enums.ApplicationMode.IPCam))
            {
                return false;
            }
            else
            {
                for (int i = 0; i < BaseQuasarenRoot.Devices.Devices.Count; i++)
                    if (BaseQuasarenRoot.Devices.Devices[i] is IDeviceIP)
                    {
                        IDeviceIP devIP = (IDeviceIP)BaseQuasarenRoot.Devices.Devices[i];
                        if ((devIP.Address.ToLong() == dev.Address.Address) && (devIP.Type == dev.DevType))
                            return true;
                    }
                return false;
            }
        }

        #region Scanning
        /// <summary>
        /// Reset to 0 by Scan. Progress, CurrentSearch and CurrentProcessName all index
        /// searcherList with it.
        /// </summary>
        private int ScanIdx
        {
            get;
            set;
        }

        public int ScanItemsCount
        {
            get
            {
                return searcherList.Count;
            }
        }

        /// <summary>
        /// Returns 0 when not scanning or on any exception. Otherwise it gives each searcher an
        /// equal share of 100, plus a partial share for the current one. Example: 5 searchers give
        /// a share of 20; with idx 2 and 3 found devices, log base 20 of 4 is about 0.46, so the
        /// partial share is 9 and the result is 40 + 9 = 49.
        /// </summary>
        public int Progress
        {
            get
            {
                try
                {
                    if (!stopScan)
                    {
                        int idx = ScanIdx;
                        int maxTeg = (int)(100.0 * (1.0 / searcherList.Count));
                        IDevSearcher search = searcherList[idx];
                        int tegProgress = 0;
                        if (search.FoundDevices.Count > 0)
                        {
                            // The logarithm reaches 1 at 19 found devices (log base 20 of 20). The
                            // partial share therefore grows up to 18 devices and falls back to 0
                            // from 19 on.
                            double progress = Math.Log(search.FoundDevices.Count + 1, 20);
                            if (progress < 1)
                                tegProgress = (int)(progress * maxTeg);
                        }
                        tegProgress= (int)(100.0 * (idx / (double)searcherList.Count)) + tegProgress;
                        return tegProgress;
                    }
                }
                catch (Exception)
                {
                }
                return 0;
            }
        }


        public IDevSearcher CurrentSearch
        {
            get
            {
                return searcherList[ScanIdx];
            }
        }

        /// <summary>
        /// Thread body started by Start. It clears the device list but not firedEvent, starts all
        /// searchers and then loops until stopScan is set.
        /// </summary>
        public void Scan()
        {
            ScanIdx = 0;
            Devices.Clear();
            Finished = false;
            try
            {
                timeDeviceResponse = System.DateTime.Now;
                foreach (var search in searcherList)
                {
                    search.Start();
                }

                DateTime startTime = DateTime.Now;
                // Each pass stops and restarts every searcher, then waits 100 ms before checking
                // the two timeouts.
                while (!stopScan)
                {
                    try
                    {
                        foreach (var search in searcherList)
                        {
                            search.Stop();
                            search.Start();
                        } 
                        Thread.Sleep(100);
                        // Ends the search when Time.IsTimeout reports 10 elapsed since the last
                        // NewDevice, or 20 since the loop began.
                        if (Time.IsTimeout(10, timeDeviceResponse) || Time.IsTimeout(20, startTime))
                            stopScan = true;
                    }
                    catch
                    {
                        // Any failure while restarting is swallowed, and the loop waits 500 ms
                        // before the next pass.
                        Thread.Sleep(500);
                    }
                }
                
                // The final stops run on the thread pool without waiting, so Scan reaches
                // OnSearchFinished straight away.
                foreach (var search in searcherList)
                    Task.Run(() => search.Stop());
            }
            catch (Exception ex)
            {
                Root.LogException("DeviceSearchEngine.Scan: " + ex);
            }
            // Reached both after a normal end and after a logged exception, so SearchFinished is
            // raised once per Scan call.
            OnSearchFinished();
        }

        public bool Finished { get; set; }

        /// <summary>
        /// Sets stopScan and Finished before raising SearchFinished, so handlers see Scanning as
        /// false. An exception from a handler is logged, not rethrown.
        /// </summary>
        void OnSearchFinished()
        {
            try {
                stopScan = true;
                Finished = true;
                if (SearchFinished != null)
                    SearchFinished(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Root.LogException("OnSearchFinished: " + ex);
            }
        }

        /// <summary>
        /// Empties both lists and marks the engine as stopped; a running Scan loop exits at its
        /// next check.
        /// </summary>
        public void Clear()
        {
            Devices.Clear();
            firedEvent.Clear();
            stopScan = true;
            Finished = true;
        }

        public bool Scanning
        {
            get
            {
                if (!stopScan)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Shows the IP address of the first device found by the current searcher, or an empty
        /// string if there is none or the index is past the end.
        /// </summary>
        public string CurrentProcessName
        {
            get
            {
                if (ScanIdx < searcherList.Count)
                    return searcherList[ScanIdx].FoundDevices.FirstOrDefault()?.IPAddress?.ToString() ?? string.Empty;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Looks the device up by its textual IP and, if found, creates a device object through
        /// DeviceFactory with connect set to true; it returns null when there is no match.
        /// </summary>
        public IDeviceIP AddDevByIP(string ip)
        {
            if (Devices != null)
            {
                DeviceFound d = GetDevByIP(ip);
                if (d != null)
                    return CreateDevice(d, true);
            }

            return null;
        }

        public DeviceFound GetDevByIP(string ip)
        {
            DeviceFound fd = null;
            if (Devices != null)
            {
                lock (Devices)
                {
                    // Compares against Address.ToString(), so ip must use the same text form as
                    // the stored address.
                    fd = Devices.Where<DeviceFound>(d => d.Address.ToString() == ip).FirstOrDefault();
                }
            }
            return fd;
        }

        public DeviceFound GetDevByMac(string mac)
        {
            DeviceFound fd = null;
            if (Devices != null)
            {
                lock (Devices)
                {
                    // Exact, case-sensitive string match; converted MACs are upper-case and
                    // separated by dashes.
                    fd = Devices.Where<DeviceFound>(d => d.MacAddress == mac).FirstOrDefault();
                }
            }
            return fd;
        }

        public IDeviceIP CreateDevice(DeviceFound foundDev, bool connect)
        {
           return DeviceFactory.CreateDevice(foundDev, connect);
        }

        /// <summary>
        /// Each announced device resets timeDeviceResponse and so extends the idle timeout of Scan.
        /// OnUpdateDevice does not do this.
        /// </summary>
        protected void OnNewDevice(DeviceSearchEventArgs e)
        {
            timeDeviceResponse = System.DateTime.Now;
            if (NewDevice != null)
                NewDevice(this, e);
        }

        protected void OnUpdateDevice(DeviceSearchEventArgs e)
        {
            if (UpdateDevice != null)
                UpdateDevice(this, e);
        }

        public void Start()
        {
            // Locking on this makes Start and Cancel run one at a time, so two scan threads are
            // not created concurrently.
            lock (this)
            {
                // A thread is started only when none is recorded or the recorded one has finished.
                if (thScanning == null || !thScanning.IsAlive)
                {
                    stopScan = false;

                    thScanning = new Thread(new ThreadStart(Scan));
                    thScanning.IsBackground = true;
                    stopScan = false;
                    thScanning.Start();
                }
            }
        }

        /// <summary>
        /// Sets stopScan, waits up to 2000 ms for the scan thread, interrupts it if it is still
        /// alive, forgets it and stops every searcher directly.
        /// </summary>
        public void Cancel()
        {
            lock (this)
            {
                stopScan = true;
                if (thScanning != null)
                    if (!thScanning.Join(2000))
                        thScanning.Interrupt();
                thScanning = null;
                foreach (var search in searcherList)
                {
                    search.Stop();
                }
            }
        }

        #endregion Scanning

        /// <summary>
        /// Создает именно ту реализацию интерфейса поиска, которая подходит для запускаемой операционной системы
        /// </summary>
        /// <returns>Поисковик Tv устройств</returns>
        private IDeviceSearch CreateValidTvSearch()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the choice follows
            // the bitness of the running process.
            if (IntPtr.Size == 8)
                return new Quasaren.Devices.TV._TvSearch();
            else
                return new Quasaren.Devices.TV._TvSearchx86();
        }
    }
}
