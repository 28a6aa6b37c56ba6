/*
 * Connects to a network video recorder through a native SDK, exposes two camera streams for each
 * recorder channel (main at even indexes, sub at odd ones), feeds preview frames to those streams
 * and relays the device's alarms. A background ConnectionManager thread runs a state machine on
 * CurrentConnectionState, which DoConnect, DoDisconnect and the SDK connection callback steer,
 * while the callback also sets Status. In its connected state the manager takes queued run and
 * stop requests from CommandList, one per pass, matches each stream's running state to whether
 * other modules use it, and starts a worker thread that refreshes recording information. Native
 * connect, disconnect and stream calls on the manager thread, and the worker's per-camera
 * refreshes, run under SyncObject. Migrate swaps this device for an NvrRs device in the root
 * device list.
 */
namespace Quasaren.Devices.DvrHD
{
    using Quasaren.Common.Base;
    using Quasaren.Common.Base.DataStream;
    using Quasaren.Common.Base.Events.Device;
    using Quasaren.Common.Enums;
    using Quasaren.Common.Enums.Devices;
    using Quasaren.Common.Interfaces;
    using Quasaren.Common.Interfaces.Devices;
    using Quasaren.Common.Playback;
    using Quasaren.Common.Static;
    using Quasaren.Common.VssCommon.VideoEvents.Enums;
    using Quasaren.Devices.DvrHD.Messages;
    using rsNet;
    using ChannelState = global::ChannelState;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Threading;
    using System.Xml.Serialization;

    /// <summary>
    /// Fields marked NonSerialized hold runtime state: handles, threads and per-stream arrays that
    /// the connect path builds again.
    /// </summary>
    [Serializable]
    public class DvrHDDevice : DeviceIP, IAnalyticsExtras, IGetStreamNames, IGetDeviceName, IDevFirmware, IStatusReport, IMigrable, INvr4kCommon, IChangeIP, IStatusConnectReport, INvrModel
    {
        public string NvrModel
        {
            get { return _nvrModel; }
            set { _nvrModel = value; }
        }
        string _nvrModel = "Unknown";

        /// <summary>
        /// Set from the login information in GetDeviceNameFromConfiguration and passed to the point
        /// calculation in GetPoints.
        /// </summary>
        public int AnalogChannelsCount
        {
            get { return _analogChannelsCount; }
            set { _analogChannelsCount = value; }
        }
        int _analogChannelsCount = 0;

        /// <summary>
        /// One-shot flag that the constructor sets; the first pass of the manager's Connected state
        /// clears it and copies the stream and device names from the configuration a single time.
        /// </summary>
        [NonSerialized]
        private bool GetDeviceName = false;

        private bool isDynamicUpdateStreamStateActive = true;
        public bool IsDynamicUpdateStreamStateActive
        {
            get { return isDynamicUpdateStreamStateActive; }
            set { isDynamicUpdateStreamStateActive = value; }
        }

        /// <summary>
        /// Port passed to the native connect; RsConnect writes 9000 back when it is 0, and the
        /// address constructor replaces it with any positive address port.
        /// </summary>
        public int DataPort = 9000;

        public DvrHDDevice()
            : this(Quasaren.Common.Enums.DeviceType.DVRHD)
        {
        }

        /// <summary>
        /// Seconds passed to BlockLogin when the device reports that login must wait.
        /// </summary>
        private const int LoginBlockedTime = 60;

        /// <summary>
        /// Indexed like Channels; when it is null, ExecuteUserCommandsOnStream calls
        /// SetChannelsDetails, and the reconciliation pass treats every stream as disabled.
        /// </summary>
        [NonSerialized]
        public bool[] StreamEnabledInDvr;
        /// <summary>
        /// Stream names in the same even/odd layout as Cameras; null entries leave the current
        /// camera name in place.
        /// </summary>
        [NonSerialized]
        public string[] StreamNameFromDVR;

        [NonSerialized]
        private Thread ConnectionManagerThread;
        /// <summary>
        /// True from the thread start in DoConnect until the Disconnect state ends the manager
        /// loop; DoConnect uses it to choose between starting a new thread and only changing the
        /// state.
        /// </summary>
        [NonSerialized]
        private bool IsConnectionManagerCreated = false;
        /// <summary>
        /// FIFO of per-stream commands; the manager runs at most one per pass and clears the queue
        /// on connect, disconnect and each error reconnect, so requests made before those steps are
        /// dropped.
        /// </summary>
        [NonSerialized]
        private SynchronizedCollection<ChannelState> CommandList = new SynchronizedCollection<ChannelState>();
        /// <summary>
        /// Written by the manager thread, by DoConnect and DoDisconnect, and by the connection
        /// callback when reading device information fails.
        /// </summary>
        [NonSerialized]
        private EnumOperation CurrentConnectionState = EnumOperation.Connect;
        /// <summary>
        /// Lets the recording-info refresh run once even when the recordings window is closed;
        /// every state except Connected sets it, and the worker clears it when it finishes.
        /// </summary>
        [XmlIgnore]
        public bool AllowToUpdateRecordingsInfoOnce { get; set; } = false;

        /// <summary>
        /// Connect leads to Connected or ConnectionError; ConnectionError keeps reconnecting until
        /// login succeeds; Disconnect tears down and ends the manager thread; Disconnected idles
        /// until DoConnect moves it back to Connect.
        /// </summary>
        private enum EnumOperation
        {
            Connect,
            Connected,
            Disconnect,
            Disconnected,
            Reconnect,
            ConnectionError
        }

        [NonSerialized]
        private Thread InfoRecWorker;
        /// <summary>
        /// Cooperative stop flag that InfoRecUpdater checks before each camera.
        /// </summary>
        [NonSerialized]
        private bool runInfoRecWorker;
        /// <summary>
        /// Keeps the manager's native connect, disconnect and stream calls from overlapping with
        /// each other and with the worker's per-camera refreshes.
        /// </summary>
        [NonSerialized]
        private object SyncObject = new object();
        /// <summary>
        /// The delegates are held in fields so the garbage collector does not reclaim them while
        /// native code still holds pointers to them.
        /// </summary>
        [NonSerialized]
        private RSNetConnectionCallback callback;
        [NonSerialized]
        private RSNetAlarmRptCallback callbackAlarm;
        [NonSerialized]
        private RSNetConnectionParamEx param;
        /// <summary>
        /// Latest raw message from the connection callback; only some of these values are copied
        /// into Status.
        /// </summary>
        [NonSerialized]
        private ConnectionMessage CurrentConnectionMessage = ConnectionMessage.RSNetMsgDownloadRecordOK;
        [NonSerialized]
        [XmlIgnore]
        public IntPtr ConnectionHandler;
        [NonSerialized]
        [XmlIgnore]
        public bool[] StreamIsWorking;
        /// <summary>
        /// PreviewParam, PreviewPlayID and PreviewID are parallel arrays with the same stream
        /// indexes as StreamIsWorking.
        /// </summary>
        [NonSerialized]
        private RSNetPreviewParam[] PreviewParam;
        [NonSerialized]
        private IntPtr[] PreviewPlayID;
        [NonSerialized]
        private IntPtr[] PreviewID;

        [NonSerialized]
        [XmlIgnore]
        public LoginRsp RSDeviceInformation;
        /// <summary>
        /// Built in the constructor and again in OpenInit; DoDisconnect releases it before
        /// requesting disconnect.
        /// </summary>
        [NonSerialized]
        internal PlaybackLimiter PlaybackControl;

        private System.Collections.Generic.List<ICamera> cameras;
        /// <summary>
        /// Maps the device's audio codec to a frame type; it is built in OpenInit, so CreateFrame
        /// needs OpenInit to have run before it handles audio.
        /// </summary>
        private Dictionary<AudioCodec, FrameType> audioDict;


        #region UpdateRecordingsInformationFromDeviceHardDrive

        /// <summary>
        /// Set to inProgress while the worker runs; the launch check needs readyToRun, so a second
        /// worker cannot start on top of the first.
        /// </summary>
        [NonSerialized]
        public UpdatingRecInfoStatus UpdatingRecInfoStatus = UpdatingRecInfoStatus.readyToRun;
        /// <summary>
        /// The Connected state calls this on every manager pass with 200, and the stamp throttles
        /// it; for example, a worker launched at 10:00:00 lets the next one start after 10:03:20.
        /// DoConnect resets the stamp to MinValue so the first Connected pass starts at once.
        /// Nothing runs unless the recordings window is open or the one-shot flag is set.
        /// </summary>
        private void UpdateRecordingsInformationFromDeviceHardDrive(double _updateDataEverySeconds)
        {
            if (!Quasaren.Common.Root.RecOpenWindow && !AllowToUpdateRecordingsInfoOnce)
                return;

            if (DateTime.Now.AddSeconds(-_updateDataEverySeconds) > stamp && UpdatingRecInfoStatus == UpdatingRecInfoStatus.readyToRun)
            {
                // A handle left from a finished run is joined and cleared before the new thread is
                // created.
                if (InfoRecWorker != null)
                    KillUpdateRecInfoThread();

                if (InfoRecWorker == null)
                {
                    InfoRecWorker = new Thread(InfoRecUpdater) { Name = $"InfoRecUpdaterThread" };
                    runInfoRecWorker = true;
                    InfoRecWorker.Start();
                }
                // The stamp marks the launch time, not the completion time, so a slow refresh uses
                // up part of the next interval.
                stamp = DateTime.Now;
            }
        }

        /// <summary>
        /// The attributes let this catch corrupted-state exceptions raised by native calls. Only
        /// cameras without a local record root folder ask the device for recording information,
        /// each under SyncObject. A failure on one camera is ignored, so the rest are still
        /// processed.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void InfoRecUpdater()
        {
            UpdatingRecInfoStatus = UpdatingRecInfoStatus.inProgress;
            try
            {
                foreach (DvrHDChannel st in Cameras)
                    if (runInfoRecWorker)
                    {
                        if (st.Record == null || String.IsNullOrEmpty(st.Record.RootFolder))
                            try { lock (SyncObject) { st.UpdateRemoteRecordsInfo(); } }
                            catch (Exception exc) { }
                    }
                    else
                        break;

            }
            catch
            {

            }
            finally
            {
                // Resetting these lets the next interval launch a worker, and uses up the one-shot
                // request.
                runInfoRecWorker = false;
                AllowToUpdateRecordingsInfoOnce = false;
                UpdatingRecInfoStatus = UpdatingRecInfoStatus.readyToRun;
            }
        }
        #endregion

        #region ConnectionManager

        /// <summary>
        /// Each pass handles the current state, then runs the reconnect block if login is not in
        /// effect, then sleeps 15 ms. Exceptions are swallowed and the loop goes on; only the
        /// Disconnect state sets work to false and ends the thread.
        /// </summary>
        private void ConnectionManager()
        {
            // SyncObject is non-serialized and may be null here, so it is created before any lock
            // uses it.
            if (SyncObject == null)
                SyncObject = new Object();
            bool work = true;

            while (work)
            {
                try
                {
                    switch (CurrentConnectionState)
                    {
                        case EnumOperation.Connect:
                            // The one-shot flag makes the first Connected pass refresh recording
                            // information.
                            AllowToUpdateRecordingsInfoOnce = true;
                            if (CommandList == null)
                                CommandList = new SynchronizedCollection<ChannelState>();
                            CommandList.Clear();
                            lock (SyncObject)
                            {
                                // RsConnect only starts the connection; the login result arrives
                                // through RSConnectionCallBack, which sets Status, and the 3 s
                                // sleep below gives it time to arrive.
                                RsConnect();
                            }
                            // Queues a Stop for every existing stream before the native channel
                            // command is sent.
                            SetChannelsDetails();
                            Thread.Sleep(3000);
                            // If DoDisconnect requested teardown during the wait, the state is
                            // left as it is so the next pass runs Disconnect.
                            if (CurrentConnectionState == EnumOperation.Disconnect)
                                break;
                            if (Status == ConnectionMessage.RSNetMsgLoginSuccess)
                                CurrentConnectionState = EnumOperation.Connected;
                            else
                                CurrentConnectionState = EnumOperation.ConnectionError;
                            break;
                        case EnumOperation.Connected:
                            // Stream work runs under SyncObject: the queued command first, then
                            // reconciliation. The recording-info check sits in finally, so it runs
                            // even when stream handling throws.
                            if (IsConnected)
                                lock (SyncObject)
                                {
                                    try
                                    {
                                        try
                                        {
                                            if (GetDeviceName)
                                            {
                                                GetDeviceName = false;
                                                GetStreamNamesFromConfiguration();
                                                GetDeviceNameFromConfiguration();
                                            }
                                            // StreamIsWorking stays null until
                                            // PreparePreviewParams runs on login success, so this
                                            // guard also keeps stream handling off before the
                                            // first successful login.
                                            if
                                                (
                                                    (ConnectionHandler != IntPtr.Zero) &&
                                                    (StreamIsWorking != null)
                                                )
                                            {
                                                ExecuteUserCommandsOnStream();
                                                // check if Stream using in other modules and this stream is running, not stop it
                                                SetStreamStateDependingIfItIsUsedInOtherModules();
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            Console.WriteLine(exc.ToString());
                                        }
                                    }
                                    finally
                                    {
                                        UpdateRecordingsInformationFromDeviceHardDrive(200);
                                    }
                                }
                            break;
                        // Waits 1 s, stops every stream, closes the native connection, stops the
                        // worker, then resets Status and the created flag so a later DoConnect
                        // starts a new manager thread.
                        case EnumOperation.Disconnect:
                            AllowToUpdateRecordingsInfoOnce = true;
                            CommandList.Clear();
                            Thread.Sleep(1000);
                            lock (SyncObject)
                            {
                                RsDisconnect();
                            }
                            KillUpdateRecInfoThread();
                            Thread.Sleep(500);
                            CurrentConnectionState = EnumOperation.Disconnected;
                            Status = ConnectionMessage.RsNetMsgUnknownState;
                            IsConnectionManagerCreated = false;
                            work = false;
                            break;
                        // Idle state: keeps the queue empty and the one-shot flag set until
                        // DoConnect switches to Connect.
                        case EnumOperation.Disconnected:
                            AllowToUpdateRecordingsInfoOnce = true;
                            CommandList.Clear();
                            break;
                        // Stops every stream and marks it stopped; the reconnect itself happens in
                        // the block after the switch.
                        case EnumOperation.ConnectionError:
                            AllowToUpdateRecordingsInfoOnce = true;
                            KillUpdateRecInfoThread();
                            if (StreamIsWorking != null)
                            {
                                lock (SyncObject)
                                {
                                    for (int i = 0; i < Channels.Count; i++)
                                    {
                                        ManualStopOnChannel(i);
                                        StreamIsWorking[i] = false;
                                    }
                                }
                            }
                            break;
                    }
                    // Runs when login is not in effect while Connected or in error. Example: the
                    // callback sets Status to ConnectClosed; on the next pass the state becomes
                    // ConnectionError, the connection is closed and opened again, and if success
                    // arrives within about 3 s the state returns to Connected. Otherwise the next
                    // pass stops the streams and retries, taking about 7 s plus
                    // SetChannelsDetails' 1 s each time.
                    if (Status != ConnectionMessage.RSNetMsgLoginSuccess)
                    {
                        if ((CurrentConnectionState == EnumOperation.Connected) ||
                        (CurrentConnectionState == EnumOperation.ConnectionError))
                        {
                            CurrentConnectionState = EnumOperation.ConnectionError;
                            CommandList.Clear();
                            lock (SyncObject)
                            {
                                Thread.Sleep(3000);
                                RsDisconnect();
                                Thread.Sleep(1000);
                                RsConnect();
                            }
                            SetChannelsDetails();
                            Thread.Sleep(3000);
                            // A Disconnect requested during the retry is not overwritten.
                            if (Status == ConnectionMessage.RSNetMsgLoginSuccess && CurrentConnectionState != EnumOperation.Disconnect)
                                CurrentConnectionState = EnumOperation.Connected;
                        }
                    }
                    // Sets the pace of the loop, and so the rate at which queued commands are
                    // taken.
                    Thread.Sleep(15);
                }
                catch
                {
                    Thread.Sleep(15);
                }
            }
        }

        /// <summary>
        /// Interrupt wakes the worker from any sleep or wait, and Join blocks the caller until the
        /// worker's current refresh ends. The status is reset so a new worker can be launched.
        /// </summary>
        private void KillUpdateRecInfoThread()
        {
            runInfoRecWorker = false;
            InfoRecWorker?.Interrupt();
            InfoRecWorker?.Join();
            InfoRecWorker = null;
            UpdatingRecInfoStatus = UpdatingRecInfoStatus.readyToRun;
        }

        /// <summary>
        /// A stream may run only while its channel reports that some module is using it;
        /// canStopStream is the negation.
        /// </summary>
        private bool canRunStream(int index)
        {
            DvrHDChannel dvrch = (Channels[index] as DvrHDChannel);
            return dvrch.IsChannelIsUsingNow();
        }

        private bool canStopStream(int index)
        {
            DvrHDChannel dvrch = (Channels[index] as DvrHDChannel);
            return !dvrch.IsChannelIsUsingNow();
        }

        /// <summary>
        /// Enabled and in-use streams are started, and unused ones are stopped; a disabled stream
        /// is stopped only when unused, so one still in use keeps running. Start and stop skip
        /// streams already in the target state through StreamIsWorking.
        /// </summary>
        private void SetStreamStateDependingIfItIsUsedInOtherModules()
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                if (StreamEnabledInDvr != null && StreamEnabledInDvr[i])
                {
                    if (canRunStream(i))
                        RSSmartStartChannel(i);
                    else
                    if (canStopStream(i))
                        RSSmartStopChannel(i);
                }
                else
                if (canStopStream(i))
                    RSSmartStopChannel(i);
            }
        }

        /// <summary>
        /// Takes the head command, applies it and removes it even when it throws; Run still needs
        /// the stream enabled and in use, while Stop is applied without conditions. Only one
        /// command is handled per call.
        /// </summary>
        private void ExecuteUserCommandsOnStream()
        {
            if (StreamEnabledInDvr == null)
                SetChannelsDetails();
            if (CommandList == null)
            {
                CommandList = new SynchronizedCollection<ChannelState>();
            }
            else if (CommandList.Count > 0 && StreamIsWorking.Length > CommandList[0].ChannelNumber)
            {
                int ch = CommandList[0].ChannelNumber;
                ChannelCommand cmd = CommandList[0].Command;
                try
                {
                    switch (cmd)
                    {
                        case ChannelCommand.Run:
                            if (StreamEnabledInDvr[ch])
                                if (canRunStream(ch))
                                    RSSmartStartChannel(ch);
                            break;
                        case ChannelCommand.Stop:
                            RSSmartStopChannel(ch);
                            break;
                    }
                }
                catch (Exception exc)
                {
                    Console.WriteLine("StreamEnabledInDvr is null " + exc.ToString());
                }
                CommandList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Manual Stop On Channel Number
        /// </summary>
        /// <param name="_channelNumber"></param>
        private void ManualStopOnChannel(int _channelNumber)
        {
            if (StreamIsWorking == null || !(StreamIsWorking.Length > _channelNumber))
                return;
            RSSmartStopChannel(_channelNumber);
        }

        #endregion

        #region RS
        /// <summary>
        /// Delegates are created once and reused on later connects. The native encryption setting
        /// is turned on before the connection starts, and the handle is stored at once, while the
        /// login outcome arrives later through the callback.
        /// </summary>
        private void RsConnect()
        {
            if (callback == null)
                callback = new RSNetConnectionCallback(RSConnectionCallBack);
            if (callbackAlarm == null)
                callbackAlarm = new RSNetAlarmRptCallback(RSAlarmRtpCallback);

            NativeMethods.RSNetSetEncription(true);
            // Connect to the device
            param = new RSNetConnectionParamEx();
            param.IP = Address.GetAddress();
            param.UserName = Login;
            param.Password = Password;
            // The fallback is written back to DataPort, so the setting shows 9000 afterwards.
            if (DataPort == 0)
                DataPort = 9000;
            param.Port = (uint)DataPort;
            param.AutoReconnect = 1;
            param.Wnd = 0;
            param.Message = 0x671;
            param.AlarmRptCallback = callbackAlarm;
            param.AlarmRptDesired = 1;
            param.ConnCallback = callback;
            param.nLoginType = 0;
            param.IDServerName = null;


            ConnectionHandler = NativeMethods.RSNetConnectionStartEx(ref param);
        }

        private void RsDisconnect()
        {
            for (int i = 0; i < ChannelsCount; i++)
                ManualStopOnChannel(i);

            // The handle is passed by reference, so the native call can update the field.
            NativeMethods.RSNetConnectionStop(ref ConnectionHandler);
        }
        #endregion

        #region Function_
        /// <summary>
        /// The first call starts the manager thread, waits 1 s and reports the Status at that
        /// moment; login arrives asynchronously, so a slow login gives Error here while the manager
        /// still reaches Connected later. The device check comes before the status check, so
        /// SuchDeviceTypeNotSupported wins when both apply.
        /// </summary>
        protected override ReturnCode DoConnect()
        {
            ReturnCode res = base.DoConnect();
            stamp = DateTime.MinValue;
            if (IsConnectionManagerCreated == false)
            {
                // Waits for any earlier manager thread to exit fully before starting a new one.
                if (ConnectionManagerThread != null)
                    while (ConnectionManagerThread.IsAlive)
                        Thread.Sleep(50);
                CurrentConnectionState = EnumOperation.Connect;
                ConnectionManagerThread = new Thread(ConnectionManager);
                ConnectionManagerThread.Start();
                IsConnectionManagerCreated = true;
                Thread.Sleep(1000);

                if (!IsCalsavexDevice())
                    return ReturnCode.SuchDeviceTypeNotSupported;

                if (Status == ConnectionMessage.RSNetMsgLoginSuccess)
                    return ReturnCode.OK;

                return ReturnCode.Error;
            }
            else
            {
                // With a thread already running, only the Disconnected state is moved back to
                // Connect; other states are left to the manager.
                if (CurrentConnectionState == EnumOperation.Disconnected)
                    CurrentConnectionState = EnumOperation.Connect;
                Thread.Sleep(1000);

                if (!IsCalsavexDevice())
                    return ReturnCode.SuchDeviceTypeNotSupported;

                if (Status == ConnectionMessage.RSNetMsgLoginSuccess)
                    return ReturnCode.OK;
                else
                    return ReturnCode.Error;
            }
        }

        /// <summary>
        /// The teardown itself happens on the manager thread, which first waits 1 s, so the native
        /// disconnect can finish after this method returns.
        /// </summary>
        protected override ReturnCode DoDisconnect()
        {
            PlaybackControl.ReleaseAll();
            CurrentConnectionState = EnumOperation.Disconnect;
            Thread.Sleep(500);
            return base.DoDisconnect();
        }

        /// <summary>
        /// Passes the structure's marshalled size so the native call can fill it; it returns false
        /// on native failure or on an exception, and the caller then treats the login as failed.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private bool RSUpdateDeviceInformation()
        {
            try
            {
                RSDeviceInformation = new LoginRsp();
                return NativeMethods.RSNetGetDevInfo(ConnectionHandler, ref RSDeviceInformation, (uint)Marshal.SizeOf(RSDeviceInformation));
            }
            catch (Exception ex)
            {
                Quasaren.Common.Root.LogSystemObject.AddLogException($"{ex.Message} {ex.StackTrace}");
                return false;
            }
        }

        /// <summary>
        /// Builds two preview entries per recorder channel in the Cameras layout. Example: index 4
        /// gets channel 2, type 0 and the main callback, while index 5 gets channel 2, type 1 and
        /// the sub callback. An exception is swallowed and can leave the arrays partly set up.
        /// </summary>
        private void PreparePreviewParams()
        {
            try
            {
                if (Channels == null)
                    return;
                StreamIsWorking = new bool[Channels.Count];
                PreviewID = new IntPtr[Channels.Count];
                PreviewPlayID = new IntPtr[Channels.Count];
                PreviewParam = new RSNetPreviewParam[Channels.Count];

                for (int i = 0; i < Channels.Count; i++)
                {
                    PreviewParam[i] = new RSNetPreviewParam();
                    PreviewParam[i].Param.Content = 0;
                    PreviewParam[i].Param.timepos = 0;
                    PreviewParam[i].AutoReconnect = true;
                    PreviewParam[i].Wnd = 0;
                    PreviewParam[i].Message = 0x671;
                    PreviewParam[i].Protocol = 0;
                    PreviewParam[i].UserParam = 1;
                    if (i % 2 == 0)
                    {
                        PreviewParam[i].Param.Channel = (uint)(i) / 2;
                        PreviewParam[i].Param.Type = 0;
                        PreviewParam[i].DataCallback = RSPreviewMainPlayDataCallBack;
                    }
                    else
                    {
                        PreviewParam[i].Param.Channel = (uint)(i - 1) / 2;
                        PreviewParam[i].Param.Type = 1;
                        PreviewParam[i].DataCallback = RSPreviewDivisionPlayDataCallBack;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a player instance with no window, starts it and then opens the device preview;
        /// the stream counts as working only when both player calls return 0. Otherwise the preview
        /// and player are torn down and both handles zeroed, so a later pass can try again.
        /// </summary>
        public void RSSmartStartChannel(int i)
        {
            if (!StreamIsWorking[i])
            {
                PreviewPlayID[i] = Quasaren.Devices.DvrHD.rsPlay.NativeMethods.RSPlayCreatePlayInstance(2);
                int res1 = Quasaren.Devices.DvrHD.rsPlay.NativeMethods.RSPlaySetPlayWnd(PreviewPlayID[i], IntPtr.Zero);
                int res2 = Quasaren.Devices.DvrHD.rsPlay.NativeMethods.RSPlayStartPlay(PreviewPlayID[i]);
                PreviewID[i] = NativeMethods.RSNetStartPreview(ConnectionHandler, ref PreviewParam[i]);
                if (res1 + res2 == 0)
                    StreamIsWorking[i] = true;
                else
                {
                    NativeMethods.RSNetStopPreview(ConnectionHandler, ref PreviewID[i]);
                    Quasaren.Devices.DvrHD.rsPlay.NativeMethods.RSPlayStopPlay(PreviewPlayID[i]);
                    Quasaren.Devices.DvrHD.rsPlay.NativeMethods.RSPlayDestroyPlayInstance(PreviewPlayID[i]);
                    PreviewID[i] = (IntPtr)0;
                    PreviewPlayID[i] = new IntPtr(0);
                }
            }
        }

        /// <summary>
        /// The preview is stopped before the player. Handles are zeroed whether or not the player
        /// calls succeed, but the flag is cleared only when both return 0; a stream left flagged
        /// then stops at the zero-handle check on the next call.
        /// </summary>
        public void RSSmartStopChannel(int i)
        {
            if (StreamIsWorking[i])
            {
                if (PreviewPlayID[i] == new IntPtr(0))
                    return; // уже остановлено. сработают все модули. поэтому эта проверка
                NativeMethods.RSNetStopPreview(ConnectionHandler, ref PreviewID[i]);
                if (PreviewPlayID[i] == new IntPtr(0))
                    return; // уже остановлено. сработают все модули. поэтому эта проверка
                int res1 = Quasaren.Devices.DvrHD.rsPlay.NativeMethods.RSPlayStopPlay(PreviewPlayID[i]);
                int res2 = Quasaren.Devices.DvrHD.rsPlay.NativeMethods.RSPlayDestroyPlayInstance(PreviewPlayID[i]);
                PreviewID[i] = (IntPtr)0;
                PreviewPlayID[i] = new IntPtr(0);
                if (res1 + res2 == 0)
                    StreamIsWorking[i] = false;
            }
        }
        #endregion

        #region _CallBacks

        /// <summary>
        /// Under a debugger or in test mode every device is accepted; otherwise the decision rests
        /// on the MAC address in the login information.
        /// </summary>
        public bool IsCalsavexDevice()
        {
            if (System.Diagnostics.Debugger.IsAttached || Quasaren.Common.Static.Version.TestMode) return true;
            return Vss.Devices.CalsavexMACs.IsCalsavexMAC(RSDeviceInformation.MacAddr);
        }

        /// <summary>
        /// Runs on the SDK's thread. Only LoginSuccess, ConnectClosed and ConnectFail are copied
        /// into Status. On success it reads device information, where a failure forces
        /// ConnectionError so the manager retries, and for accepted devices it rebuilds cameras and
        /// I/O and, the first time only, the preview parameters.
        /// </summary>
        private void RSConnectionCallBack(IntPtr wparam, IntPtr lparam)
        {
            try
            {
                CurrentConnectionMessage = (ConnectionMessage)wparam;



                if (CurrentConnectionMessage == ConnectionMessage.RSNetMsgLoginSuccess || CurrentConnectionMessage == ConnectionMessage.RSNetMsgConnectClosed ||
                    CurrentConnectionMessage == ConnectionMessage.RSNetMsgConnectFail)
                    Status = CurrentConnectionMessage;

                if (CurrentConnectionMessage == ConnectionMessage.RSNetMsgLoginSuccess)
                {
                    if (!RSUpdateDeviceInformation())
                    {
                        Status = ConnectionMessage.RsNetMsgUnknownState;
                        CurrentConnectionState = EnumOperation.ConnectionError;
                        return;
                    }

                    System.Threading.Thread.Sleep(100);

                    if (IsCalsavexDevice())
                    {
                        UpdateCameras();
                        UpdateInputsCount();
                        UpdateOutputsCount();
                        if (PreviewParam == null)
                            PreparePreviewParams();
                    }
                }

                // A login-wait message blocks further logins for 60 seconds unless a block is
                // already running.
                if (CurrentConnectionMessage == ConnectionMessage.RSNetMsgLoginWait && !LoginIsBlocked())
                {
                    BlockLogin(LoginBlockedTime);
                }

                if (
                    CurrentConnectionMessage == ConnectionMessage.RSNetMsgLoginPasswordError ||
                    CurrentConnectionMessage == ConnectionMessage.RSNetMsgLoginNoUserName ||
                    CurrentConnectionMessage == ConnectionMessage.RSNetMsgLoginFail ||
                    CurrentConnectionMessage == ConnectionMessage.RSNetMsgLoginNoRight ||
                    CurrentConnectionMessage == ConnectionMessage.RSNetMsgNotSupportLoginType
                    )
                {
                    State = DeviceIPState.AuthorizationFailed;
                }

                // A failed connect is reported at once only when the stream-lost delay setting is
                // below 1.
                if (CurrentConnectionMessage == ConnectionMessage.RSNetMsgConnectFail && Quasaren.Common.Root.Setup.StreamLostEventDelay < 1)
                    State = DeviceIPState.ConnectionRequestFailed;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cameras are rebuilt only when their count differs from twice the channel number; for
        /// example, 8 recorder channels give 16 streams. Recordings on the old cameras are closed
        /// first, and each new camera is opened and starts live play on its own thread before the
        /// stream mode is applied again.
        /// </summary>
        private void UpdateCameras()
        {
            if (Cameras.Count != RSDeviceInformation.ChannelNum * 2)
            {
                if (Cameras.Count > 0)
                {
                    foreach (var cam in Cameras)
                    {
                        if (cam.Record != null) cam.Record.CloseInit(null);
                    }
                }
                Cameras.Clear();
                for (int i = 0; i < (RSDeviceInformation.ChannelNum) * 2; ++i)
                {
                    var chn = new DvrHDChannel(this, i);
                    Cameras.Add(chn);
                    chn.OpenInit(null);
                    new Thread(() => { ((DvrHDChannel)chn).PlayLive(); }).Start();
                }
                Device.ConfigureStreamMode(this, StreamMode);
            }
        }

        /// <summary>
        /// Outputs are only ever added: when there are fewer than AlarmOutNum, AlarmOutNum new
        /// outputs numbered from 0 are appended after the existing ones.
        /// </summary>
        private void UpdateOutputsCount()
        {
            if (DIO.Outputs.Count < RSDeviceInformation.AlarmOutNum)
            {
                for (int i = 0; i < RSDeviceInformation.AlarmOutNum; i++)
                    this.DIO.Outputs.Add(new Quasaren.Common.Base.DIO.DO(this, i));
            }
        }

        /// <summary>
        /// Unlike outputs, inputs are rebuilt from scratch whenever the count differs.
        /// </summary>
        private void UpdateInputsCount()
        {
            if (DIO.Inputs.Count != RSDeviceInformation.AlarmInNum)
            {
                DIO.Inputs.Clear();
                for (int i = 0; i < RSDeviceInformation.AlarmInNum; i++)
                    this.DIO.Inputs.Add(new Quasaren.Common.Base.DIO.DI(this, i));
            }
        }

        /// <summary>
        /// The Stop commands only join the queue, and the manager carries them out later, one per
        /// pass; the 1 s wait comes before the native command with its fixed type codes. Errors are
        /// logged.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void SetChannelsDetails()
        {
            try
            {
                foreach (CameraChannel chan in Channels)
                {
                    ChangeStreamState(new ChannelState(chan.Index, ChannelCommand.Stop));
                }
                Thread.Sleep(1000);

                RSNetCmdParam cmdParam = new RSNetCmdParam();
                cmdParam.ParamMainType = 890;
                cmdParam.ParamSubType = 611;

                NativeMethods.RSNetSimpleCmd(ConnectionHandler, ref cmdParam);

            }
            catch (System.Exception ex)
            {
                Quasaren.Common.Root.LogSystemObject.AddLogException(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The main and sub wrappers select the stream by which callback fired; userParam plays no
        /// part.
        /// </summary>
        private void RSPreviewDivisionPlayDataCallBack(IntPtr data, uint size, IntPtr userParam)
        {
            RSPreviewDataCallBack(data, size, false);
        }

        private void RSPreviewMainPlayDataCallBack(IntPtr data, uint size, IntPtr userParam)
        {
            RSPreviewDataCallBack(data, size, true);
        }

        /// <summary>
        /// Treats the first 40 bytes as the frame header and rejects buffers shorter than that or
        /// whose payload would run past the end. The low 7 bits of the channel field give the
        /// recorder channel; the stream index is twice that, plus 1 for sub. Example: channel 3 on
        /// the sub callback gives stream 7. Any error drops the frame.
        /// </summary>
        private void RSPreviewDataCallBack(IntPtr data, uint size, bool IsMain)
        {
            try
            {
                if (data == IntPtr.Zero || size < 40)
                    return;
                RSFrameHead fi = (RSFrameHead)Marshal.PtrToStructure(data, typeof(RSFrameHead));
                if ((ulong)fi.FrameSize > (ulong)(size - 40))
                    return;
                byte[] frame = new byte[fi.FrameSize];

                Marshal.Copy(data + 40, frame, 0, (int)fi.FrameSize);
                // get channel number from fi
                int channelNumber = (fi.channel7encrypted1 & 127) * 2;
                if (!IsMain)
                    ++channelNumber;

                (Channels[channelNumber] as DvrHDChannel).AddFrame(CreateFrame(fi, frame));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Time of the last HDD-full alarm passed on, used to throttle repeats.
        /// </summary>
        [NonSerialized]
        private DateTime lastHddAlarmAppearStamp = System.DateTime.MinValue;
        /// <summary>
        /// When the device reports per-channel alarm masks, each set bit of Channel (channels 0-31)
        /// or Channel_EX (higher) produces one alarm, with the matching Status bit as on or off.
        /// Example: channel 37 reads word 0, bit 5. Other alarms go out once; HDD-full goes out at
        /// most once per 10 seconds.
        /// </summary>
        private void RSAlarmRtpCallback(ushort type, IntPtr data, uint size, IntPtr userParam)
        {
            try
            {
                RsNetAlarmRpt AlarmRpt = (RsNetAlarmRpt)Marshal.PtrToStructure(data, typeof(RsNetAlarmRpt));

                if (RSDeviceInformation.GetAlarmChns == 1 &&
                    (
                    type == (ushort)AlarmType.RSAlarmAnalogMotionBegin ||
                    type == (ushort)AlarmType.RSAlarmAnalogMotionEnd ||
                    type == (ushort)AlarmType.RSAlarmAnalogBlindBegin ||
                    type == (ushort)AlarmType.RSAlarmAnalogBlindEnd ||
                    type == (ushort)AlarmType.RSAlarmMD20)
                    )
                {
                    for (int i = 0; i < RSDeviceInformation.ChannelNum; i++)
                    {
                        int Ch = 0;
                        int Alarm = 0;

                        if (i < 32)
                        {
                            if (((AlarmRpt.Channel >> i) & 0x01) != 0)
                                Ch = i;
                            else
                                continue;
                            Alarm = (AlarmRpt.Status >> i) & 0x01;
                        }
                        else
                        {
                            if (((AlarmRpt.Channel_EX[(i / 32) - 1] >> (i % 32)) & 0x01) != 0)
                                Ch = i;
                            else
                                continue;
                            Alarm = ((int)AlarmRpt.Status_EX[(i / 32) - 1] >> (i % 32)) & 0x01;
                        }
                        MessageFactory.MakeAlarm(type).ExecuteAlarm(this, type, data, size, userParam, false, Ch, Alarm);
                    }
                }
                else
                {
                    if (type == (ushort)AlarmType.RSAlarmHDDFULL)
                    {
                        if (lastHddAlarmAppearStamp.AddSeconds(10) < System.DateTime.Now)
                        {
                            lastHddAlarmAppearStamp = System.DateTime.Now;
                            MessageFactory.MakeAlarm(type).ExecuteAlarm(this, type, data, size, userParam, true);
                        }
                        return;
                    }

                    MessageFactory.MakeAlarm(type).ExecuteAlarm(this, type, data, size, userParam, true);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region DataMessage

        /// <summary>
        /// Builds a motion event frame from a freshly constructed, empty motion payload.
        /// </summary>
        internal DataFrame CreateMotionFrame()
        {
            HeadFrameEvent hf = new HeadFrameEvent();
            hf.FrameType = FrameType.Motion;
            DataEventMotion dem = new DataEventMotion();
            return new DataFrame(hf, dem.ToArray());
        }

        /// <summary>
        /// Any frame kind or encoding not matched below keeps the VideoP_H264 default; for example,
        /// an I-frame with encode type 9 comes out as VideoP_H264.
        /// </summary>
        private FrameType FrameConverter(RSFrameHead frame)
        {
            FrameType type = Quasaren.Common.Enums.FrameType.VideoP_H264;

            if (frame.FrameType == Convert.ToByte('I'))
            {
                if ((frame.EncodeType == 1) || (frame.EncodeType == 2))
                    type = Quasaren.Common.Enums.FrameType.VideoI_H264;
                if ((frame.EncodeType == 7) || (frame.EncodeType == 8))
                    type = Quasaren.Common.Enums.FrameType.VideoI_MJPEG;
                if ((frame.EncodeType == 6))
                    type = Quasaren.Common.Enums.FrameType.VideoI_MPEG4;
                if ((frame.EncodeType == 3))
                    type = Quasaren.Common.Enums.FrameType.VideoI_YCbCr;
            }
            if (frame.FrameType == Convert.ToByte('P'))
            {
                if ((frame.EncodeType == 1) || (frame.EncodeType == 2))
                    type = Quasaren.Common.Enums.FrameType.VideoP_H264;
                if ((frame.EncodeType == 7) || (frame.EncodeType == 8))
                    type = Quasaren.Common.Enums.FrameType.VideoP_MJPEG;
                if ((frame.EncodeType == 6))
                    type = Quasaren.Common.Enums.FrameType.VideoP_MPEG4;
                if ((frame.EncodeType == 3))
                    type = Quasaren.Common.Enums.FrameType.VideoP_YCbCr;
            }
            // Encode types 4 and 5 map to H.265 for any frame kind, and this check runs last so it
            // overrides the I/P mapping above; an I-frame is marked as the H.265 key frame.
            if ((frame.EncodeType == 4) || (frame.EncodeType == 5))
                type = frame.FrameType == Convert.ToByte('I') ? Quasaren.Common.Enums.FrameType.VideoKeyH265 : Quasaren.Common.Enums.FrameType.VideoP_H265;

            return type;
        }

        internal DataFrame CreateFrame(RSFrameHead fi, byte[] data, bool isPlayback = false)
        {
            HeadFrame h = null;
            DataFrame f;

            if (fi.FrameType == Convert.ToByte('A'))
            {
                HeadFrameAudio ha = new HeadFrameAudio();
                RSAudioHead ai = Quasaren.Devices.Nvr5k.Utils.ByteArrayToStruct<RSAudioHead>(fi.Frame, 0);
                int SamplingRate = (int)ai.SampleRate;
                int Channels = (int)ai.Channels;
                int BitsPerSample = (int)ai.BitsPerSample;
                int pLen = (int)ai.PackLen;

                if (audioDict.ContainsKey((AudioCodec)fi.EncodeType))
                    ha.FrameType = audioDict[(AudioCodec)fi.EncodeType];
                else
                    ha.FrameType = FrameType.AudioG711Law; 

                ha.SamplingFrequency = (ushort)SamplingRate;
                ha.BitsPerSample = (byte)BitsPerSample;
                ha.Channel = (byte)(Channels);
                ha.DataLength = pLen - 4;
                byte[] c = new byte[ha.DataLength];
                // skip WORD len
                Array.Copy(data, 4, c, 0, ha.DataLength);
                data = c;
                h = ha;
            }
            else if (fi.FrameType == Convert.ToByte('I') || fi.FrameType == Convert.ToByte('P'))
            {
                HeadFrameVideo ha = new HeadFrameVideo();

                RSVideoHead vi = Quasaren.Devices.Nvr5k.Utils.ByteArrayToStruct<RSVideoHead>(fi.Frame, 0);
                int Width = (int)vi.Width;
                int Height = (int)vi.Height;
                ha.Resolution = new System.Drawing.Size(Width, Height);
                ha.FrameType = FrameConverter(fi);
                h = ha;
            }
            else
                return null;
            // Time is divided by 1000 and added as milliseconds to the 1970 base, which reads it
            // as microseconds; 1,500,000 gives 1,500 ms after that base.
            h.TimeStamp = new DateTime(1970, 1, 1).AddMilliseconds(fi.Time / 1000);
            f = new DataFrame(h, data);
            if (isPlayback) f.DataTimeStamp = new DateTime(1970, 1, 1).AddMilliseconds(fi.Time / 1000);
            return f;
        }
        #endregion

        #region Overrides
        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            base.OnConnectionLost(e);
        }

        /// <summary>
        /// A name still equal to the default type name is replaced by the name the device reports,
        /// and one reported model code is mapped to a display name.
        /// </summary>
        protected override void OnConnected(DeviceEventArgs e)
        {
            base.OnConnected(e);
            if (Name == Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[Quasaren.Common.Enums.DeviceType.NVR4] ||
                Name == Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[Quasaren.Common.Enums.DeviceType.DVRHD]
                )
                Name = RSDeviceInformation.DeviceName;
            if (Name == "N4016")
                Name = "NVR-4116-H1";
        }

        protected override void OnAuthorizationFailed(DeviceIPEventArgs e)
        {
            base.OnAuthorizationFailed(e);
        }

        /// <summary>
        /// Output changes are ignored while not connected.
        /// </summary>
        public override void SetOutput(int ch, bool state)
        {
            if (IsConnected)
                base.SetOutput(ch, state);
        }
        #endregion
        /// <summary>
        /// Copies names in main/sub pairs and keeps the current name wherever an entry is null; a
        /// null array or a shorter camera list ends in an exception that is printed, not thrown.
        /// </summary>
        public void GetStreamNamesFromConfiguration()
        {
            try
            {
                for (int i = 0; i < StreamNameFromDVR.Length / 2; i++)
                {
                    if (StreamNameFromDVR[i * 2] != null)
                        Cameras[i * 2].Name = StreamNameFromDVR[i * 2];
                    if (StreamNameFromDVR[i * 2 + 1] != null)
                        Cameras[i * 2 + 1].Name = StreamNameFromDVR[i * 2 + 1];
                }

            }
            catch (IndexOutOfRangeException exc)
            {
                Console.WriteLine(exc.ToString());
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }


        }

        /// <summary>
        /// The name is replaced only when the device reports a non-empty one, while the analog
        /// count is taken whenever the name is non-null.
        /// </summary>
        public void GetDeviceNameFromConfiguration()
        {
            if (RSDeviceInformation.DeviceName != null && !String.IsNullOrEmpty(RSDeviceInformation.DeviceName))
                Name = RSDeviceInformation.DeviceName;
            if(RSDeviceInformation.DeviceName != null) AnalogChannelsCount = RSDeviceInformation.AnalogChNum;
        }

        public DateTime lastDateSuccesedConnection { get; set; }
        public bool lastTryConnectStateRaport { get; set; }

        /// <summary>
        /// Compares by reference and returns -1 when the camera is not one of this device's
        /// streams.
        /// </summary>
        public int GetCameraIndex(ICamera cam)
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                if (cam == Channels[i]) return i;
            }
            return -1;
        }

        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }

        /// <summary>
        /// Recreates the playback limiter and the audio codec map before the base class runs its
        /// own init.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            PlaybackControl = new PlaybackLimiter(this, 4, 1);
            audioDict = new Dictionary<AudioCodec, FrameType>
            {
                { AudioCodec.RSAudioEncodeAAC, FrameType.AudioAAC  },
                { AudioCodec.RSAudioEncodeADPCM_DVI4, FrameType.Audio_ADPCM } ,
                { AudioCodec.RSAudioEncodeADPCM_IMA, FrameType.AudioADPCM_IMA } ,
                { AudioCodec.RSAudioEncodeG711A, FrameType.AudioG711Law  },
                { AudioCodec.RSAudioEncodeG711U, FrameType.AudioG711Ulaw } ,
                { AudioCodec.RSAudioEncodeG726_16KBPS, FrameType.Audio_ADPCM } ,
                { AudioCodec.RSAudioEncodeG726_24KBPS, FrameType.Audio_ADPCM } ,
                { AudioCodec.RSAudioEncodeG726_32KBPS, FrameType.Audio_ADPCM } ,
                { AudioCodec.RSAudioEncodeG726_40KBPS, FrameType.Audio_ADPCM }
            };
            return base.OpenInit(cmd);
        }

        /// <summary>
        /// Only queues the request; the manager carries it out later, one per pass and only in the
        /// Connected state.
        /// </summary>
        public void ChangeStreamState(ChannelState _ch_st)
        {
            if (CommandList == null)
                CommandList = new SynchronizedCollection<ChannelState>();
            CommandList.Add(_ch_st);
        }

        public AnalysisType[] AvailableAnalyticsType
        {
            get
            {
                return new AnalysisType[] { 
                    AnalysisType.GPUObjectsClassification,
                    AnalysisType.DirectedMotion,
                    AnalysisType.CallanPullMode,
                    AnalysisType.PattonIPVideoInterface,
                    AnalysisType.UTCVideoFailureDetector,
                    AnalysisType.OnvifAnalytics,
                    AnalysisType.LenelPilot530,
                    AnalysisType.LenelOpenAccess4014
                };
            }
        }

        /// <summary>
        /// Only the IP, mask, gateway, DNS, credentials, old IP, MAC (colons turned into dashes),
        /// devULL and DHCP flag are passed on, with the port fixed at 9000; the other parameters
        /// are not used.
        /// </summary>
        public void ChangeIP(string mac, bool setIP, string ip, string mask, bool setGate, string gate, bool setDHCP, bool NewDHCP, string DHCP,bool setDNS, string DNS, string DNS2, string model, string proj, string name, string trigport, string slaveIP, string setLogin, string setPassword, bool setPort, string httpPort, string serial, string oldIP, ulong devULL, char WHATCAM, string deviceId)
        {
            SearcherDevices.Series4000.ChangeNetworkConfiguration(new SearcherDevices.Utilities.AddressChangeArgs(ip, mask, gate, DNS, DNS2, setLogin, setPassword, false), oldIP, mac.Replace(':', '-'), devULL, 9000, setDHCP);
        }

        [XmlIgnore]
        public override bool HddErrorEventSupported
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public string FirmwareVersion
        {
            get
            {
                return RSDeviceInformation.DevVer;
            }
        }

        /// <summary>
        /// Half the stream count is the number of recorder channels; for example, 16 streams give
        /// 8.
        /// </summary>
        public override int GetPoints()
        {
            return NvrRs.NvrRsDevice.GetDevicePoints
            (
                AnalogChannelsCount,
                ((this.ChannelsCount > 0) ? this.ChannelsCount / 2 : 0));
        }

        public ParamStatus HddStatus
        {
            get
            {
                return ParamStatus.Ok;
            }
        }

        /// <summary>
        /// The name comes from the type dictionary until a connection replaces it, GetDeviceName is
        /// set so the first Connected pass reads names from the device, and default credentials and
        /// stream mode are set.
        /// </summary>
        public DvrHDDevice(DeviceType DevType)
            : base(null)
        {
            WWWPort = 80;
            Type = DevType;
            Name = Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[DevType];
            GetDeviceName = true;
            StreamMode = DeviceStreamMode.DirectAndMainstream;
            Login = "admin";
            Password = "";
            PlaybackControl = new PlaybackLimiter(this, 4, 1);
        }

        /// <summary>
        /// A positive port in the address overrides the default data port.
        /// </summary>
        public DvrHDDevice(Quasaren.Common.Base.AddressIP Adress)
            : this()
        {
            Address = Adress.Clone();
            if (Adress.Port > 0)
                DataPort = Adress.Port;
        }

        [XmlIgnore]
        public List<ICamera> Cameras
        {
            get
            {
                if (cameras == null)
                    cameras = new System.Collections.Generic.List<ICamera>();
                return this.cameras;
            }
        }

        /// <summary>
        /// Counts streams, two per recorder channel.
        /// </summary>
        public override int ChannelsCount
        {
            get
            {
                return Cameras.Count;
            }
        }

        public bool IsVODsupported
        {
            get
            {
                return false;
            }
        }


        // for 4k inheritance
        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            // Builds a new list on every access, so changing it does not touch Cameras, and each
            // indexed use in a loop builds it again.
            get
            {
                List<ICameraStream> l = new List<ICameraStream>();
                foreach (ICamera c in Cameras)
                    l.Add(c);
                return l;
            }
        }

        #region IStreamEnabled Members

        public  override void SetConnectionLostIfNoStreams()
        {

        }
        #endregion

        public bool VideoOnDemand 
        {
            get
            {
                return true;
            }
            set
            { 
            }
        }

        /// <summary>
        /// A version containing "V6" is unsupported; a null version counts as supported.
        /// </summary>
        public bool FirmwareIsSupported()
        {
            if (FirmwareVersion != null && FirmwareVersion.Contains("V6"))
                return false;

            return true;
        }

        #region IMigrable Members

        /// <summary>
        /// Runs on the thread pool: it disconnects and closes this device, removes it, and inserts
        /// an NvrRs device at the same index. It then copies the settings, connects, copies each
        /// camera's folder, name, schedule and id by index, and restores the earlier connection
        /// state. On any exception the new device is removed and this one is put back, reopened and
        /// returned to its earlier state, with false as the result.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> Migrate()
        {
            System.Threading.Tasks.Task<bool> tsk =
            System.Threading.Tasks.Task.Run<bool>(() =>
            {
                var pOldDvrDevInterface = this as DvrHDDevice;

                bool wasConnected = IsConnected;
                int indexInDevices = Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices.IndexOf(this);

                pOldDvrDevInterface.Disconnect();
                pOldDvrDevInterface.CloseInit(null);  // даем возможно все отключиться..

                Quasaren.Common.Root.BaseQuasarenRoot.Devices.Remove(this);

                Quasaren.Common.Interfaces.Devices.IP.IDeviceIP pNvrRsDevNew =
                    pOldDvrDevInterface.Type == DeviceType.NVR4
                        ? new NvrRs.NvrRsDevice(DeviceType.NVR4016MEG)
                        : new NvrRs.NvrRsDevice();

                Quasaren.Common.Root.BaseQuasarenRoot.Devices.Add(pNvrRsDevNew, indexInDevices, true);

                try
                {
                    // дальше как обычно
                    pNvrRsDevNew.Address = pOldDvrDevInterface.Address;
                    pNvrRsDevNew.Login = pOldDvrDevInterface.Login;
                    pNvrRsDevNew.Password = pOldDvrDevInterface.Password;
                    pNvrRsDevNew.WWWPort = pOldDvrDevInterface.WWWPort;
                    (pNvrRsDevNew as NvrRs.NvrRsDevice).DataPort = pOldDvrDevInterface.DataPort;

                    pNvrRsDevNew.Description = pOldDvrDevInterface.Description;

                    pNvrRsDevNew.StreamMode = pOldDvrDevInterface.StreamMode;
                    pNvrRsDevNew.Name = pOldDvrDevInterface.Name;
                    pNvrRsDevNew.QuasarenId = pOldDvrDevInterface.QuasarenId;

                    pNvrRsDevNew.Connect();
                    
                    // The loop runs over the new device's channel count and indexes the old camera
                    // list with it, so an index past the old list throws and takes the rollback
                    // path.
                    for (int i = 0; i < pNvrRsDevNew.Channels.Count; i++)
                    {
                        var dstCam = (pNvrRsDevNew as NvrRs.NvrRsDevice).Cameras[i];
                        var srcCam = pOldDvrDevInterface.Cameras[i];
                        if (dstCam != null && srcCam != null)
                        {
                            dstCam.Record.RootFolder = srcCam.Record.RootFolder;
                            dstCam.Name = srcCam.Name;
                            dstCam.Schedule = srcCam.Schedule;
                            dstCam.QuasarenId = srcCam.QuasarenId;
                        }
                    }
                    pNvrRsDevNew.Name = pOldDvrDevInterface.Name;

                    if (!wasConnected)
                        DeviceIP.AsyncDisconnect(pNvrRsDevNew);
                    else
                        DeviceIP.ConnectAndPlay(pNvrRsDevNew, false);
                    return true;
                }
                catch (Exception exc)
                {
                    pNvrRsDevNew.Disconnect();
                    pNvrRsDevNew.CloseInit(null);
                    Quasaren.Common.Root.BaseQuasarenRoot.Devices.Remove(pNvrRsDevNew);
                    Quasaren.Common.Root.BaseQuasarenRoot.Devices.Add(pOldDvrDevInterface, indexInDevices, true);
                    pOldDvrDevInterface.OpenInit(null);
                    if (!wasConnected)
                        DeviceIP.AsyncDisconnect(pOldDvrDevInterface);
                    else
                        DeviceIP.ConnectAndPlay(pOldDvrDevInterface, false);
                    return false;
                }
            }
            
            );
            return await tsk;
        }
        #endregion


        /// <summary>
        /// Written by the connection callback and by the Disconnect state; the manager and
        /// DoConnect read it to decide whether login is in effect.
        /// </summary>
        [NonSerialized]
        public ConnectionMessage Status = ConnectionMessage.RsNetMsgUnknownState;


        /// <summary>
        /// Launch time of the last recording-info worker; starts at construction time, and
        /// DoConnect resets it to MinValue.
        /// </summary>
        [NonSerialized]
        DateTime stamp = DateTime.Now;
    }
}
