/*
 * Wraps a networked recorder, reached through the rsNet native library, as an IP device, and adds
 * a playback camera over its recordings. RSStartConnection registers callbacks with the library.
 * On login, the connection callback reads device information and rebuilds the camera list as two
 * streams per hardware channel: even indices are main streams and odd indices are division
 * streams. It also builds the I/O lists and preview parameters, then wakes threads waiting on
 * SyncConnect. Preview and alarm callbacks map hardware channels back to those indices and push
 * DataFrames into the matching DvrHDChannel. All disconnect paths go through RSStopConnection,
 * which tears down on a separate thread.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Serialization;
using Seldelor.Utilities.Threading;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.WatchDog;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.Nvr5k;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Interfaces;
using System.Drawing;
using System.Collections.Generic;

using Quasaren.Common;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Base.Time;
using rsNet = Quasaren.Devices.DvrHD.rsNet;

namespace Quasaren.Devices.DvrHDAnalog
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Device class for this recorder. The rsNet handles and preview arrays are marked
    /// NonSerialized because they only exist while a connection is live.
    /// </summary>
    [Serializable]
    [XmlType("DvrHDDeviceAnalog")]
    public class DvrHDDevice : DeviceIP, IDeviceVideo, IDevFirmware, INvrModel
    {
        #region Variables

        /// <summary>
        /// Readers handed out for this device; OpenInit creates the list if it is missing and never
        /// replaces an existing one.
        /// </summary>
        private List<IReader> readerList;
        [NonSerialized]
        public object ReaderSync = new object();
        /// <summary>
        /// TCP port passed to RSNetConnectionStart. It is overridden by a positive port in the
        /// constructor address, and reset to 9000 at connect time if it is 0.
        /// </summary>
        public int DataPort = 9000;
        public int ReaderCounter;
        private List<ICamera> cameras;
        [NonSerialized]
        private object syncConnect;
        [NonSerialized]
        private object syncDisconnect;
        [NonSerialized][XmlIgnore]
        public IntPtr ConnectionHandler;
        [NonSerialized]
        private rsNet.RSNetConnectionParam param;
        [NonSerialized]
        private rsNet.RSNetPreviewParam[] PreviewParam;
        [NonSerialized]
        private uint[] PreviewPlayID;
        [NonSerialized]
        private IntPtr[] PreviewID;
        [NonSerialized]
        public rsNet.LoginRsp RSDeviceInformation;
        [NonSerialized]
        private ReturnCode RSConnectionStatus;
        [NonSerialized][XmlIgnore]
        public bool[] PreviewStreamIsWatching;
        [NonSerialized]
        private bool Started = false;
        [NonSerialized]
        private ThreadRunner RecInfo;
        [NonSerialized]
        private Thread DisconnectThread;
        /// <summary>
        /// True while RSStopConnectionAsync is running. Starting and stopping both check it so that
        /// they do not overlap.
        /// </summary>
        [NonSerialized]
        private bool FlagThreadDisconnectWorking = false;

        #endregion

        #region Device land
        /// <summary>
        /// Sets defaults for a new device. The display name is looked up by DeviceType in the
        /// supported-device dictionary, so that entry must exist.
        /// </summary>
        public DvrHDDevice()
            : base(null)
        {
            WWWPort = 80;

            Type = DeviceType.DvrHDDevice_Analog;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.DvrHDDevice_Analog];
            StreamMode = DeviceStreamMode.Auto;
            Login = "admin";
            Password = "";

        }

        public DvrHDDevice(AddressIP Adress)
            : this()
        {
            // Stores a copy of the address, so later changes to the caller's object do not affect
            // this device.
            Address = Adress.Clone();
            // A port of 0 or less keeps the default DataPort of 9000.
            if (Adress.Port > 0)
            {
                DataPort = Adress.Port;
            }
        }
        /// <summary>
        /// Default model text. "Unknown" is itself a key in PointsByNvrModel, so an unset model
        /// resolves to 40 points.
        /// </summary>
        private string _nvrModel = "Unknown";
        public string NvrModel { get => _nvrModel; set => _nvrModel = value; }
        /// <summary>
        /// NVR-4104-H1-SET	4
        /// NVR-4108-H1 	8
        /// NVR-4116-H1	16
        /// NVR-4116-H1/F-II	16
        /// NVR-4204P4-H1	4
        /// NVR-4204P4-H1/F 4
        /// NVR-4204P4-H1/F-II 4
        /// NVR-4308P8-H1	8
        /// NVR-4408P8-H1/F	8
        /// NVR-4408P8-H1/F-II	8
        /// NVR-4416P16-H2/F	16
        /// NVR-4416P16-H2/F-II 16
        /// NVR-4532-H4/F    32
        /// NVR-4532-H4/F-II    32
        /// The rest of the models are unknown 40
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public static Dictionary<string, int> PointsByNvrModel = new Dictionary<string, int>
        {
            //NVR
            { "NVR-4104-H1-SET", 4 },
            { "NVR-4108-H1", 8 },
            { "NVR-4116-H1", 16 },
            { "NVR-4116-H1/F-II", 16 },
            { "NVR-4204P4-H1", 4 },
            { "NVR-4204P4-H1/F", 4 },
            { "NVR-4204P4-H1/F-II", 4 },
            { "NVR-4308P8-H1", 8 },
            { "NVR-4408P8-H1/F", 8 },
            { "NVR-4408P8-H1/F-II", 8 },
            { "NVR-4416P16-H2/F", 16 },
            { "NVR-4416P16-H2/F-II", 16 },
            { "NVR-4532-H4/F", 32 },
            //NHDR
            { "NHDR-4104AHD", 4 },
            { "NHDR-4104-H1", 4 },
            { "NHDR-4108AHD", 8 },
            { "NHDR-4108-H1", 8 },
            { "NHDR-4116AHD", 16 },
            { "NHDR-4116-H2", 16 },
            { "NHDR-4304AHD", 4 },
            { "NHDR-4304-H1", 4 },
            { "NHDR-4308AHD", 8 },
            { "NHDR-4308-H1", 8 },
            { "NHDR-4308-H2", 8 },
            { "NHDR-4316AHD", 16 },
            { "NHDR-ROS32-H2", 32 },
            { "NVR-4532-H4/F-II", 32 },
            { "Unknown", 40 },
        };

        /// <summary>
        /// Computes a licence point cost from the model and the application mode. For example,
        /// "NVR-4108-H1" maps to 8, which gives 16 in server mode, 8 in client mode and 24 in
        /// balance-server mode.
        /// </summary>
        public override int GetPoints()
        {
            int defaultPointsPrincipal = 4;
            // Used when the model text is not a key in the table (lookup is exact and
            // case-sensitive): 8 * 12 = 96.
            int defaultPointsSecondary = 8 * 12;
            try
            {
                string nvrModel = NvrModel;
                if (!string.IsNullOrEmpty(nvrModel))
                {
                    int points = 0;
                    if (PointsByNvrModel.TryGetValue(nvrModel, out points))
                    {
                        // A known model in any mode other than the three listed falls out of the
                        // switch and returns defaultPointsPrincipal (4).
                        switch (Root.ModeRun)
                        {
                            case ApplicationMode.MODE_SERVER: return points * 2;
                            case ApplicationMode.MODE_CLIENT: return points;
                            case ApplicationMode.MODE_BALANCE_SERVER: return points * 3;
                        }
                    }
                    else
                    {
                        return defaultPointsSecondary;
                    }
                }        
            }
            catch (Exception exception)
            {
                Root.LogSystemObject.AddLogException(exception.ToString());
            }
            // Reached for a null or empty model, an unlisted mode, or a caught exception.
            return defaultPointsPrincipal;
        }

        [XmlIgnore]
        public string FirmwareVersion
        {
            get
            {
                // Read from the LoginRsp copy filled at login. Before a successful login it holds
                // whatever a default struct holds.
                return RSDeviceInformation.DevVer;
            }
        }

        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            // Builds a new list on each call, in the same order as Cameras. Adding to or removing
            // from the result does not change Cameras, and repeated access costs a fresh copy each
            // time.
            get
            {
                List<ICameraStream> li = new List<ICameraStream>();

                foreach (ICamera cam in Cameras)
                {
                    li.Add(cam);

                }
                return li;
            }
        }
        /// <summary>
        /// Body of the RecInfo ThreadRunner. It waits 2 seconds per call and refreshes remote
        /// record information at most once every 300 seconds while connected.
        /// </summary>
        private void UpdateRecordInfo()
        {
            Thread.Sleep(2000);

            if (DateTime.Now.AddSeconds(-300) > stamp && IsConnected)
            {
                foreach (DvrHDChannel channel in Cameras)
                {
                    // Only main streams without a local recording root folder are refreshed.
                    // Division streams share the hardware channel of the preceding main stream.
                    if (channel.Record == null || string.IsNullOrEmpty(channel.Record.RootFolder))
                        if (!channel.IsDivisionStream)
                            try
                            {
                                // A failure on one channel is swallowed, so the remaining channels
                                // are still refreshed.
                                channel.UpdateRemoteRecordsInfo();
                            }
                            catch (Exception)
                            {

                            }
                }
                // The timestamp moves forward only after a refresh pass, so a disconnected device
                // is checked again on the next call.
                stamp = DateTime.Now;
            }
        }

        [NonSerialized]
        DateTime stamp = DateTime.Now;
        #endregion
        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }

        /// <summary>
        /// Resets per-open state before the base open runs. Started is cleared so that
        /// RSStartConnection can register a new native connection.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            ReaderCounter = 0;
            if (readerList == null)
            {
                readerList = new List<IReader>();
            }
            Started = false;
            ReaderSync = new object();
            return base.OpenInit(cmd);
        }

        [XmlIgnore]
        public List<ICamera> Cameras
        {
            get
            {
                // Created on first use, so a deserialized instance whose field is null still gets
                // a list.
                if (cameras == null)
                {
                    cameras = new List<ICamera>();
                }
                return cameras;
            }
        }

        /// <summary>
        /// Returns the position of cam in Channels by reference comparison, or -1 when it is
        /// absent. Each access to Channels builds a new copy, so each iteration copies the list
        /// again.
        /// </summary>
        public int GetCameraIndex(ICamera cam)
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                if (cam == Channels[i])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Always fails. It marks the device as AuthorizationFailed with the not-compatible text,
        /// runs the disconnect path, and returns FailEncoderConnectError.
        /// </summary>
        protected override ReturnCode DoConnect()
        {
            State = DeviceIPState.AuthorizationFailed;
            TextState = StaticTexts.text_NhdrAnalogNotCompatiblePleaseAddAsNHDR;
            DoDisconnect();
            return ReturnCode.FailEncoderConnectError;
        }

        protected object SyncConnect
        {
            get
            {
                // Created lazily because the backing field is NonSerialized and is therefore null
                // after deserialization. The same lock object is used for connect waits and
                // callback pulses.
                if (syncConnect == null)
                {
                    syncConnect = new object();
                }
                return syncConnect;
            }
        }

        protected object SyncDisconnect
        {
            get
            {
                // Guards the check-and-spawn in RSStopConnection, so concurrent callers cannot
                // start two disconnect threads.
                if (syncDisconnect == null)
                {
                    syncDisconnect = new object();
                }
                return syncDisconnect;
            }
        }

        /// <summary>
        /// Always reports true. Assigned values are discarded.
        /// </summary>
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

        public bool IsVODsupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Registers one native connection. The result arrives later through RSConnectionCallBack,
        /// not through a return value.
        /// </summary>
        private void RSStartConnection() 
        {
            if (Started)
            {
                return;
            } 
            // While a disconnect thread is still running, native setup is skipped, but Started is
            // still set to true at the end.
            if (!FlagThreadDisconnectWorking)
            {
                try
                {
                    // Preset to a failure code so that waiters woken early do not read a stale OK.
                    RSConnectionStatus = ReturnCode.MAX_FAIL;

                    // If library initialization fails, waiters are woken and the method returns
                    // without setting Started, so a later call can try again.
                    if (!rsNet.NativeMethods.RSNetInit())
                    {
                        lock (SyncConnect)
                        {
                            Monitor.PulseAll(SyncConnect);
                        }

                        return;
                    }
        
                    param = new rsNet.RSNetConnectionParam();

                    param.IP = Address.GetAddress();
                    param.UserName = Login;
                    param.Password = Password;
                    if (DataPort == 0)
                    {
                        DataPort = 9000;
                    }
                    param.Port = (uint)DataPort;
                    param.AutoReconnect = 1;
                    param.Wnd = 0;
                    // The same message value is passed here and in each preview parameter.
                    param.Message = 1649u;

                    // Alarm reports and connection state changes arrive on these instance-method
                    // callbacks.
                    param.AlarmRptCallback = RSAlarmRtpCallback;
                    param.AlarmRptDesired = 1;
                    param.ConnCallback = RSConnectionCallBack;

                    // The handle is kept for later preview, device-info and stop calls.
                    ConnectionHandler = rsNet.NativeMethods.RSNetConnectionStart(ref param);
                }
                catch (Exception)
                {

                }
            }
            Started = true;

        }

        /// <summary>
        /// Stops asynchronously. The caller returns before the native connection is closed, and a
        /// call is ignored when nothing was started or a stop is already under way.
        /// </summary>
        private void RSStopConnection()
        {
            lock (SyncDisconnect)
            {
                if (Started && !FlagThreadDisconnectWorking)
                {

                    try
                    {
                        DisconnectThread = new Thread(this.RSStopConnectionAsync);
                        DisconnectThread.Start();
                    }
                    catch (Exception)
                    {
                    }
                }
            }




        }

        /// <summary>
        /// Runs on DisconnectThread. It stops record polling, every preview stream and then the
        /// connection, in that order.
        /// </summary>
        private void RSStopConnectionAsync()
        {

            if (FlagThreadDisconnectWorking)
            {
                return;
            }
            FlagThreadDisconnectWorking = true;
            try
            {

                if (RecInfo != null)
                {
                    RecInfo.Stop();
                }

                // Streams are stopped before RSNetConnectionStop because RSStopChannel uses
                // ConnectionHandler.
                for (int i = 0; i < Channels.Count; i++)
                {
                    RSStopChannel(i);
                }

                rsNet.NativeMethods.RSNetConnectionStop(ref ConnectionHandler);
            }
            catch (Exception)
            {

            }
            // Both flags are cleared even after an exception, so a new RSStartConnection is
            // possible afterward.
            FlagThreadDisconnectWorking = false;
            Started = false;
        }

        private void RSUpdateDeviceInformation()
        {
            try
            {
                RSDeviceInformation = new rsNet.LoginRsp();
                // The struct size is passed to the native call together with the buffer.
                rsNet.NativeMethods.RSNetGetDevInfo(ConnectionHandler, ref RSDeviceInformation, (uint)Marshal.SizeOf(RSDeviceInformation));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Allocates the per-stream arrays from the current Channels count. It is called only when
        /// PreviewParam is null, so a later change in channel count does not resize these arrays.
        /// </summary>
        private void RSSetChannelsParam()
        {
            try
            {
                if (ConnectionHandler != null && Channels != null && ChannelsCount > 0)
                {

                    PreviewStreamIsWatching = new bool[Channels.Count];
                    PreviewID = new IntPtr[Channels.Count];
                    PreviewPlayID = new uint[Channels.Count];
                    PreviewParam = new rsNet.RSNetPreviewParam[Channels.Count];

                    for (int i = 0; i < Channels.Count; i++)
                    {
                        PreviewParam[i] = new rsNet.RSNetPreviewParam();

                        PreviewParam[i].Protocol = 0;

                        PreviewParam[i].Param.Content = 0;

                        PreviewParam[i].Param.timepos = 0;

                        // Even index uses type 0 and odd index uses type 1. For example, i = 5
                        // gives Type 1 on hardware channel 2, with the division callback.
                        PreviewParam[i].Param.Type = (i % 2 == 0) ? (byte)0 : (byte)1;

                        PreviewParam[i].Param.Channel = (uint)Math.Floor((double)i / 2);

                        PreviewParam[i].AutoReconnect = true;

                        PreviewParam[i].Wnd = 0;

                        PreviewParam[i].Message = 1649u;

                        PreviewParam[i].UserParam = 0;

                        // The callback chosen here tells RSPreviewDataCallBack which of the two
                        // stream indices a frame belongs to.
                        if (i % 2 == 0)
                        {
                            PreviewParam[i].DataCallback = RSPreviewMainPlayDataCallBack;
                        }
                        else
                        {
                            PreviewParam[i].DataCallback = RSPreviewDivisionPlayDataCallBack;
                        }

                    }

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Starts live preview for stream index i. The index must be within the arrays built by
        /// RSSetChannelsParam, otherwise the exception is swallowed and nothing starts.
        /// </summary>
        public void RSStartChannel(int i)
        {
            try
            {
                if (!PreviewStreamIsWatching[i])
                {
                    Console.WriteLine(" START INDEX " + i);
                    // Set before the native calls, so a failure partway through still leaves the
                    // stream marked as watching.
                    PreviewStreamIsWatching[i] = true;
                    
                    // A player instance is created and started before RSNetStartPreview, so data
                    // that arrives immediately has a player.
                    PreviewPlayID[i] = rsPlay.NativeMethods.RSPlayCreatePlayInstance(rsPlay.NativeConstants.PLAY_NETSTREAM_TYPE);
                    rsPlay.NativeMethods.RSPlaySetPlayWnd(PreviewPlayID[i], 0);
                    rsPlay.NativeMethods.RSPlayStartPlay(PreviewPlayID[i]);
                     
                    PreviewID[i] = rsNet.NativeMethods.RSNetStartPreview(ConnectionHandler, ref PreviewParam[i]);


                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops stream index i. It clears the watching flag first and returns without native calls
        /// when no player id was stored.
        /// </summary>
        public void RSStopChannel(int i)
        {
            try
            {
                if (PreviewStreamIsWatching[i])
                {
                    PreviewStreamIsWatching[i] = false;
                    if (PreviewPlayID[i] == 0)
                    {
                        return; 
                    }
                    Console.WriteLine(" STOP INDEX " + i);
                    // Preview is stopped first, then the player is stopped and destroyed.
                    // Afterward both ids are reset so that a restart begins from zero.
                    rsNet.NativeMethods.RSNetStopPreview(ConnectionHandler, ref PreviewID[i]);
                    rsPlay.NativeMethods.RSPlayStopPlay(PreviewPlayID[i]);
                    rsPlay.NativeMethods.RSPlayDestroyPlayInstance(PreviewPlayID[i]);
                    PreviewID[i] = IntPtr.Zero;
                    PreviewPlayID[i] = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles native connection messages. wparam carries the message code, and every outcome
        /// except the default case wakes threads waiting on SyncConnect.
        /// </summary>
        private void RSConnectionCallBack(IntPtr wparam, IntPtr lparam)
        {
            try
            {
                rsNet.ConnectionMessage connectionMessage = (rsNet.ConnectionMessage)(int)wparam;
                Trace.WriteLine("DVR HD CONNECTION MESSAGE" + connectionMessage);
                switch (connectionMessage)
                {
                    case rsNet.ConnectionMessage.RSNetMsgLoginSuccess:
                        {
                            RSUpdateDeviceInformation();
                            if(RecInfo == null)
                            {
                                // The ThreadRunner is created once and restarted on each
                                // successful login.
                                RecInfo = new ThreadRunner("DvrHDDevice.RecInfo", UpdateRecordInfo, QuasarenLogger.Instance.Video);
                            }
                            RecInfo.Restart();

                            Trace.WriteLine("AHD Connection establish");
                            // When the MAC check fails and test mode is off, the status becomes
                            // DeviceIsNotCalsavexHD and no cameras, I/O or previews are set up.
                            if (!CalsavexMACs.IsCalsavexMAC(RSDeviceInformation.MacAddr) && !Common.Static.Version.TestMode)
                            {
                                RSConnectionStatus = ReturnCode.DeviceIsNotCalsavexHD;                                                                
                            }
                            else
                            {
                                RSConnectionStatus = ReturnCode.OK;                                                                

                                // Two streams per hardware channel. For example, ChannelNum 4
                                // gives 8 cameras, and the list is rebuilt only when the count
                                // differs.
                                if (Cameras.Count != RSDeviceInformation.ChannelNum * 2)
                                {
                                    Cameras.Clear();
                                    for (int i = 0; i < RSDeviceInformation.ChannelNum * 2; i++)
                                    {
                                        Cameras.Add(new DvrHDChannel(this, i));
                                        
                                        // Each new camera starts live play as soon as it is added.
                                        Cameras[i].PlayLive();
                                    }
                                }
                                // Inputs are rebuilt from scratch whenever their count differs
                                // from AlarmInNum.
                                if (DIO.Inputs.Count != RSDeviceInformation.AlarmInNum)
                                {
                                    DIO.Inputs.Clear();
                                    for (int i = 0; i < RSDeviceInformation.AlarmInNum; i++)
                                    {
                                        DIO.Inputs.Add(new DI(this, i));
                                    }
                                }
                                // When fewer outputs exist than AlarmOutNum, AlarmOutNum new DO
                                // entries are appended after the existing ones.
                                if (DIO.Outputs.Count < RSDeviceInformation.AlarmOutNum)
                                {
                                    for (int i = 0; i < RSDeviceInformation.AlarmOutNum; i++)
                                    {
                                        DIO.Outputs.Add(new DO(this, i));
                                    }
                                }

                                Device.ConfigureStreamMode(this,StreamMode);

                                // Preview parameters are built once, after Cameras has its final
                                // size, because their arrays are sized from Channels.Count.
                                if (PreviewParam == null)
                                {
                                    RSSetChannelsParam();
                                }
                            }

                            lock (SyncConnect) { Monitor.PulseAll(SyncConnect); }
                        }
                        break;
                    // Every login rejection maps to the same AuthorizationFailed status and state.
                    case rsNet.ConnectionMessage.RSNetMsgLoginPasswordError:
                    case rsNet.ConnectionMessage.RSNetMsgLoginNoUserName:
                    case rsNet.ConnectionMessage.RSNetMsgLoginFail:
                    case rsNet.ConnectionMessage.RSNetMsgLoginNoRight:
                    case rsNet.ConnectionMessage.RSNetMsgNotSupportLoginType:
                        {

                            RSConnectionStatus = ReturnCode.AuthorizationFailed;
                            State = DeviceIPState.AuthorizationFailed;
                            lock (SyncConnect) { Monitor.PulseAll(SyncConnect); }
                        }
                        break;
                    case rsNet.ConnectionMessage.RSNetMsgOverMaxUser:
                        {

                            RSConnectionStatus = ReturnCode.FailEncoderConnectionsLimitExceeded;
                            lock (SyncConnect) { Monitor.PulseAll(SyncConnect); }
                        }
                        break;
                    case rsNet.ConnectionMessage.RSNetMsgConnectFail:
                        {
                            // A connection failure sets State to ConnectionLost. This can call
                            // OnConnectionLost, which stops the connection.
                            RSConnectionStatus = ReturnCode.MAX_FAIL;
                            State = DeviceIPState.ConnectionLost;
                            lock (SyncConnect) { Monitor.PulseAll(SyncConnect); }
                        }
                        break;
                    default:
                        {

                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void RSPreviewDivisionPlayDataCallBack(IntPtr data, System.UInt32 size, IntPtr userParam)
        {
            RSPreviewDataCallBack(data, size, false);
        }

        private void RSPreviewMainPlayDataCallBack(IntPtr data, System.UInt32 size, IntPtr userParam)
        {
            RSPreviewDataCallBack(data, size, true);
        }

        /// <summary>
        /// Converts one preview buffer into a DataFrame. The buffer is read as an RSFrameHead
        /// followed, after the first 40 bytes, by FrameSize bytes of payload.
        /// </summary>
        private void RSPreviewDataCallBack(IntPtr dataPreview, System.UInt32 size, bool IsMain)
        {
            try
            {
                // Buffers shorter than 40 bytes cannot hold the header region and are dropped.
                if (dataPreview == IntPtr.Zero || size < 40)
                {
                    return;
                }

                rsNet.RSFrameHead fi = (rsNet.RSFrameHead)Marshal.PtrToStructure(dataPreview, typeof(rsNet.RSFrameHead));
                // Rejects frames whose declared size would read past the end of the buffer.
                if (fi.FrameSize < 0 || fi.FrameSize > size - 40)
                {
                    return;
                }

                var data = new byte[fi.FrameSize];

                Marshal.Copy(dataPreview + 40, data, 0, (int)fi.FrameSize);

                // The low 7 bits give the hardware channel, which is doubled to a stream index.
                // For example, a value of 0x83 gives channel 3, so index 6 for the main stream and
                // 7 for the division stream.
                var channel = (fi.channel7encrypted1 & 0x7f) * 2 ;

                if (!IsMain)
                    channel += 1;

                (Channels[channel] as DvrHDChannel).AddFrame(CreateFrame(fi, data));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Handles alarm reports. Type 191 is read as a motion report, 192 as an input report and
        /// 189 as a video-loss report, each mapped to hardware channel * 2 and * 2 + 1.
        /// </summary>
        private void RSAlarmRtpCallback(ushort type, IntPtr data, System.UInt32 size, IntPtr userParam)
        {
            try
            {
                if (type == 191)
                {
                    var mot = (rsNet.MotionAlarmRpt)Marshal.PtrToStructure(data, typeof(rsNet.MotionAlarmRpt));
                    var channel = mot.Channel * 2;
                    var channelDivision = channel + 1;

                    var cam = Channels[(int)channel] as DvrHDChannel;
                    var camDiv = Channels[(int)channelDivision] as DvrHDChannel;

                    // Status 1 sets motion on both streams and queues a motion frame to each. Any
                    // other status clears motion without queuing a frame.
                    if (mot.Status == 1)
                    {
                        cam.IsMotionActive = true;
                        camDiv.IsMotionActive = true;

                        cam.AddFrame(CreateMotionFrame());
                        camDiv.AddFrame(CreateMotionFrame());
                    }
                    else
                    {
                        cam.IsMotionActive = false;
                        camDiv.IsMotionActive = false;
                    }
                }
                else if (type == 192)
                {
                    var inputTrigget = (rsNet.IOAlarmRpt)Marshal.PtrToStructure(data, typeof(rsNet.IOAlarmRpt));
                    // A non-zero status sets the input to true.
                    UpdateInputState((int)inputTrigget.Channel, Convert.ToBoolean(inputTrigget.Status));
                }
                else if (type == 189)
                {
                     var lost = (rsNet.VLossAlarmRpt)Marshal.PtrToStructure(data, typeof(rsNet.VLossAlarmRpt));

                     var channel = lost.Channel * 2;
                     var channelDivision = channel + 1;

                     var cam = Channels[(int)channel] as DvrHDChannel;
                     var camDiv = Channels[(int)channelDivision] as DvrHDChannel;

                     // The motion flag of both streams is flipped, based on the current flag of
                     // the main stream.
                     if (cam.IsMotionActive)
                     {
                         cam.IsMotionActive = false;
                         camDiv.IsMotionActive = false;
                     }
                     else
                     {
                         cam.IsMotionActive = true;
                         camDiv.IsMotionActive = true;
                     }
                }             
            }
            catch
            {

            }
        }


        /// <summary>
        /// Builds an event frame of type Motion whose payload is an empty DataEventMotion.
        /// </summary>
        internal DataFrame CreateMotionFrame()
        {
            var fiv = new HeadFrameEvent();

            fiv.FrameType = FrameType.Motion;


            var evts = new DataEventMotion();

            return new DataFrame(fiv, evts.ToArray());
        }

        /// <summary>
        /// Maps an RSFrameHead and its payload to a DataFrame. It returns null for frame types
        /// other than 'A', 'I' and 'P'.
        /// </summary>
        internal DataFrame CreateFrame(rsNet.RSFrameHead fi, byte[] data, bool isPlayback = false)
        {
            HeadFrame fr = null;
            if (fi.FrameType == Convert.ToByte('A'))
            {
                var hfia = new HeadFrameAudio();

                // The audio and video sub-headers are read from the bytes in fi.Frame, starting at
                // offset 0.
                var head = Nvr5k.Utils.ByteArrayToStruct<rsNet.RSAudioHead>(fi.Frame, 0);

                int sampleRate = (int)head.SampleRate;
                int numOfChannels = head.Channels;
                int bitsPerSample = head.BitsPerSample;
                int packLen = head.PackLen;

                hfia.FrameType = FrameType.AudioUnknown;
                hfia.SamplingFrequency = (ushort)sampleRate;
                hfia.BitsPerSample = (byte)bitsPerSample;
                hfia.Channel = (byte)numOfChannels;
                // The first 4 payload bytes are skipped. For example, a PackLen of 324 gives a
                // 320-byte chunk copied from offset 4.
                hfia.DataLength = packLen - 4;

                byte[] dataChunk = new byte[hfia.DataLength];
                Array.Copy(data, 4, dataChunk, 0, hfia.DataLength);

                data = dataChunk;

                fr = hfia;
            }
            else if (fi.FrameType == Convert.ToByte('I') || fi.FrameType == Convert.ToByte('P') )
            {
                var hfiv = new HeadFrameVideo();
                // Resolution and frame type are filled only for EncodeType 1 or 2. Other encodings
                // keep the defaults of HeadFrameVideo.
                if (fi.EncodeType == 1 || fi.EncodeType == 2)
                {
                    var head = Nvr5k.Utils.ByteArrayToStruct<rsNet.RSVideoHead>(fi.Frame, 0);
                    int width = head.Width;
                    int height = head.Height;

                    hfiv.Resolution = new Size(width, height);
                    if (fi.FrameType == Convert.ToByte('I'))
                    {
                        hfiv.FrameType = FrameType.I;
                    }
                    if (fi.FrameType == Convert.ToByte('P'))
                    {
                        hfiv.FrameType = FrameType.H264PFrame;
                    }
                }
                fr = hfiv;
            }
            else
            {
                return null;
            }
            // fi.Time is divided by 1000 and added as milliseconds since 1970-01-01. For example,
            // 1,000,000 gives 1970-01-01 00:00:01.
            fr.TimeStamp = new DateTime(1970, 1, 1).AddMilliseconds((fi.Time / 1000));
            var dframe = new DataFrame(fr, data);

            // Playback frames also carry the device time as DataTimeStamp.
            if (isPlayback)
                dframe.DataTimeStamp = new DateTime(1970, 1, 1).AddMilliseconds((fi.Time / 1000));

            return dframe;
        }

        protected override ReturnCode DoDisconnect()
        {
            // The native teardown starts on a separate thread, so the base disconnect may run
            // before it finishes.
            RSStopConnection();
            return base.DoDisconnect();
        }

        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            RSStopConnection();
            base.OnConnectionLost(e);
        }

        protected override void OnAuthorizationFailed(DeviceIPEventArgs e)
        {
            RSStopConnection();
            base.OnAuthorizationFailed(e);
        }

        public override void SetOutput(int ch, bool state)
        {
            // Output changes are ignored while the device is disconnected.
            if (IsConnected)
            {
                base.SetOutput(ch, state);
            }
        }
        [XmlIgnore]
        public List<IReader> ReaderList
        {
            get
            {
                return readerList;
            }
            set
            {
                readerList = value;
            }
        }
        #region Live     
        #endregion Live


    }



    /// <summary>
    /// Playback camera over a DvrHDChannel. It reports a connections-limit state when the channel
    /// provides no usable reader.
    /// </summary>
    public class DvrHDPlaybackChannel : Quasaren.Devices.VirtualCamera.VirtualCamera
    {
        public DvrHDChannel Channel
        {
            get
            {
                return BaseCamera as DvrHDChannel;
            }
        }
        /// <summary>
        /// The cast means this property is null whenever the underlying reader is not a
        /// DvrHDReader, including EmptyReader.
        /// </summary>
        public DvrHDReader Reader
        {
            get
            {
                return base.Reader as DvrHDReader;
            }
            set
            {
                base.Reader = value;
            }
        }
        #region Constructors initialization


        public DvrHDPlaybackChannel(ICamera channel)
            : base(channel)
        {
        }

        public DvrHDPlaybackChannel(DvrHDChannel channel)
            : base(channel)
        {
        }

        /// <summary>
        /// For client groups, nulls the minutes of day1 that lie outside the allowed window ending
        /// at the current minute. Index 0 and unlisted indices leave the day unchanged.
        /// </summary>
        public void HideRecordsOnPlayer(Day day1)
        {
            if (day1 != null)
            {
                if (BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.client)
                {
                    int mins;
                    switch (Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup.ShowRecordsComboIndex)
                    {
                        case 0:
                            return;
                        case 1:
                            // Index 1 allows 10 minutes. For example, at 14:30 only minutes 860 to
                            // 870 of the day (14:20 to 14:30) are kept.
                            mins = 10;
                            break;
                        case 2:
                            mins = 15;
                            break;
                        case 3:
                            mins = 30;
                            break;
                        case 4:
                            mins = 60;
                            break;
                        case 5:
                            mins = 2 * 60;
                            break;
                        case 6:
                            mins = 4 * 60;
                            break;
                        case 7:
                            mins = 8 * 60;
                            break;
                        case 8:
                            mins = 12 * 60;
                            break;
                        case 9:
                            mins = 24 * 60;
                            break;
                        case 10:
                            mins = 24 * 60 * 3;
                            break;
                        case 11:
                            mins = 24 * 60 * 7;
                            break;
                        case 12:
                            mins = 24 * 60 * 14;
                            break;
                        case 13:
                            mins = 24 * 60 * 21;
                            break;
                        case 14:
                            mins = 24 * 60 * 30;
                            break;
                        case 15:
                            mins = 24 * 60 * 60;
                            break;
                        case 16:
                            mins = 24 * 60 * 90;
                            break;
                        default:
                            return;
                    }
                    for (int i = 0; i < 24; i++)
                    {
                        for (int j = 0; j < 60; j++)
                        {
                            // A minute is kept only when it lies within the last mins minutes of
                            // today's clock. It must also satisfy two conditions: the date of the
                            // day stamp is not after now, and its day of month is at least
                            // today's.
                            if (new TimeSpan(0, i, j, 0).TotalMinutes >= new TimeSpan(0, DateTime.Now.Hour, DateTime.Now.Minute, 0).TotalMinutes - mins)
                            {
                                if (new TimeSpan(0, i, j, 0).TotalMinutes <= new TimeSpan(0, DateTime.Now.Hour, DateTime.Now.Minute, 0).TotalMinutes)
                                {
                                    if (day1.DayStamp.Date <= DateTime.Now)
                                    {
                                        if (day1.DayStamp.Day >= DateTime.Now.Day)
                                            continue;

                                    }
                                }

                            }

                            // All other minutes are cleared in hours that exist. A window larger
                            // than the current time of day keeps everything from midnight up to
                            // now.
                            if (day1.Hours[i] != null)
                            {
                                day1.Hours[i].minuts[j] = null;
                            }
                        }
                    }
                }
            }
        }
        #endregion Constructors initialization
        /// <summary>
        /// Takes the reader from the channel. An EmptyReader puts this camera into the LimitExceed
        /// state with the limit text.
        /// </summary>
        protected override void CreateReader()
        {
                IReader reader = Channel.getMyReader();

                base.Reader = reader;

                if (reader is FileSystem.Recorder.EmptyReader)
                {
                    State = ECameraState.LimitExceed;
                    base.State = ECameraState.LimitExceed;
                if (base.State == ECameraState.LimitExceed)
                {
                    this.TextState = StaticTexts.text_ConnectionsLimitExceeded;
                }
                }
        }

        public override string TextState
        {
            get
            {
                // The limit text is returned only when there is no reader or it is an EmptyReader,
                // and the state is LimitExceed.
                if (base.Reader is FileSystem.Recorder.EmptyReader || base.Reader == null)
                {
                    if (State == ECameraState.LimitExceed)
                    {
                        return StaticTexts.text_ConnectionsLimitExceeded;
                    }
                }
                return base.TextState;
            }
            set
            {
                base.TextState = value;
            }
        }

        
        public override string Info
        {
            get
            {
                if (this.Reader is not null)
                {
                    return base.Info;
                }
                return StaticTexts.text_ConnectionsLimitExceeded;

            }
        }

        public override ECameraState State
        {
            get
            {
                // Reader is null for any base reader that is not a DvrHDReader, so those cases
                // report LimitExceed regardless of the base state.
                if (this.Reader is not null)
                {
                    return base.State;
                }
                return ECameraState.LimitExceed;
            }
            set
            {
                base.State = value;
            }
        }

        /// <summary>
        /// Always returns true once Initialize has run.
        /// </summary>
        public bool Connect()
        {
            this.Initialize();
            return true;
        }

        /// <summary>
        /// Returns null when no reader is available.
        /// </summary>
        public override List<DateTimeAndCount> GetRecordedDate()
        {
            if (Reader != null)
            {
                return Reader.GetDatesAvaiableList();
            }
            return null;
        }
        /// <summary>
        /// Returns the FillDay result, or 1 when there is no reader or the call fails.
        /// </summary>
        public override int PlayableFillDay(DateTime date, bool onlyCache)
        {
            Day day = new Day();
            try
            {
                if (Reader != null)
                {
                    return Reader.FillDay(date, ref day, onlyCache);
                }
                else return 1;
            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block runs on every path, so CurrentDay always takes the filtered
                // hours and the requested date. When there is no reader or FillDay fails, those
                // hours come from an empty Day.
                HideRecordsOnPlayer(day);
                CurrentDay.Hours = day.Hours;
                CurrentDay.DayStamp = date;
            }
            return 1;
        }
    }
}
