/*
 * Manages one channel of a DvrHD device, where the device channel number is Index / 2. Frames
 * pushed in through AddFrame get a per-stream sequence id and set a new-data flag under a lock on
 * this object. The periodic FillBuffer call reads and clears that flag, and starts or stops the
 * device stream depending on demand. PTZ requests are clamped and mapped to a device command kept
 * in LastPtzCommand, so a later stop request reuses the last move. Remote recording ranges are
 * read from Record.Setting, which the partial in DvrHDChannel_Rec fills from device queries.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.FileSystem.Recorder;
using static Quasaren.FileSystem.Recorder.Reader;
using static Quasaren.FileSystem.Recorder.Recorder;
using Quasaren.Vss.DataStream;
using Quasaren.Devices.DvrHD.rsNet;
using rsNet = Quasaren.Devices.DvrHD.rsNet;
using System.Xml.Serialization;

namespace Quasaren.Devices.DvrHDAnalog
{
    #region Class DvrHDChannel
    [Serializable]
    [XmlType("DvrHDChannelA")]
    public partial class DvrHDChannel : CameraChannel, IMotion, IRemoteRecorder, IServerClass
    {
        /// <summary>
        /// Creates a DvrHDReader and registers it in the device's shared ReaderList while the list
        /// holds at most 3 entries, so up to 4 are created; past that an EmptyReader is returned.
        /// Any exception is swallowed and the method returns whatever res held, which is null if
        /// nothing was created.
        /// </summary>
        public IReader getMyReader()
        {
            IReader res = null;
            try
            {
                if (Device.ReaderSync == null)
                {
                    Device.ReaderSync = new Object();
                }

                if (Device.ReaderList == null)
                {
                    Device.ReaderList = new List<IReader>();
                }

                // The count check and the Add happen under one lock, so two concurrent callers
                // cannot both pass the check on the same count.
                lock (Device.ReaderSync)
                {
                    if (Device.ReaderList.Count <= 3)
                    {
                        res = new DvrHDReader(this);
                        Device.ReaderList.Add(res);
                    }
                    else
                    {
                        res = new EmptyReader();
                    }
                }
            }
            catch
            {
            }

            return res;
        }

        #region fields
        [NonSerialized]
        public DateTime LastFrame = DateTime.MinValue;

        [NonSerialized]
        internal bool IsMotionActive;

        [NonSerialized]
        private RecordInfo remoteRecordInfo;

        bool isMainStream = true;

        /// <summary>
        /// Holds the command of the last move or function so OnPtzStop can send a stop for that
        /// same command.
        /// </summary>
        [NonSerialized]
        private uint LastPtzCommand = (uint)rsNet.PTZFun.PTZ_DOWN;

        public bool IsMainStream
        {
            get
            {
                return isMainStream;
            }
            set
            {
                isMainStream = value;
            }
        }

        [NonSerialized]
        uint frameIdVideo = 0;
        /// <summary>
        /// Pre-increments, so the first video frame gets id 1; the audio and event counters below
        /// work the same way and run independently of each other.
        /// </summary>
        public uint GetNewFrameIdVideo()
        {
            frameIdVideo++;
            return frameIdVideo;
        }

        [NonSerialized]
        uint frameIdAudio = 0;
        public uint GetNewFrameIdAudio()
        {
            frameIdAudio++;
            return frameIdAudio;
        }

        [NonSerialized]
        uint frameIdEvent = 0;
        public uint GetNewFrameIdEvent()
        {
            frameIdEvent++;
            return frameIdEvent;
        }

        [NonSerialized]
        bool newData;
        public bool NewData
        {
            get { return newData; }
            set { newData = value; }
        }
        #endregion fields

        #region constructors
        public DvrHDChannel()
            :
            this(null, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of DvrHDChannel
        /// </summary>
        /// <param name="device">DvrHD device.</param>
        /// <param name="id">Index of the channel.</param>
        public DvrHDChannel(DvrHDDevice device, int id)
            :
            base(device, id)
        {
            Enabled = true;
            State = ECameraState.Recording;

            // This line assigns the field to itself, so IsMainStream stays true unless it is set
            // later, as the three-argument constructor does.
            this.IsMainStream = isMainStream;
            // Two indices map to one device channel: Index 4 and Index 5 are both named "Channel
            // 2".
            Name = "Channel " + (this.Index / 2).ToString();
        }

        /// <summary>
        /// Initializes a new instance of DvrHDChannel
        /// </summary>
        /// <param name="device">DvrHD device.</param>
        /// <param name="id">Index of the channel.</param>
        public DvrHDChannel(DvrHDDevice device, int id, bool isMainStream)
            :
            this(device, id)
        {
            this.IsMainStream = isMainStream;
        }
        #endregion constructors

        #region methods
        /// <summary>
        /// Stamps the frame with the next id of its stream type; frames of any other stream type
        /// keep the Id they arrived with. Returns false only for a null frame.
        /// </summary>
        internal bool AddFrame(DataFrame df)
        {
            if (df == null)
            {
                return false;
            }

            switch (df.head.StreamType)
            {
                case StreamType.Video:
                    df.head.Id = GetNewFrameIdVideo();
                    break;
                case StreamType.Audio:
                    df.head.Id = GetNewFrameIdAudio();
                    break;
                case StreamType.Event:
                    df.head.Id = GetNewFrameIdEvent();
                    break;
            }

            // Same lock FillBuffer takes when it reads and clears newData, so a frame added
            // between its check and reset cannot be lost.
            lock (this)
            {
                DataBuffer.AddFrame(df);
                newData = true;
            }
            return true;
        }

        public DvrHDDevice DeviceDvrHD
        {
            get
            {
                return Device;
            }
        }

        /// <summary>
        /// Hides the base Device with a cast, so base.Device must be a DvrHDDevice or every access
        /// here throws InvalidCastException.
        /// </summary>
        public new DvrHDDevice Device
        {
            get
            {
                return (DvrHDDevice)base.Device;
            }
        }
        #endregion methods

        #region ISettingsEditor members
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // The base value is stored before the null check, so a channel without a device
                // still records the setting but sends no start or stop.
                base.Enabled = value;
                if (this.Device == null)
                {
                    return;
                }

                if (value == false)
                {
                    this.Device.RSStopChannel(Index);
                }
                else
                {
                    this.Device.RSStartChannel(Index);
                }
            }
        }
        #endregion ISettingsEditor members

        #region membres for caction thread
        /// <summary>
        /// Keeps the device stream running while there is no key frame yet, someone is watching, a
        /// connection is active or a record folder is set, and stops it otherwise. Returns Ok only
        /// if at least one frame arrived since the previous call, and NotSent otherwise.
        /// </summary>
        protected override ReturnCode FillBuffer()
        {
            if (GetLastVideoKeyFrame() == null || IsWatching || ActiveConnectionCount > 0 || !string.IsNullOrEmpty(Record.RootFolder))
            {
                Device.RSStartChannel(Index);
            }
            else
            {
                Device.RSStopChannel(Index);
            }

            ReturnCode res = ReturnCode.NotSent;
            lock (this)
            {
                if (newData)
                {
                    res = ReturnCode.Ok;
                }

                newData = false;
            }

            return res;
        }
        #endregion membres for caction thread

        #region IFileDevice Members
        public string Path
        {
            get
            {
                return DeviceDvrHD.Address.ToString() + "/" + Number.ToString();
            }
            set
            {
            }
        }

        public string FullPath
        {
            get
            {
                return string.Format("{0}", Path);
            }
        }

        public List<string> AvailablePaths
        {
            get
            {
                return null;
            }
        }
        #endregion IFileDevice Members

        protected override void OnEverySecond()
        {
            base.OnEverySecond();

            // While connected, the last-video-frame timestamp is refreshed every second whether or
            // not a frame came in, and one motion frame is added per second while motion is
            // active.
            if (Device.IsConnected)
            {
                Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
                if (IsMotionActive)
                {
                    AddFrame(Device.CreateMotionFrame());
                }
            }
        }

        /// <summary>
        /// Clamps each axis to [-64, 64] before building the request.
        /// </summary>
        protected override bool OnPtzMove(int x, int y, int z)
        {
            if (x > 64)
            {
                x = 64;
            }

            if (x < -64)
            {
                x = -64;
            }

            if (y > 64)
            {
                y = 64;
            }

            if (y < -64)
            {
                y = -64;
            }

            if (z > 64)
            {
                z = 64;
            }

            if (z < -64)
            {
                z = -64;
            }

            PTZControlReq req = new PTZControlReq();
            req.Channel = (uint)this.Index / 2;

            // Move requests send index 0; OnPtzStop sends the same LastPtzCommand with index 1.
            req.flag_flag_index = 0;

            // Zoom uses a fixed speed 10; pan and tilt use the vector length truncated to an
            // integer, e.g. x=30, y=40 gives 50, and the clamped corner x=y=64 gives 90.
            if (z != 0)
            {
                req.Speed_No = 10;
            }
            else
            {
                req.Speed_No = (uint)(Math.Sqrt(x * x + y * y));
            }
            // The checks run in order and the zoom checks come last, so any non-zero z overrides
            // the pan direction. With x, y and z all zero no check matches and the previous
            // command is sent again with speed 0.
            if (x > 0 && y == 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_RIGHT;
            }

            if (x < 0 && y == 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_LEFT;
            }

            if (x == 0 && y > 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_UP;
            }

            if (x == 0 && y < 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_DOWN;
            }

            if (x > 0 && y > 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_RIGHT_UP;
            }

            if (x > 0 && y < 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_RIGHT_DOWN;
            }

            if (x < 0 && y > 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_LEFT_UP;
            }

            if (x < 0 && y < 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_LEFT_DOWN;
            }

            if (z < 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_ZOOM_OUT;
            }

            if (z > 0)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_ZOOM_IN;
            }

            return NativeMethods.RSNetPTZControl(DeviceDvrHD.ConnectionHandler, LastPtzCommand, ref req);
        }

        protected override bool OnPtzStop()
        {
            PTZControlReq req = new PTZControlReq();
            req.Channel = (uint)this.Index / 2;
            req.flag_flag_index = 1;
            req.Speed_No = 5;

            return NativeMethods.RSNetPTZControl(DeviceDvrHD.ConnectionHandler, LastPtzCommand, ref req);
        }

        protected override bool OnRunPtzFunction(PTZcameraFunction function, int num)
        {
            PTZControlReq req = new PTZControlReq();
            req.Channel = (uint)this.Index / 2;
            // Iris and focus always send index 0; every other function passes num, such as the
            // preset number for presetMove or SetPreset.
            if (function == PTZcameraFunction.irisPlus || function == PTZcameraFunction.irisMinus
               || function == PTZcameraFunction.focusPlus || function == PTZcameraFunction.focusMinus)
            {
                req.flag_flag_index = 0;
            }
            else
            {
                req.flag_flag_index = (uint)num;
            }
            req.Speed_No = 10;
            // A function not matched below leaves LastPtzCommand unchanged, so the previously used
            // command is sent.
            if (function == PTZcameraFunction.focusPlus)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_FOCUS_IN;
            }

            if (function == PTZcameraFunction.focusMinus)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_FOCUS_OUT;
            }

            if (function == PTZcameraFunction.irisPlus)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_APERTURE_IN;
            }

            if (function == PTZcameraFunction.irisMinus)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_APERTURE_OUT;
            }

            if (function == PTZcameraFunction.Home)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_AUTO_ON;
            }

            if (function == PTZcameraFunction.presetMove)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_PREC_CALL;
            }

            if (function == PTZcameraFunction.SetPreset)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_PREC_SET;
            }

            if (function == PTZcameraFunction.menu)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_WIPER_ON;
            }

            if (function == PTZcameraFunction.esc)
            {
                LastPtzCommand = (uint)PTZFun.PTZ_WIPER_STOP;
            }

            return NativeMethods.RSNetPTZControl(DeviceDvrHD.ConnectionHandler, LastPtzCommand, ref req);
        }

        #region IRemoteRecorder Members

        public RecordInfo RemoteRecordInfo
        {
            get
            {
                // Created once on first read, copying the record range as it stood then;
                // UpdateRemoteRecordsInfo later writes the new range into this same object.
                if (remoteRecordInfo == null)
                {
                    remoteRecordInfo = new RecordInfo();
                    remoteRecordInfo.IsRecord = true;
                    remoteRecordInfo.IsRemoteRecord = true;
                    remoteRecordInfo.RecordFrom = Record.Setting.FromRecordFrame;
                    remoteRecordInfo.RecordTo = Record.Setting.ToRecordFrame;
                    remoteRecordInfo.RecordSpaceSize = 1;
                }

                return remoteRecordInfo;
            }
        }

        public override DateTime RecordFrom
        {
            get
            {
                return Record.Setting.FromRecordFrame;
            }
        }

        public override DateTime RecordTo
        {
            get
            {
                return Record.Setting.ToRecordFrame;
            }
        }

        public override bool IsOpen
        {
            get
            {
                // A channel with no record folder counts as open regardless of the base state.
                return string.IsNullOrEmpty(Record.RootFolder) || base.IsOpen;
            }
        }
        #endregion
    }
    #endregion Class DvrHDChannel
}
