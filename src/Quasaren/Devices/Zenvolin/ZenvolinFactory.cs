/*
 * Defines the Zenvolin device models and an mDNS discovery service that finds and probes them.
 * Each abstract model's constructor sets the device type, name, digital I/O counts, stream mode
 * and per-camera stream links, and a concrete S-prefixed subclass makes it instantiable.
 * ZenvolinSearch opens JmDNS listeners and records each announced service whose name contains
 * "NVIP" in a table keyed by address, raising a found event for each new entry. A background
 * thread polls that table and hands each unchecked entry to the thread pool. There a
 * ZenvolinCreator probes the address, the device type is refined and an update event is raised.
 * Start must run first, because the polling thread only runs between Start and Stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Globalizator;
using Quasaren.Net.mDNS;

namespace Quasaren.Devices.Zenvolin
{
    #region IPC5000
    /// <summary>
    /// Single-channel model built on the Lite setup. Its constructor runs after the Lite
    /// constructor, so its type and name replace the VS1CHLite values, and its cameras come up with
    /// PTZ switched off.
    /// </summary>
    [Serializable]
    public abstract class ZenvolinIPC5000 : ZenvolinVS1CHLite
    {
        public ZenvolinIPC5000()
            : base()
        {
            base.Type = Common.Enums.DeviceType.IPC5000;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Common.Enums.DeviceType.IPC5000];
            CreateDIO(1, 1);
        }
        /// <summary>
        /// Takes the camera the base builds and turns PTZ off when the camera supports it. IPC5000
        /// cameras therefore start without PTZ even though the inherited IsOnBoardPTZ reports true.
        /// </summary>
        protected override ICamera CreateDefaultCamera()
        {
            ICamera camera = base.CreateDefaultCamera();
            if(camera is Quasaren.Common.Interfaces.PTZ.ICameraPTZ)
            {
                ((Quasaren.Common.Interfaces.PTZ.ICameraPTZ)camera).EnabledPtz = false;
            }
            return camera;
        }
    }
    /// <summary>
    /// Concrete form of the abstract IPC5000 model; it adds nothing of its own.
    /// </summary>
    [Serializable]
    public class SZenvolinIPC5000 : ZenvolinIPC5000
    {
        public SZenvolinIPC5000()
            : base()
        {
        }
    }
    #endregion

    #region ZenvolinSearch
    /// <summary>
    /// Finds devices through mDNS and probes each one. The devices table is shared by the mDNS
    /// callback, the polling thread and Refresh, and each of those paths takes the table's lock
    /// before touching it.
    /// </summary>
    public class ZenvolinSearch : DeviceSearch, IServiceListener
    {
        public static string text_FailedToInitMdns = "Searching failed in subnet";
        /// <summary>
        /// Limits how many probes run at once. The semaphore starts with this many free slots, so
        /// at most four DeviceUpdateInfoAsync calls can be inside CheckAddress at the same time.
        /// </summary>
        const int MAX_CHECK = 4;

        static ZenvolinSearch()
        {
            // Passes this type to the translator at type load, before any instance or static
            // member is used.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(ZenvolinSearch), "");
        }

        public ZenvolinSearch()
            : base()
        {
        }

        /// <summary>
        /// Starts true, so the polling loop cannot run until StartWorkThread clears it.
        /// StopWorkThread sets it again to end the loop.
        /// </summary>
        bool bStopCheck = true;
        /// <summary>
        /// Holds one JmDNS instance per bound local address. StartMdns replaces the list and
        /// CloseMdns empties it.
        /// </summary>
        List<JmDNS> mdns;
        /// <summary>
        /// Maps an address string to its ZenvolinDeviceFound entry. ServiceAdded uses it to ignore
        /// repeat announcements from an address that is already stored.
        /// </summary>
        private Hashtable devices = new Hashtable();

        /// <summary>
        /// Counts probes that reached a result. Refresh resets it to zero.
        /// </summary>
        private int cntScaned = 0;

        Semaphore semCreator = new Semaphore(MAX_CHECK, MAX_CHECK);



        class ZenvolinCreatorSem
        {
            public ZenvolinCreator zenvolin = new ZenvolinCreator();
            public bool isReady = true;
        }

        /// <summary>
        /// Every 200 ms, scans the table and queues one probe for each entry still in the Unknown
        /// state. An entry in any other state is passed over, so each stored entry is queued at
        /// most once. An exception pauses the loop for 500 ms instead of ending it.
        /// </summary>
        private void DoCheckDevice()
        {
            while (!bStopCheck)
            {
                try
                {
                    lock (devices)
                    {
                        foreach (ZenvolinDeviceFound dev in devices.Values)
                        {
                            if (dev == null || dev.State != Common.Base.Devices.DetectigState.Unknown)
                            {
                                continue;
                            }
                            for (int i =0; i < MAX_CHECK; i++)
                            {
                                // The state is changed while the table lock is still held. Without
                                // it, the next 200 ms scan would find the entry still Unknown and
                                // queue the same device again.
                                dev.State = Common.Base.Devices.DetectigState.Checking;
                                // The second slot of the array is null and DeviceUpdateInfoAsync
                                // does not read it.
                                ThreadPool.QueueUserWorkItem(DeviceUpdateInfoAsync, new object[] { dev, null });
                                break;
                            }
                        }
                    }
                    Thread.Sleep(200);
                }
                catch (Exception)
                {
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread for one entry. It waits for a semaphore slot and probes the
        /// address with a fresh ZenvolinCreator, filling in DevType and hwInfo. It then sets the
        /// final state and raises the update event.
        /// </summary>
        private void DeviceUpdateInfoAsync(object arg)
        {
            ZenvolinDeviceFound tb = ((object[])arg)[0] as ZenvolinDeviceFound;
            ZenvolinCreator zenvolinTmp = new ZenvolinCreator();
            try
            {
                semCreator.WaitOne();
                tb.State = Common.Base.Devices.DetectigState.UpdateInfo;
                AddressIP address = new AddressIP(tb.Address.ToString());
                address.Port = 0;
                tb.DevType = zenvolinTmp.CheckAddress(address, out tb.hwInfo);
                // A generic one-channel result is narrowed by the advertised name. For example, a
                // VS1CHLite reply from a device named "NVIP-HDN5000cam" becomes IPC5000. A name
                // that matches neither substring keeps the probed type.
                if (tb.DevType == Common.Enums.DeviceType.VS1CHLite || tb.DevType == Common.Enums.DeviceType.VS1CH)
                {
                    if (!string.IsNullOrEmpty(tb.Name))
                    {
                        if (tb.Name.Contains("NVIP-HDN4000"))
                        {
                            tb.DevType = Common.Enums.DeviceType.IPC4000;
                        }
                        else if (tb.Name.Contains("NVIP-HDN5000"))
                        {
                            tb.DevType = Common.Enums.DeviceType.IPC5000;
                        }
                    }
                }

                // UnknownDevice and DeviceTypeLast both count as not found. Any other type is
                // taken as found, and the channel count comes from the hardware info the probe
                // wrote.
                if (tb.DevType != Common.Enums.DeviceType.UnknownDevice && tb.DevType != Common.Enums.DeviceType.DeviceTypeLast)
                {
                    tb.Channels = tb.hwInfo.maxChannels;
                    tb.State = Common.Base.Devices.DetectigState.OK;
                }
                else
                {
                    tb.State = Common.Base.Devices.DetectigState.NotFound;
                }

                // Reached only when the probe succeeds. If it throws, the count and the event are
                // skipped and the entry stays in the UpdateInfo state.
                cntScaned++;
                OnDeviceUpdateInfo(new DeviceSearchEventArgs(tb));
                if (zenvolinTmp != null)
                {
                    zenvolinTmp.Dispose();
                }
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Gives back the slot taken by WaitOne on both the return path and the exception
                // path.
                semCreator.Release();
            }
        }


        /// <summary>
        /// Unregisters and closes every listener, then empties the list. It does nothing when
        /// StartMdns has never run, because the list is still null then.
        /// </summary>
        private void CloseMdns()
        {
            if (mdns != null)
            {
                lock (mdns)
                {
                    foreach (JmDNS mdns in this.mdns)
                    {
                        mdns.UnregisterAllServices();
                        mdns.Close();
                    }
                    this.mdns.Clear();
                }
            }
        }
        /// <summary>
        /// With adapter set to -1, opens a listener on every IPv4 host address; otherwise it opens
        /// one only on the address in Ip_adapter. A listener that fails to initialize is dropped,
        /// so the list can end up empty while the method still returns true. It returns false only
        /// when an exception is thrown inside the try, for example while parsing Ip_adapter.
        /// </summary>
        private bool StartMdns()
        {
            // The host lookup runs before the try, so an exception here reaches the caller instead
            // of producing false.
            IPAddress[] localAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            try
            {
                JmDNS jmdns;
                this.mdns = new List<JmDNS>();
                if (adapter == -1)//ANY
                {
                    for (int i = 0; i < localAddresses.Length; i++)
                    {
                        if (localAddresses[i].AddressFamily == AddressFamily.InterNetwork) 
                        {
                            jmdns = new JmDNS(localAddresses[i], "_enc_-video._tcp.local");
                            if (!jmdns.IsInitialized)
                            {
                                IPAddress address = localAddresses[i];
                                address.GetAddressBytes();
                                continue;
                            }
                            lock (this.mdns)
                            {
                                this.mdns.Add(jmdns);
                            }
                            // Registers this object so that ServiceAdded receives the
                            // announcements from this listener.
                            jmdns.AddServiceListener("_enc_-video._tcp.local.", this);
                            jmdns.Refresh();
                        }
                    }
                }
                else
                {
                    jmdns = new JmDNS(IPAddress.Parse(Ip_adapter), "_enc_-video._tcp.local");
                    if (!jmdns.IsInitialized)
                    {
                        IPAddress address = IPAddress.Parse(Ip_adapter);
                        address.GetAddressBytes();
                    }
                    else
                    {
                        lock (this.mdns)
                        {
                            this.mdns.Add(jmdns);
                        }
                        jmdns.AddServiceListener("_enc_-video._tcp.local.", this);
                        jmdns.Refresh();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops the polling thread before closing the listeners. The Join in StopWorkThread waits
        /// for the current scan to finish.
        /// </summary>
        public void Close()
        {
            this.StopWorkThread();
            this.CloseMdns();
        }

        Thread thWork;
        void StopWorkThread()
        {
            // Set before the Join so the loop's while test fails and the thread can exit. Join
            // then waits for the current scan plus at most one sleep of 200 or 500 ms.
            bStopCheck = true;
            if (this.thWork != null)
            {
                this.thWork.Join();
            }
            this.thWork = null;
        }
        /// <summary>
        /// The thread is marked as a background thread, so it does not keep the process alive when
        /// Close is never called. The stop flag is cleared before Start so the loop body runs on
        /// the first test.
        /// </summary>
        void StartWorkThread()
        {
            this.thWork = new Thread(new ThreadStart(this.DoCheckDevice));
            this.thWork.IsBackground = true;
            this.bStopCheck = false;
            try
            {
                this.thWork.Start();
            }
            catch (Exception)
            {
            }
        }

        #region IServiceListener Members    
        #region ZenvolinDeviceFound
        /// <summary>
        /// Found-device record that also carries the hardware info. hwInfo is a field, which is
        /// what lets DeviceUpdateInfoAsync pass it to CheckAddress as an out argument.
        /// </summary>
        public class ZenvolinDeviceFound : DeviceFound
        {
            public ZenvolinDeviceFound(IPAddress address) : base(address)
            {

            }
            public ZenvolinCreator.ZENVOLINHardwareInfo hwInfo;
        }
        #endregion ZenvolinDeviceFound

        public class CreateDeviceEventArgs : EventArgs
        {
            public IDevice device;
            public CreateDeviceEventArgs(IDevice dev)
            {
                this.device = dev;
            }
        }
        public delegate void CreateDeviceEventHandler(object sender, CreateDeviceEventArgs e);

        public override string DeviceSeriesInfo { get { return "NVIP"; } }

        /// <summary>
        /// Called for each announcement. Under the table lock it looks up the address, and stores a
        /// new address only when the service name contains "NVIP" in any letter case. Before
        /// storing, dots are removed from the name, so "NVIP-HDN5000.cam" becomes
        /// "NVIP-HDN5000cam". Names without "NVIP" are not stored, so they are checked again on
        /// every announcement. The found event is raised after the lock is released, and only for
        /// new entries.
        /// </summary>
        public void ServiceAdded(object event_sender, ServiceEvent event_Renamed)
        {
            bool createDevice = false;
            ZenvolinDeviceFound tmp = null;
            lock (devices)
            {
                tmp = devices[event_Renamed.Info.Address.ToString()] as ZenvolinDeviceFound;
                if (tmp == null)
                {
                    tmp = new ZenvolinDeviceFound(event_Renamed.Info.Address);
                    tmp.Name = event_Renamed.Name;
                    if (tmp.Name.ToUpper().Contains("NVIP"))
                    {
                        tmp.Name = tmp.Name.Replace(".", "");
                        devices[event_Renamed.Info.Address.ToString()] = tmp;
                        createDevice = true;
                    }
                }
            }
            if (createDevice)
            {
                OnDeviceFound(new DeviceSearchEventArgs(tmp));
            }
        }

        public void ServiceRemoved(object event_sender, ServiceEvent event_Renamed)
        {
        }

        public void ServiceResolved(object event_sender, ServiceEvent event_Renamed)
        {

        }
        #endregion

        /// <summary>
        /// Restarts the polling thread and rebuilds the listeners. StopWorkThread runs first, so
        /// calling Start again still leaves a single polling thread.
        /// </summary>
        public override bool Start()
        {
            base.Start();

            StopWorkThread();
            StartWorkThread();
            Refresh();
            return true;
        }

        public override void Stop()
        {
            Close();
        }
        
        /// <summary>
        /// Clears the table and the counter, then reopens the listeners. Every device announced
        /// afterwards is treated as new and probed again, and the polling thread keeps running
        /// throughout.
        /// </summary>
        public override void Refresh()
        {
            lock (devices)
            {
                devices.Clear();
            }
            cntScaned = 0;

            CloseMdns();
            StartMdns();
        }

        /// <summary>
        /// Close runs only on the disposing path; a call with false goes straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
    #endregion

    #region ZenvolinVS1CH
    /// <summary>
    /// One-channel model with two inputs and two outputs that streams the main stream only. Its
    /// single camera uses itself as both its main stream and its division stream.
    /// </summary>
    [Serializable]
    public abstract class ZenvolinVS1CH : ZenvolinDev
    {
        public ZenvolinVS1CH()
            : base(null, 1)
        {
            base.Type = Common.Enums.DeviceType.VS1CH;
            Name = "ZENVOLIN 1chn";
            CreateDIO(2, 2);

            this.StreamMode = Common.Enums.Devices.DeviceStreamMode.MainStreamOnly;

            ICamera camera1 = Cameras[0];
            camera1.StreamMain = camera1;
            camera1.StreamDivision = camera1;
        }
        public override bool IsOnBoardPTZ
        {
            get
            {
                return true;
            }
        }

        public override bool IsOnBoardSerial
        {
            get
            {
                return true;
            }
        }

    }

    [Serializable]
    public class SZenvolinVS1CH : ZenvolinVS1CH
    {
        public SZenvolinVS1CH()
            : base()
        {
        }
    }
    #endregion

    #region ZenvolinVS1CH Lite
    /// <summary>
    /// One-channel model like VS1CH, but its constructor creates no digital I/O. The concrete
    /// subclass and ZenvolinIPC5000 each add their own.
    /// </summary>
    [Serializable]
    public abstract class ZenvolinVS1CHLite : ZenvolinDev
    {
        public ZenvolinVS1CHLite()
            : base(null, 1)
        {
            base.Type = Common.Enums.DeviceType.VS1CHLite;
            Name = "ZENVOLIN 1chn Lite";

            this.StreamMode = Common.Enums.Devices.DeviceStreamMode.MainStreamOnly;

            ICamera camera1 = Cameras[0];
            camera1.StreamMain = camera1;
            camera1.StreamDivision = camera1;
        }
        public override bool IsOnBoardPTZ
        {
            get
            {
                return true;
            }
        }

        public override bool IsOnBoardSerial
        {
            get
            {
                return true;
            }
        }
    }

    [Serializable]
    public class SZenvolinVS1CHLite : ZenvolinVS1CHLite
    {
        public SZenvolinVS1CHLite()
            : base()
        {
            // The Lite model gets one input and one output here; the base constructor creates
            // none, and ZenvolinIPC5000 creates its own in its constructor.
            CreateDIO(1, 1);
        }
    }
    #endregion

    #region ZenvolinVS2CH
    /// <summary>
    /// Two-channel model with two inputs and two outputs and separate audio. Each camera is its own
    /// main and division stream in MainAudio mode. No Name is set here, so it keeps whatever the
    /// base constructor assigned.
    /// </summary>
    [Serializable]
    public abstract class ZenvolinVS2CH : ZenvolinDev
    {
        public ZenvolinVS2CH()
            : base(null, 2)
        {
            base.Type = Common.Enums.DeviceType.VS2CH;
            CreateDIO(2, 2);

            this.StreamMode = Common.Enums.Devices.DeviceStreamMode.SeparateAudio;

            ICamera camera1 = Cameras[0];
            camera1.StreamMain = camera1;
            camera1.StreamDivision = camera1;
            camera1.CameraStreamMode = Common.Enums.Devices.CameraStreamMode.MainAudio;


            ICamera camera2 = Cameras[1];
            camera2.StreamMain = camera2;
            camera2.StreamDivision = camera2;
            camera2.CameraStreamMode = Common.Enums.Devices.CameraStreamMode.MainAudio;
        }
        public override bool IsOnBoardPTZ
        {
            get
            {
                return true;
            }
        }

        public override bool IsOnBoardSerial
        {
            get
            {
                return true;
            }
        }
    }

    [Serializable]
    public class SZenvolinVS2CH : ZenvolinVS2CH
    {
        public SZenvolinVS2CH()
            : base()
        {
        }
    }
    #endregion

    #region ZenvolinVS4CH
    /// <summary>
    /// Four-channel model with four inputs and four outputs and separate audio. Each of the four
    /// cameras is its own main and division stream in MainAudio mode.
    /// </summary>
    [Serializable]
    public abstract class ZenvolinVS4CH : ZenvolinDev
    {
        public ZenvolinVS4CH()
            : base(null, 4)
        {
            base.Type = Common.Enums.DeviceType.VS4CH;
            Name = "ZENVOLIN 4chn";
            CreateDIO(4, 4);

            this.StreamMode = Common.Enums.Devices.DeviceStreamMode.SeparateAudio;

            ICamera camera1 = Cameras[0];
            camera1.StreamMain = camera1;
            camera1.StreamDivision = camera1;
            camera1.CameraStreamMode = Common.Enums.Devices.CameraStreamMode.MainAudio;


            ICamera camera2 = Cameras[1];
            camera2.StreamMain = camera2;
            camera2.StreamDivision = camera2;
            camera2.CameraStreamMode = Common.Enums.Devices.CameraStreamMode.MainAudio;

            ICamera camera3 = Cameras[2];
            camera3.StreamMain = camera3;
            camera3.StreamDivision = camera3;
            camera3.CameraStreamMode = Common.Enums.Devices.CameraStreamMode.MainAudio;

            ICamera camera4 = Cameras[3];
            camera4.StreamMain = camera4;
            camera4.StreamDivision = camera4;
            camera4.CameraStreamMode = Common.Enums.Devices.CameraStreamMode.MainAudio;
        }
        public override bool IsOnBoardPTZ
        {
            get
            {
                return true;
            }
        }

        public override bool IsOnBoardSerial
        {
            get
            {
                return true;
            }
        }

    }
    [Serializable]
    public class SZenvolinVS4CH : ZenvolinVS4CH
    {
        public SZenvolinVS4CH()
            : base()
        {
        }
    }
    #endregion

    #region ZenvolinVideoDecoder

    [Serializable]
    public class ZenvolinVideoDecoder : VideoDecoder
    {
        public ZenvolinVideoDecoder()
            : base()
        {
        }
    }
    #endregion

    #region ZenvolinVideoResolution
    /// <summary>
    /// Keeps the ImageSize value alongside the base resolution. The base receives the enum's
    /// ToString text as its label.
    /// </summary>
    [Serializable]
    public class ZenvolinVideoResolution : VideoResolution
    {
        private Common.Enums.ImageSize imageSize;
        public Common.Enums.ImageSize ImageSize { get { return imageSize; } set { imageSize = value; } }
        public ZenvolinVideoResolution(Size resolution, Common.Enums.ImageSize imageSize)
            :base(resolution, imageSize.ToString())
        {
            this.imageSize = imageSize;
        }
    }
    #endregion
}

namespace Quasaren.Devices.Zenvolin.Types
{
    #region ZenvolinVideoCodec
    /// <summary>
    /// Builds a video codec from a name and id, passing null as the first base argument.
    /// </summary>
    [Serializable]
    public class ZenvolinVideoCodec : VideoCodec
    {
        public ZenvolinVideoCodec(string name, int id)
            : base(null, name, id)
        {
        }
    }
    #endregion

    #region ZenvolinAudioCodec
    /// <summary>
    /// Builds an audio codec from a name and id, passing null as the first base argument.
    /// </summary>
    [Serializable]
    public class ZenvolinAudioCodec : Common.Base.Config.Audio.CodecAudio
    {
        public ZenvolinAudioCodec(string name, int id)
            : base(null, name, id)
        {
        }
    }
    #endregion
}
