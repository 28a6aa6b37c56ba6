/*
 * Drives one channel of a remote recorder through the device wrapper reached via
 * NvrRsDevice.DeviceRs, mapping this channel's Index to device channel Index/2 for most calls. A
 * half-second tick starts or stops the device preview depending on whether anything still needs
 * the channel, then polls device alarms to push motion frames and input states. AddFrame stamps
 * each frame with a per-stream-type id, adds fisheye metadata to video when enabled, buffers it
 * and raises a flag that FillBuffer reports once. PTZ calls are clamped and translated into a JSON
 * command, and the last operation string is kept so the stop request can name the same operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices;
using Quasaren.FileSystem.Recorder;
using BelvoRix;
using BelvoRix.JsonModels;
using ptz_control_json = BelvoRix.JsonModels.JsonModels.ptz_control_json;

namespace NvrRs
{
    [System.Serializable]
    public class NvrRsChannel : CameraChannel, IMotion, IMediaPath, IRemoteRecorder, IServerClass, IChannelStatusReport, IStatusReport
    {
        /// <summary>
        /// Backing field for IsMainStream; the constructor pushes its initial true value through
        /// the property.
        /// </summary>
        [System.NonSerialized]
        private bool isMainStream = true;

        /// <summary>
        /// Each stream type has its own counter; counters start at 0 and are pre-incremented, so
        /// the first id issued per type is 1.
        /// </summary>
        [System.NonSerialized]
        private uint frameIdVideo = 0;

        [System.NonSerialized]
        private uint frameIdAudio = 0;

        [System.NonSerialized]
        private uint frameIdEvent = 0;

        [System.NonSerialized]
        private RecordInfo remoteRecordInfo;

        /// <summary>
        /// Set by AddFrame and cleared by FillBuffer, so the buffer poll sees at most one report
        /// per batch of frames.
        /// </summary>
        private bool newData;

        /// <summary>
        /// Holds the last operation string sent to the device; OnPtzStop reuses it, so it must be
        /// updated before every control request.
        /// </summary>
        [System.NonSerialized]
        private string LastPtzCommand = "Down";

        /// <summary>
        /// In-memory toggle flipped by each tourMove request; it reflects the start/stop state this
        /// object last sent, not a state read from the device.
        /// </summary>
        [System.NonSerialized]
        [XmlIgnore]
        private bool tourIsOn = false;
        
        [System.NonSerialized]
        [XmlIgnore]
        private bool autoscanIsOn = false;

        //used for serializer
        public NvrRsChannel()
            : this(null, 0)
        {
        }

        /// <summary>
        /// The display name uses Index/2, for example Index 5 gives "Channel 2".
        /// </summary>
        public NvrRsChannel(NvrRsDevice device, int id)
            : base(device, id)
        {
            Enabled = true;
            State = ECameraState.Connected;
            IsMainStream = isMainStream;
            Name = "Channel " + (Index / 2).ToString();
            IsFisheyeConfigurationEnabled = true;
        }


		
		[XmlIgnore]
		public NvrRsDevice NvrRsDevice
		{
			get { return Device; }
		}

	    /// <summary>
	    /// Analytics are rebuilt from the device's available types before the base open runs.
	    /// </summary>
	    public override string OpenInit(ICmd cmd)
	    {
	        InitializeAnalytics(NvrRsDevice.AvailableAnalyticsType);
	        return base.OpenInit(cmd);
	    }

	    /// <summary>
	    /// Creates one Analytics slot per available type, in the same order as the input array.
	    /// </summary>
	    private void InitializeAnalytics(AnalysisType[] AvailableType)
	    {
	        Analytics = new Analytics[AvailableType.Length];
	        for (int i = 0; i < AvailableType.Length; i++)
	            Analytics[i].Type = AvailableType[i];
	    }

	    /// <summary>
	    /// True only when the device's record info has an entry for channel Index/2 whose
	    /// RecordStreamMode is 2; any exception is logged and yields false.
	    /// </summary>
	    public override bool PreviewPlaybackEnabled
        {
            get
            {
                try
                {
                    bool res = NvrRsDevice.DeviceRs.RecInfo != null &&
                               NvrRsDevice.DeviceRs.RecInfo.Count() >= Index / 2 &&
                               NvrRsDevice.DeviceRs.RecInfo[Index / 2].RecordStreamMode == 2;
		            return res;
                }
                catch (System.Exception e)
                {
                    NvrRsDevice.Logger?.Log("PreviewPlaybackEnabled", e);
                    System.Console.WriteLine("Error in rec info ");
                    return false;
                }
            }
        }

        /// <summary>
        /// The channel must run while it is watched, has active connections, has a local record
        /// folder, is recording, or recording is forced.
        /// </summary>
        protected override bool NeedRunning
        {
            get
            {
                bool connected = IsWatching || ActiveConnectionCount > 0 || !string.IsNullOrEmpty(Record.RootFolder) || IsRecording;
                return (connected || ForceRecording);
            }
        }

        public bool ChannelNeedRunning
        {
            get { return NeedRunning; }
        }

        /// <summary>
        /// Every tick either requests preview start or stop; while stopped and enabled with no
        /// preview running, the last-video-frame timestamp is refreshed to now. Alarms are polled
        /// on every tick either way.
        /// </summary>
        protected override void OnEveryHalfSecond()
        {
            base.OnEveryHalfSecond();
            bool res = false;
            if (NeedRunning)
            {
                res = Device.DeviceRs.Preview.StartPreview(Index);
            }
            else
            {
                res = Device.DeviceRs.Preview.StopPreview(Index);
                if (
                    !Device.DeviceRs.Preview.PreviewStarted[Index] && Enabled)
                    Stats.TimeStampLastVideoFrameReceived = System.DateTime.Now;
            }

            EventTrigger(Device.DeviceRs);
        }
        /// <summary>
        /// Without a local record folder the channel always reports open; otherwise the base
        /// decides.
        /// </summary>
        [XmlIgnore]
        public override bool IsOpen
        {
            get 
            {
                if (!string.IsNullOrEmpty(Record.RootFolder))
                    return base.IsOpen;
                else
                    return true;
            }
        }
        [XmlIgnore]
	    public NvrRsDevice Device
	    {
	        get{return (NvrRsDevice) base.Device; }
	    }

	    /// <summary>
	    /// A reader needs both a live connection and device info to be present.
	    /// </summary>
	    private bool ConnectedAndInitialized()
	    {
	        return (Device.IsConnected && (NvrRsDevice.DeviceRs.Info != null));
	    }
        
		/// <summary>
		/// Returns an EmptyReader when the device is not ready, and also when reader construction
		/// throws, so callers always get a reader.
		/// </summary>
		public IReader getMyReader(bool IsExportReader = false)
		{
			IReader ret = new EmptyReader();

			try
			{
			    if (!ConnectedAndInitialized())
			        return new EmptyReader();
			    
				ret = new NvrRsReader(this, NvrRsDevice.DeviceRs, IsExportReader);
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.ToString());
			}

			return ret;
		}

		/// <summary>
		/// Skips everything when no alarm data exists; a set motion flag becomes a motion frame via
		/// AddFrame, and the IO state for channel Index/2 is forwarded on each call.
		/// </summary>
		private void EventTrigger(NvrRsWrapper deviceRs)
		{
            if (deviceRs.Alarms == null)
                return;
            if (deviceRs.Alarms[Index/2].Motion)
                AddFrame(Device.CreateMotionFrame());

             NvrRsDevice.UpdateInputState(Index / 2, deviceRs.Alarms[Index/2].Io);
        }

        public bool IsMainStream
        {
            get { return isMainStream; }
            set
            {
                isMainStream = value;
            }
        }
        /// <summary>
        /// Built as device address, "/", channel Number; the setter discards its value. With no
        /// device the result starts with "/".
        /// </summary>
        [XmlIgnore]
        public string Path
        {
            get
            {
                return NvrRsDevice?.Address + "/" + Number;
            }
            set { }
        }
        /// <summary>
        /// Returns the same text as Path.
        /// </summary>
        [XmlIgnore]
        public string FullPath  
        {
	        get
	        {
                return string.Format("{0}", Path);
            }
        }
        [XmlIgnore]
        public List<string> AvailablePaths
        {
            get
            {
                return null;
            }
        }

	    /// <summary>
	    /// Created lazily on first access and cached, so every caller shares one instance.
	    /// </summary>
	    [XmlIgnore]
        public RecordInfo RemoteRecordInfo
        {
            get { return this.remoteRecordInfo ?? 
                    (this.remoteRecordInfo = new RecordInfo { IsRecord = true, IsRemoteRecord = true, RecordSpaceSize = 1 }); }
        }

        /// <summary>
        /// Reports a new video frame once after any number of AddFrame calls, then resets; with
        /// nothing new it returns NotImplemented1.
        /// </summary>
        protected override ReturnCode FillBuffer()
        {
            ReturnCode ret = ReturnCode.NotImplemented1;
            if (this.newData)
            {
                this.newData = false;
                ret = ReturnCode.NewVideoFrameAvailable;
            }
            return ret;
        }

        /// <summary>
        /// Null frames are rejected with false. Video frames on a fisheye channel get default lens
        /// parameters first if Width is still 0, then carry the parameters as binary metadata.
        /// Other stream types keep their id unchanged.
        /// </summary>
        internal bool AddFrame(DataFrame df)
        {
            if (df == null)
                return false;
            
            switch (df.head.StreamType)
            {
                case StreamType.Video:
                    if (IsFisheye)
                    {
                        if (FisheyeParams.Width == 0)
                            SetDefaultFisheyeParams();
                        df.VideoHeader.IsFisheye = true;
                        df.metadata = FisheyeParams.ToBinary();
                    }

                    df.head.Id = GetNewFrameIdVideo();
                    break;
                case StreamType.Audio:
                    df.head.Id = GetNewFrameIdAudio();
                    break;
                case StreamType.Event:
                    df.head.Id = GetNewFrameIdEvent();
                    break;
            }
            DataBuffer.AddFrame(df);
            this.newData = true;
            return true;
        }

	    public uint GetNewFrameIdVideo()
	    {
            ++frameIdVideo;
            return frameIdVideo;
	    }

	    public uint GetNewFrameIdAudio()
	    {
            ++frameIdAudio;
            return frameIdAudio;
	    }

		public uint GetNewFrameIdEvent()
		{
			++frameIdEvent;
			return frameIdEvent;
		}

        public override IVirtualCamera CreatePlaybackChannelRemote()
        {
            return new NvrRsPlaybackChannel(this);
        }

        public override IVirtualCamera CreateExportChannelRemote()
        {
            return new NvrRsExportChannel(this);
        }

	    /// <summary>
	    /// Does nothing until video info is known. For 1920x1080: center (960, 540), diameter 1080,
	    /// focal length Convert.ToInt32(1920/4.52 ≈ 424.8) = 425.
	    /// </summary>
	    public override void SetDefaultFisheyeParams()
	    {
            if (CameraStats.VideoInfo == null)
                return;
            System.Drawing.Size res = CameraStats.VideoInfo.Resolution;
	        FisheyeParameters param = new FisheyeParameters
	        {
	            Width = res.Width,
	            Height = res.Height,
	            CenterX = res.Width/2,
	            CenterY = res.Height/2,
	            Diameter = res.Height,
	            FocalLength = Convert.ToInt32(res.Width/4.52),
	            Projection = FisheyeProjection.Equidistant
	        };
	        FisheyeParams = param;
	    }

	    /// <summary>
	    /// Hides the base member, so this logic applies only when called through this type; without
	    /// a local record folder it maps the device HDD error flag to Error or Ok.
	    /// </summary>
	    public new ParamStatus HddStatus
		{
			get
			{
                if (!string.IsNullOrEmpty(Record.RootFolder))
                    return base.HddStatus;
                else
                    return NvrRsDevice.DeviceRs.IsHddError ? ParamStatus.Error : ParamStatus.Ok;
			}
		}

	    /// <summary>
	    /// Reads the device's online flag for channel Index/2, or false when that entry is missing;
	    /// assignments are ignored.
	    /// </summary>
	    public new bool RecordingState
	    {
	        get
	        {
                if (NvrRsDevice.DeviceRs.ChannelsOnlineStatus != null && NvrRsDevice.DeviceRs.ChannelsOnlineStatus.Length > Index/2)
                    return NvrRsDevice.DeviceRs.ChannelsOnlineStatus[Index/2].online;
                else
                    return false;
	        }
	        set
	        {
	        }
	    }

	    /// <summary>
	    /// Each axis is clamped to the range -64..64 before use.
	    /// </summary>
	    protected override bool OnPtzMove(int x, int y, int z)
	    {

					if (x > 64)
                        x = 64;
					if (x < -64)
                        x = -64;
					if (y > 64)
                        y = 64;
					if (y < -64)
                        y = -64;
					if (z > 64)
                        z = 64;
					if (z < -64)
                        z = -64;
			
			
	        ptz_control_json ptzCommandJson = new ptz_control_json();
	        ptzCommandJson.channel = Index/2;
	        ptzCommandJson.ptz_type = "normal";
	        ptzCommandJson.flag = "start";
	        // Zoom uses a fixed speed of 10; otherwise speed is the vector length, for example
	        // x=30, y=40 gives 50 and x=y=64 gives (int)90.5 = 90.
	        if (z != 0)
	            ptzCommandJson.speed = 10;
	        else
	            ptzCommandJson.speed = (int)Math.Sqrt(x * x + y * y);
	        // Direction is chosen from the signs of x and y, and a nonzero z overrides it with
	        // zoom. With x, y and z all zero, the previous operation is resent.
	        if (x > 0 && y == 0)
	            LastPtzCommand = "right";
	        if (x < 0 && y == 0)
	            LastPtzCommand = "left";
	        if (x == 0 && y > 0)
	            LastPtzCommand = "up";
	        if (x == 0 && y < 0)
	            LastPtzCommand = "down";
	        if (x > 0 && y > 0)
	            LastPtzCommand = "up right";
	        if (x > 0 && y < 0)
	            LastPtzCommand = "down right";
	        if (x < 0 && y > 0)
	            LastPtzCommand = "up left";
	        if (x < 0 && y < 0)
	            LastPtzCommand = "down left";
	        if (z < 0)
	            LastPtzCommand = "zoom in";
	        if (z > 0)
	            LastPtzCommand = "zoom out";
	        ptzCommandJson.operation = LastPtzCommand;
	        return NvrRsDevice.DeviceRs.Ptz.PTZControl(ptzCommandJson);
	    }

	    /// <summary>
	    /// Stops whatever operation was last sent, passing Index rather than Index/2.
	    /// </summary>
	    protected override bool OnPtzStop()
	    {
	        return NvrRsDevice.DeviceRs.Ptz.PtzStop(Index, LastPtzCommand);
	    }

	    /// <summary>
	    /// Focus and iris requests use type "normal", preset requests use type "preset" with num as
	    /// the preset index, and any other function falls to type "cruise".
	    /// </summary>
	    protected override bool OnRunPtzFunction(PTZcameraFunction function, int num)
	    {
	        ptz_control_json ptzCommandJson = new ptz_control_json();
	        ptzCommandJson.channel = Index/2;
	        if (function == PTZcameraFunction.focusPlus ||
	            function == PTZcameraFunction.focusMinus ||
	            function == PTZcameraFunction.irisPlus ||
	            function == PTZcameraFunction.irisMinus)
                ptzCommandJson.ptz_type = "normal";
	        else
	            if (function == PTZcameraFunction.PresetSet ||
	                function == PTZcameraFunction.presetClear || function == PTZcameraFunction.presetMove)
	            {
                    ptzCommandJson.ptz_type = "preset";
                    ptzCommandJson.index = num;
	            }
	            else
	                ptzCommandJson.ptz_type = "cruise";
	        ptzCommandJson.speed = 10;
	        if (function == PTZcameraFunction.focusPlus)
	            LastPtzCommand = "focus far";
	        if (function == PTZcameraFunction.focusMinus)
	            LastPtzCommand = "focus near";
	        if (function == PTZcameraFunction.irisPlus)
	            LastPtzCommand = "iris open";
	        if (function == PTZcameraFunction.irisMinus)
	            LastPtzCommand = "iris close";
	        // Each autoscan request alternates between start and stop based on the local toggle.
	        // The flag field is set only here and in the tour branch.
	        if (function == PTZcameraFunction.autoscanMove)
	        {
	            if (autoscanIsOn)
	            {
                    LastPtzCommand = "auto scan";
                    ptzCommandJson.flag = "stop";
                    autoscanIsOn = false;
	            }
	            else
	            {
	                LastPtzCommand = "auto scan";
                    ptzCommandJson.flag = "start";
                    autoscanIsOn = true;
	            }
	        }
	        if (function == PTZcameraFunction.tourMove)
	        {
                if (tourIsOn)
	            {
                    LastPtzCommand = "cruise";
                    ptzCommandJson.flag = "stop";
                    tourIsOn = false;
	            }
	            else
	            {
	                LastPtzCommand = "cruise";
                    ptzCommandJson.flag = "start";
                    tourIsOn = true;
	            }
	        
	        }
	        // Functions not matched above leave LastPtzCommand unchanged, so the previous
	        // operation string is sent.
	        if (function == PTZcameraFunction.PresetSet)
	            LastPtzCommand = "set";
	        if (function == PTZcameraFunction.presetClear)
	            LastPtzCommand = "clear";
	        if (function == PTZcameraFunction.presetMove)
	            LastPtzCommand = "call";
	        // Pump_on succeeds immediately without contacting the device.
	        if (function == PTZcameraFunction.Pump_on)
	            return true;

	        ptzCommandJson.time = 0;
	        ptzCommandJson.operation = LastPtzCommand;
	        return NvrRsDevice.DeviceRs.Ptz.PTZControl(ptzCommandJson);
	    }
	}
}
