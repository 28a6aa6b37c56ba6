/*
 * Represents a network video recorder as one device that owns two stream entries per recorder
 * channel. DoConnect checks the recorder's MAC over HTTP, then StartConnection logs in through a
 * BelleMexDeviceClient, sizes the channel list and digital I/O lists from the login response, and
 * starts a self-rearming timer that polls which recorder channels are enabled. Client callbacks
 * only write flags into motionDetectionsLastingArray and inputsStateLastingArray, and two
 * ThreadRunner workers read those arrays to add motion and input frames to channels.
 * StopConnection, guarded by SyncConnect and FlagThreadDisconnectWorking, tears all of this down
 * and clears Started so the next connect rebuilds it. Live-stream and playback requests are passed
 * on to deviceClient.
 */
using Seldelor.Utilities;
using Seldelor.Utilities.Logger;
using Seldelor.Utilities.Threading;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Static;
using Quasaren.Devices.Nvr7kRtsp;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Interfaces;
using RenriFen.Clients;
using RenriFen.Enums;
using RenriFen.Interfaces;
using RenriFen.Messages;
using RenriFen.Messages.Responses;
using RenriFen.Sessions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Quasaren.Devices.BelleMex
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Fields marked NonSerialized hold runtime connection state, which StartConnection rebuilds
    /// after the device is loaded.
    /// </summary>
    [Serializable]
    [XmlType("NVR7k")]
    public class BelleMexDev : DeviceIP, IDeviceVideo, ISession
    {
        /// <summary>
        /// True while StopConnection is tearing down. StartConnection skips building a client while
        /// it is set, and StopConnectionAsync does not queue a second teardown.
        /// </summary>
        [NonSerialized]
        private bool FlagThreadDisconnectWorking = false;

        /// <summary>
        /// Set only after StartConnection completes every step, so later calls return at once.
        /// StopConnection, OpenInit and the UserId getter clear it.
        /// </summary>
        [NonSerialized]
        private bool Started;

        [NonSerialized]
        private object syncConnect;

        [NonSerialized]
        private PlaybackManager playbackManager;

        private object camerasLock = new object();
        [NonSerialized]
        internal object syncPausing;
        [NonSerialized]
        internal object syncPausingDivision;
        [NonSerialized]
        internal object playbackCommandLock;

        [NonSerialized]
        private Timer channelsEnabledTimer = null;

        /// <summary>
        /// The lock object is created on first use because NonSerialized fields are not restored
        /// when the device is deserialized.
        /// </summary>
        protected object SyncConnect
        {
            get
            {
                if (syncConnect == null)
                    syncConnect = new object();
                return syncConnect;
            }
        }

        /// <summary>
        /// The cost is 32 points per channel scaled by run mode: 32 in Live, 64 in Playback, and 96
        /// in DineroExe or any other mode.
        /// </summary>
        public override int GetPoints()
        {
            int pointsSinglePerChannel = 32;
            switch (Root.ModeRun)
            {
                case ApplicationMode.Playback:
                    return (pointsSinglePerChannel * 2);
                case ApplicationMode.Live:
                    return pointsSinglePerChannel;
                case ApplicationMode.DineroExe:
                    return (pointsSinglePerChannel * 3); 
                default:
                    return (pointsSinglePerChannel * 3);
            }
        }

        public override bool RemotePAKEnabled { get { return false; } }
        /// <summary>
        /// Always reports true, whatever the state of deviceClient.
        /// </summary>
        public bool ConnectionActive { get { return true; } }

        [NonSerialized]
        private int channelCount = 0;
        /// <summary>
        /// Created on first access with this device as its owner, and kept for the life of the
        /// object.
        /// </summary>
        internal PlaybackManager PlaybackManager
        {
            get
            {
                if (playbackManager == null)
                    playbackManager = new PlaybackManager(this);
                return playbackManager;
            }
        }

        private int port;

        public int Port
        {
            get { return port; }
            set
            {
                port = value;
            }
        }

        /// <summary>
        /// Returns uint.MaxValue as a no-session marker when the client is missing, disconnected or
        /// has an invalid session. Reading it in that case also clears Started, so the next
        /// StartConnection builds a new client instead of returning early.
        /// </summary>
        public uint UserId
        {
            get
            {
                if (deviceClient == null || !deviceClient.IsConnected || !deviceClient.SessionValid)
                {
                    Started = false;
                    return uint.MaxValue;
                }
                return deviceClient.UserId;
            }
        }
        /// <summary>
        /// Holds two entries per recorder channel: entry 2i and entry 2i+1 both belong to recorder
        /// channel i.
        /// </summary>
        private List<ICamera> cameras;
        [XmlIgnore]
        public List<ICamera> Cameras
        {
            get
            {
                if (cameras == null)
                    cameras = new List<ICamera>();
                return cameras;
            }
        }

        /// <summary>
        /// Counts stream entries, not recorder channels. An 8-channel recorder gives 16.
        /// </summary>
        public override int ChannelsCount { get { return Cameras.Count; } }

        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            get
            {
                List<ICameraStream> l = new List<ICameraStream>();
                foreach (ICamera cam in Cameras)
                    l.Add(cam);
                return l;
            }
        }
        [NonSerialized]
        internal BelleMexDeviceClient deviceClient;

        [NonSerialized]
        private bool[] motionDetectionsLastingArray;

        [NonSerialized]
        private bool[] inputsStateLastingArray;

        [NonSerialized]
        private ThreadRunner motionDetectionHandlingThread;

        [NonSerialized]
        private ThreadRunner inputsStateHandlingThread;

        [NonSerialized]
        private DateTime timeLastCheckMainStreamPlaying;

        /// <summary>
        /// Rate-limits and caps live playback. Only one caller per second can get true, and only
        /// while fewer than four non-division streams are live.
        /// </summary>
        internal bool CanMainStreamPlay()
        {
            lock (this)
            {
                // A call that comes within about a second of the last approved check returns false
                // without counting streams.
                if (!Time.IsTimeout(1.0, timeLastCheckMainStreamPlaying))
                    return false;
                timeLastCheckMainStreamPlaying = DateTime.Now;
            }
            // Division streams are skipped. With three live streams the method returns true, and
            // on finding a fourth it returns false.
            int countOf = 0;
            foreach (BelleMexChn chn in Cameras)
            {
                if (chn.IsDivisionStream)
                    continue;
                if (chn.IsLiveStream)
                {
                    countOf++;
                    if (countOf >= 4)
                        return false;
                }
            }
            return true;
        }
        private const int TimerInterval = 1000;

        /// <summary>
        /// Works on a clone so the caller's address is left unchanged. A port of 0 becomes 8101.
        /// Only DeviceType.NVR_7k_RTSP produces a device; any other type returns null.
        /// </summary>
        public static BelleMexDev Create(AddressIP address, DeviceType dt)
        {
            BelleMexDev dev = null;
            AddressIP addr = address.Clone();
            if (addr.Port == 0)
                addr.Port = 8101;

            switch (dt)
            {
                case DeviceType.NVR_7k_RTSP:
                    {
                        dev = new BelleMexDev();
                        break;
                    }
            }
            if (dev != null)
                dev.Address = addr;

            if (dev != null)
            {
                // Sets default credentials and copies the final port into Port, which
                // StartConnection later writes back into Address.
                dev.Login = "root";
                dev.Password = "pass";
                dev.Port = addr.Port;
            }
            return dev;
        }

        /// <summary>
        /// Resets the state of any inputs and outputs already present in DIO to false. The real
        /// counts come later from the login response.
        /// </summary>
        public BelleMexDev()
            : base(null)
        {
            Type = DeviceType.NVR_7k_RTSP;
            Name = DeviceTypeSupported.Dictionary[DeviceType.NVR_7k_RTSP];

            for (int i = 0; i < DIO.Inputs.Count; i++)
            {
                UpdateInputState(i, false);
            }
            for (int i = 0; i < DIO.Outputs.Count; i++)
            {
                UpdateOutputState(i, false);
            }
        }

        public override String Name
        {
            // Strips NUL characters, such as the padding in names read from the device.
            get { return base.Name.Replace("\0", ""); }
            set { base.Name = value; }
        }

        /// <summary>
        /// The base connection must succeed first. The recorder's MAC must then be readable and
        /// must pass the CalsavexMACs check before any login is tried. An empty MAC gives
        /// HttpCgiError, and a MAC that fails the check gives HttpIncorrectMAC.
        /// </summary>
        protected override ReturnCode DoConnect()
        {
            ReturnCode code = ReturnCode.HttpCgiError;
            code = base.DoConnect();
            if (code != ReturnCode.Success)
                return code;

            // The MAC is read over HTTP on WWWPort, not the session Port, with TimerInterval
            // passed as the last argument. No login is tried unless the MAC is present and passes
            // the check.
            string mac = Nvr7kHttpAPI.GetMacAddress(Nvr7kHttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort), Login, Password, TimerInterval);
            if (!string.IsNullOrEmpty(mac))
            {
                bool ismac = CalsavexMACs.IsCalsavexMAC(mac);
                if (!ismac)
                    return ReturnCode.HttpIncorrectMAC;
            }
            else
            {
                return ReturnCode.HttpCgiError;
            }
            // StartConnection also returns true without connecting when Started is already set or
            // a teardown is running, so Success here does not always mean a new session was made.
            bool nessage = StartConnection();
            if (nessage)
            {
                code = ReturnCode.Success;
            }
            else
            {
                code = ReturnCode.HttpCgiError;
            }
            return code;
        }

        /// <summary>
        /// Runs on a one-shot timer and rearms itself at the end, so ticks never overlap.
        /// </summary>
        internal void channelsEnabledTimerProc(object state)
        {
            try
            {
                if (deviceClient?.IsConnected != true)
                {
                    // Returning here skips the rearm below, so polling stops until StopConnection
                    // clears the timer and StartConnection creates a new one.
                    State = DeviceIPState.Disconnected;
                    return;
                }
                // The timer ticks every second, but enabled flags are fetched at most every 5
                // seconds. A null result keeps the previous flags.
                if (Time.IsTimeout(5.0, timeCheckChannels))
                {
                    timeCheckChannels = DateTime.Now;
                    bool[] enabled = Nvr7kHttpAPI.GetIPChannels(channelCount, Nvr7kHttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort), Login, Password, 3000);
                    if (enabled != null)
                        ChannelsEnabled = enabled;
                    else
                        Trace.WriteLine("channelsEnabledTimerProc null");
                }
            }
            catch (Exception ex)
            {
                Root.LogException(ex);
            }
            try
            {
                // Rearms for one more tick. Exceptions are swallowed, for example when
                // StopConnection disposes the timer during the tick.
                channelsEnabledTimer?.Change(TimerInterval, Timeout.Infinite);
            }
            catch (Exception) { }
        }

        
        [NonSerialized]
        private bool[] channelsEnabled;
        [NonSerialized]
        private DateTime timeCheckChannels;

        /// <summary>
        /// The setter applies recorder channel i's flag to both entries 2i and 2i+1, and writes
        /// only when the value differs. For example, [true,false] with four entries enables 0 and 1
        /// and disables 2 and 3. Entries beyond Channels.Count are skipped. The value must not be
        /// null.
        /// </summary>
        public bool[] ChannelsEnabled
        {
            get { return channelsEnabled; }
            set
            {
                channelsEnabled = value;

                for (int i = 0; i < channelsEnabled.Length; i++)
                {
                    if (Channels != null)
                    {
                        if ((i * 2) < Channels.Count && (Channels[i * 2].Enabled != channelsEnabled[i]))
                            Channels[i * 2].Enabled = channelsEnabled[i];

                        if ((i * 2 + 1) < Channels.Count && (Channels[i * 2 + 1].Enabled != channelsEnabled[i]))
                            Channels[i * 2 + 1].Enabled = channelsEnabled[i];
                    }
                }
            }
        }
        

        /// <summary>
        /// Builds a session in this order: client login, enabled flags, channel list, names, DIO
        /// lists, timer, then the worker threads.
        /// </summary>
        private bool StartConnection()
        {
            if (Started)
                return true;
            if (!FlagThreadDisconnectWorking)
            {
                try
                {
                    // Closes any previous client before replacing it, so only one session is open
                    // at a time.
                    if (deviceClient != null)
                        deviceClient.Close();

                    deviceClient = new BelleMexDeviceClient(Login, Password, 5);
                    // Address must carry Port because the login URL is built from Address.
                    if (Address.Port != Port) Address.Port = Port;
                    LoginResponse res = deviceClient.Init(Address.ToStringNoTypeUrl(),
                        new BelleMexDeviceClient.AlarmUpdated(AlarmUpdatedCallback), new BelleMexDeviceClient.ChannelMotionDetectionUpdated(MotionDetectionUpdatedCallback), new BelleMexDeviceClient.HeartbeatUpdated(HeartbeatUpdatedCallback));
                    
                    // A failed login or a zero channel count returns false with Started still
                    // clear, so the next DoConnect tries again.
                    if (res == null)
                        return false;

                    channelCount = res.ChannelCount;
                    if (channelCount == 0)
                        return false;

                    // The flags are applied before BalanceChannelList. Entries added afterwards
                    // start enabled, because ChannelAdd sets Enabled, until the timer next applies
                    // the flags.
                    bool[] enabledOnStart = Nvr7kHttpAPI.GetIPChannels(channelCount, Nvr7kHttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort), Login, Password, 3000);
                    if (enabledOnStart != null)
                        ChannelsEnabled = enabledOnStart;
                    BalanceChannelList(channelCount);

                    // A device name is copied only to the even entry of each enabled recorder
                    // channel.
                    if (IsChannelNamesFromDevice)
                    {
                        for (int i = 0; i < channelCount; i++)
                        {
                            if (ChannelsEnabled != null && i < ChannelsEnabled.Length && ChannelsEnabled[i])
                                Cameras[i * 2].Name = res.ChannelNames[i];
                        }
                    }

                    // Each DIO list is rebuilt only when its count differs from the device's.
                    // ConfigStamp is then bumped so the configuration change can be seen.
                    int nDevAlarmInputCount = res.AlarmInputCount;
                    if (DIO.Inputs.Count != nDevAlarmInputCount)
                    {
                        DIO.Inputs.Clear();
                        for (int i = 0; i < nDevAlarmInputCount; i++)
                        {
                            DIO.Inputs.Add(new DI(this, i));
                            UpdateInputState(i, false);
                        }
                        ConfigStamp = DateTime.Now;
                    }

                    int nDevAlarmOutputCount = res.AlarmOutputNumber;
                    if (DIO.Outputs.Count != nDevAlarmOutputCount)
                    {
                        DIO.Outputs.Clear();
                        for (int i = 0; i < nDevAlarmOutputCount; i++)
                        {
                            DIO.Outputs.Add(new DO(this, i));
                            UpdateOutputState(i, false);
                        }
                        ConfigStamp = DateTime.Now;
                    }

                    // The timer is created once per session. StopConnection disposes it and sets
                    // it to null.
                    if (channelsEnabledTimer == null)
                    {
                        channelsEnabledTimer = new Timer(channelsEnabledTimerProc, null, TimerInterval, Timeout.Infinite);
                    }

                    // Sized to the entry count at the first start, which matches the indexes that
                    // the callbacks and the motion worker use.
                    if (motionDetectionsLastingArray == null)
                    {
                        motionDetectionsLastingArray = new bool[Channels.Count];
                    }
                    // Worker threads are created only if missing, but Run is called on every
                    // successful start.
                    if (motionDetectionHandlingThread == null)
                        motionDetectionHandlingThread = new ThreadRunner("HB7.Motion", () => MotionDetectionsMappingToChannelThreadProc(), QuasarenLogger.Instance.Video);
                    motionDetectionHandlingThread.Run();

                    if (inputsStateLastingArray == null)
                    {
                        inputsStateLastingArray = new bool[nDevAlarmInputCount];
                    }
                    if (inputsStateHandlingThread == null)
                        inputsStateHandlingThread = new ThreadRunner("HB7.Inputs", () => InputsStateMappingToChannelThreadProc(), QuasarenLogger.Instance.Video);
                    inputsStateHandlingThread.Run();

                    // Set last, so an exception in any earlier step leaves it false and the next
                    // call retries.
                    Started = true;
                }
                catch (Exception ex)
                {
                    Root.LogSystemObject.AddLogException("Start Connection error BelleMex" + Address.ToString() + " " + ex.Message);
                    return false;
                }
            }

            // Also reached while a teardown is running, and then it reports success without having
            // connected.
            return true;
        }

        [NonSerialized]
        BelleMexRecordingDataInquireClient clientHelper;

        /// <summary>
        /// Returns null when there is no client. The helper is rebuilt whenever deviceClient
        /// becomes a different instance, as it does after a reconnect, so a value set through the
        /// setter lasts only until then.
        /// </summary>
        [XmlIgnore]
        public BelleMexRecordingDataInquireClient ClientHelper
        {
            get
            {
                if (deviceClient == null)
                    return null;
                if (clientHelper == null ||
                    clientHelper.ParentClient != deviceClient)
                    clientHelper = new BelleMexRecordingDataInquireClient(deviceClient, new BelleMexRecordingDataInquireSession(deviceClient, WWWPort));
                return clientHelper;
            }
            set
            {
                clientHelper = value;
            }
        }

        

        public bool VideoOnDemand { get { return true; } set { } }

        public bool IsVODsupported { get { return false; } }

        private int GetNumberOfChannels()
        {
            return 0;
        }

        /// <summary>
        /// Brings Cameras to exactly channelCount × 2 entries. When growing, it walks even indexes,
        /// renumbers existing entries and adds missing ones with flag true at even and false at odd
        /// positions. For example, 4 recorder channels with 2 entries keeps 0 and 1 and adds 2
        /// through 7. When shrinking, it removes entries from the end. The stream mode is
        /// reconfigured only if an entry was added or removed.
        /// </summary>
        private void BalanceChannelList(double channelCount)
        {
            bool configureStreamMode = false;
            if (channelCount * 2 != Cameras.Count)
            {
                if (channelCount * 2 > Cameras.Count)
                {
                    for (int i = 0; i < (channelCount * 2); i = i + 2)
                    {
                        if (i >= Cameras.Count)
                        {
                            ChannelAdd(new BelleMexChn(this, i, true));
                            configureStreamMode = true;
                        }
                        else
                        {
                            ((BelleMexChn)Cameras[i]).Index = i;
                        }
                        if ((i + 1) >= Cameras.Count)
                        {
                            ChannelAdd(new BelleMexChn(this, i + 1, false));
                            configureStreamMode = true;
                        }
                        else
                        {
                            ((BelleMexChn)Cameras[i + 1]).Index = (i + 1);
                        }
                        ConfigStamp = DateTime.Now;
                    }
                }
                else
                {
                    while (channelCount * 2 < Cameras.Count)
                    {
                        BelleMexChn chn = (BelleMexChn)Cameras[Cameras.Count - 1];
                        ChannelRemove(chn);
                        configureStreamMode = true;
                        ConfigStamp = DateTime.Now;
                    }
                }
                if (configureStreamMode)
                    Device.ConfigureStreamMode(this, DeviceStreamMode.Main);
            }
        }


        /// <summary>
        /// Returns true when the index is out of range, because there is nothing to start. It
        /// returns false when PlayLive fails or anything throws, including the cast when the entry
        /// is not a BelleMexChn.
        /// </summary>
        public bool StartChannel(int i)
        {
            try
            {
                if (Channels.Count > i)
                {
                    BelleMexChn hb7kcamera = (BelleMexChn)Channels[i];
                    if (hb7kcamera == null)
                        return false;
                    ReturnCode errno = ReturnCode.GeneralError;
                    errno = hb7kcamera.PlayLive();
                    if (errno == ReturnCode.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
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
        /// Errors are swallowed, so a failed stop is never reported to the caller.
        /// </summary>
        public void StopChannel(int i)
        {
            try
            {
                if (Channels.Count > i)
                {
                    BelleMexChn hb7kcamera = Channels[i] as BelleMexChn;
                    if (hb7kcamera != null)
                    {
                        hb7kcamera.StopLive();
                    }
                }
            }
            catch (Exception) { }
        }

        protected override void OnAddressChanged()
        {
            base.OnAddressChanged();
        }

        protected override void OnAuthorizationFailed(DeviceIPEventArgs e)
        {
            base.OnAuthorizationFailed(e);
        }
        /// <summary>
        /// The base disconnect runs first, then the teardown runs synchronously. The result is
        /// always Success.
        /// </summary>
        protected override ReturnCode DoDisconnect()
        {
            base.DoDisconnect();
            StopConnection();
            return ReturnCode.Success;
        }

        /// <summary>
        /// The teardown runs on a background task so the connection-lost handling does not wait for
        /// readers, the client and the workers to stop.
        /// </summary>
        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            StopConnectionAsync();
            base.OnConnectionLost(e);
        }
        /// <summary>
        /// Only one teardown runs at a time. Callers that find FlagThreadDisconnectWorking set
        /// return at once. The flags are reset after the try, so they are cleared even when a step
        /// throws.
        /// </summary>
        private void StopConnection()
        {
            lock (SyncConnect)
            {
                try
                {
                    if (FlagThreadDisconnectWorking)
                        return;
                    FlagThreadDisconnectWorking = true;
                    foreach (ICamera cam in Cameras)
                    {
                        // Each entry's reader is disposed before its live stream is stopped. The
                        // cast requires every camera to be a BelleMexChn.
                        BelleMexReader BelleMexReader = ((BelleMexChn)cam).Reader;
                        if (BelleMexReader != null)
                            BelleMexReader.Dispose();
                        cam.StopLive();
                    }
                    if (deviceClient != null)
                    {
                        // The field still refers to the closed client afterwards. StartConnection
                        // replaces it, and code that reads it checks IsConnected first.
                        deviceClient.Close();
                        deviceClient.Dispose();
                    }
                    if (channelsEnabledTimer != null)
                    {
                        channelsEnabledTimer.Dispose();
                        channelsEnabledTimer = null;
                    }
                    if (motionDetectionHandlingThread != null)
                    {
                        motionDetectionHandlingThread.Stop();
                        motionDetectionHandlingThread = null;
                    }
                    if (motionDetectionsLastingArray != null)
                    {
                        motionDetectionsLastingArray = null;
                    }
                    if (inputsStateHandlingThread != null)
                    {
                        inputsStateHandlingThread.Stop();
                        inputsStateHandlingThread = null;
                    }
                    if (inputsStateLastingArray != null)
                    {
                        inputsStateLastingArray = null;
                    }
                }
                catch (Exception) { }
                FlagThreadDisconnectWorking = false;
                Started = false;
                
                // Wakes any threads waiting on SyncConnect once the flags are reset.
                Monitor.PulseAll(SyncConnect);
            }
        }
        [NonSerialized]
        private object syncSetConnectionLost = null;

        /// <summary>
        /// Acts only while State is Connected: it closes the client and marks the device
        /// Disconnected. Repeated calls after that do nothing. The lock object is created on first
        /// use.
        /// </summary>
        internal void SetConnectionLost()
        {
            try
            {
                if (syncSetConnectionLost == null)
                    syncSetConnectionLost = new object();

                lock (syncSetConnectionLost)
                {
                    if (State == DeviceIPState.Connected)
                    {
                        Root.LogException("Nvr7k: can't open video stream, restarting connection... " + this.ToString());
                        deviceClient?.Close();
                        State = DeviceIPState.Disconnected;
                    }
                }
            }
            catch (Exception ex)
            {
                Root.LogException("Nvr7k: " + this.ToString() + "\r\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Queues a teardown only if a session started and none is already running. StopConnection
        /// takes SyncConnect again on the task's thread.
        /// </summary>
        private void StopConnectionAsync()
        {
            lock (SyncConnect)
            {
                if (Started && !FlagThreadDisconnectWorking)
                    Task.Run(() => StopConnection());
            }
        }

        /// <summary>
        /// Clears Started and the address's TypeUrl before the base initialization, so the next
        /// connect builds a fresh session.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            Started = false;
            if (Address != null)
                Address.TypeUrl = "";
            return base.OpenInit(cmd);
        }
        public override string CloseInit(ICmd cmd)
        {
            return base.CloseInit(cmd);
        }
        /// <summary>
        /// The channel must be a BelleMexChn. It is always opened and enabled, but is added to
        /// Cameras only once.
        /// </summary>
        public override void ChannelAdd(ICameraStream chn)
        {
            BelleMexChn hb7kcamera = (BelleMexChn)chn;
            hb7kcamera.OpenInit(null);
            hb7kcamera.Enabled = true;
            if (!Cameras.Contains(hb7kcamera))
            {
                Cameras.Add(hb7kcamera);
            }
        }

        /// <summary>
        /// Disables and closes the channel before removing it. A null channel returns false.
        /// </summary>
        public override bool ChannelRemove(ICameraStream chn)
        {
            BelleMexChn hb7kcamera = (BelleMexChn)chn;
            if (hb7kcamera != null)
            {
                hb7kcamera.Enabled = false;
                hb7kcamera.CloseInit(null);
                Cameras.Remove(hb7kcamera);
                return true;
            }
            else
                return false;
        }
        public override ReturnCode InitDevice()
        {
            return ReturnCode.Success;
        }

        /// <summary>
        /// Matches by reference against the current entries and returns -1 when the camera is not
        /// found.
        /// </summary>
        public int GetCameraIndex(ICamera cam)
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                if (cam == Channels[i])
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns false without sending anything when there is no client or it is disconnected.
        /// </summary>
        public bool SendFullFrameRequest(int channelID)
        {
            bool result = false;
            if (deviceClient != null)
            {
                if (deviceClient.IsConnected)
                {
                    result = deviceClient.SendFullFrameRequest(channelID);
                }
            }
            return result;
        }

        public bool SendCloseLiveVideoRequest(int channelId, bool isMainStream, ushort localPort, bool pause = false, bool isLive = true)
        {
            bool result = false;
            if (deviceClient != null && deviceClient.IsConnected)
            {
                result = deviceClient.SendCloseLiveVideoRequest(channelId, isMainStream, localPort, pause, isLive);
            }
            return result;
        }

        /// <summary>
        /// These playback calls pass straight to deviceClient, so they need StartConnection to have
        /// created it.
        /// </summary>
        public BelleMexResponse StartPlayback(int channelID, bool isMainStream, DateTime startTime, DateTime stopTime)
        {
            return deviceClient.StartPlayback(channelID, isMainStream, startTime, stopTime);
        }
        public bool StopPlayback(uint videoPlaybackId)
        {
            return deviceClient.StopPlayback(videoPlaybackId);
        }
        public bool PausePlayback(uint videoPlaybackId)
        {
            return deviceClient.PausePlayback(videoPlaybackId);
        }
        public bool ResumePlayback(uint videoPlaybackId, PlaybackControl playbackControl = PlaybackControl.Initialize, PlaybackSpeed playbackSpeed = PlaybackSpeed.Play)
        {
            return deviceClient.ResumePlayback(videoPlaybackId, playbackControl, playbackSpeed);
        }

        /// <summary>
        /// Does nothing. Input states come from HeartbeatUpdatedCallback instead.
        /// </summary>
        private void AlarmUpdatedCallback(int inputId, bool state, AlarmType alarmType, DateTime dateTime)
        {
        }
        /// <summary>
        /// Marks both entries of recorder channel channelId, at 2×channelId and 2×channelId+1. For
        /// example, recorder channel 3 sets entries 6 and 7. channelId must be below the recorder's
        /// channel count.
        /// </summary>
        private void MotionDetectionUpdatedCallback(int channelId, bool state, DateTime dateTime)
        {
            BelleMexChn hb7kcamera = (Channels[channelId * 2] as BelleMexChn);
            if (hb7kcamera != null)
            {
                if (motionDetectionsLastingArray != null)
                    motionDetectionsLastingArray[channelId * 2] = state;
            }
            BelleMexChn hb7kcamera1 = (Channels[channelId * 2 + 1] as BelleMexChn);
            if (hb7kcamera1 != null)
            {
                if (motionDetectionsLastingArray != null)
                    motionDetectionsLastingArray[(channelId * 2) + 1] = state;
            }
        }

        /// <summary>
        /// Each call adds a motion frame to every flagged entry, then sleeps 500 ms. Flags are not
        /// cleared here; only MotionDetectionUpdatedCallback sets them back to false.
        /// </summary>
        private void MotionDetectionsMappingToChannelThreadProc()
        {
            try
            {
                if (motionDetectionsLastingArray != null)
                {
                    for (int i = 0; i < motionDetectionsLastingArray.Length; i++)
                    {
                        if (motionDetectionsLastingArray[i])
                        {
                            BelleMexChn hb7kcamera = (Channels[i] as BelleMexChn);
                            hb7kcamera.AddMotionFrame();
                        }
                    }
                }
            }
            catch (Exception) { }
            Thread.Sleep(500);
        }
        /// <summary>
        /// Each call pushes every stored input state into DIO. Each active input adds an input
        /// frame to every channel, so two active inputs add two frames per channel in one call. It
        /// then sleeps 500 ms.
        /// </summary>
        private void InputsStateMappingToChannelThreadProc()
        {
            try
            {
                if (inputsStateLastingArray != null)
                {
                    for (int i = 0; i < inputsStateLastingArray.Length; i++)
                    {
                        UpdateInputState(i, inputsStateLastingArray[i]);
                        if (inputsStateLastingArray[i])
                        {
                            foreach (BelleMexChn hb7kcamera in Channels)
                            {
                                hb7kcamera.AddInputFrame();
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            Thread.Sleep(500);
        }

        /// <summary>
        /// mdTable is indexed by recorder channel, so entry i reads mdTable[i / 2]. It must hold at
        /// least (Channels.Count + 1) / 2 flags; 16 entries need 8. This path only sets motion
        /// flags to true.
        /// </summary>
        private void HeartbeatUpdatedCallback(bool[] alarmsTable, bool[] mdTable)
        {
            //Update motion flags.
            if (mdTable.Length >= (Channels.Count + 1) / 2)
            {
                for (int i = 0; i < Channels.Count; i++)
                {
                    int camId = i / 2;

                    if (mdTable[camId])
                    {
                        BelleMexChn hb7kcamera = (Channels[i] as BelleMexChn);
                        if (hb7kcamera != null)
                        {
                            if (motionDetectionsLastingArray != null)
                                motionDetectionsLastingArray[i] = true;
                        }
                    }
                }
            }
            //Update Alarms flags.
            if (inputsStateLastingArray != null)
            {
                // Alarm states are copied only when the table covers every known input. A shorter
                // table is ignored, and the stored states are left as they were.
                if (alarmsTable.Length >= inputsStateLastingArray.Length)
                {
                    for (int i = 0; i < inputsStateLastingArray.Length; i++)
                    {
                        inputsStateLastingArray[i] = alarmsTable[i];
                    }
                }
            }
        }

        public override bool SupportGetChannelNames()
        {
            return true;
        }
    }
}
