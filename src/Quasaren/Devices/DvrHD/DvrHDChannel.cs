/*
 * Represents one stream of a DVR device as a camera channel. Incoming frames are stamped with
 * per-stream ids and pushed into the base buffer. A flag under a lock tells FillBuffer that new
 * data arrived. Live play and stop turn the device stream on or off, and PTZ moves and functions
 * become native PTZ control calls. The device's recordings are queried through native callbacks to
 * build a remote recording range: UpdateRemoteRecordsInfo resets the range, the day callback sets
 * its dates, and the detail callbacks then replace its times of day.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Drawing;
using System.ServiceModel;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using static Quasaren.Common.Root;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.FileSystem.Recorder;
using Quasaren.Vss.DataStream;
using Quasaren.Devices.DvrHD.rsNet;
using Quasaren.Devices.DvrHD.Communication;

/// <summary>
/// Pairs a channel index with a run or stop command, passed to the device by DoPlayLive and
/// DoStopLive.
/// </summary>
public class ChannelState
{
    public int ChannelNumber;
    public ChannelCommand Command;

    public ChannelState(int ch, ChannelCommand cmd)
    {
        ChannelNumber = ch;
        Command = cmd;
    }
}

namespace Quasaren.Devices.DvrHD
{
    [Serializable]
    public class DvrHDChannel : CameraChannel, IMotion, IMediaPath, IRemoteRecorder, IServerClass, IStatusReport
    {
        /// <summary>
        /// Chains to the main constructor with no device and index 0, so Name becomes "Channel 0".
        /// </summary>
        public DvrHDChannel()
            : this(null, 0)
        {
        }
        /// <summary>
        /// Set by AddFrame and read then cleared by FillBuffer, both under SyncOb, so each batch of
        /// frames is reported once.
        /// </summary>
        [NonSerialized]
        private bool newData = false;
        [NonSerialized]
        [XmlIgnore]
        public DateTime LastFrame;
        /// <summary>
        /// Video, audio and event frames each get their own counter; the counter is incremented
        /// before it is returned, so the first id of each stream is 1.
        /// </summary>
        [NonSerialized]
        private uint frameIdVideo = 0;
        [NonSerialized]
        private uint frameIdAudio = 0;
        [NonSerialized]
        private uint frameIdEvent = 0;
        [NonSerialized]
        private bool isMainStream = true;
        [NonSerialized]
        internal bool IsMotionActive;
        [NonSerialized]
        private bool playing = false;
        /// <summary>
        /// Both lock sites recreate this object when it is null, because a [NonSerialized] field
        /// can be null on an instance whose field initializers did not run.
        /// </summary>
        [NonSerialized]
        private object SyncOb = new object();
        /// <summary>
        /// Kept between calls so that OnPtzStop sends its stop flag together with the command of
        /// the most recent move or function.
        /// </summary>
        [NonSerialized]
        private uint LastPtzCommand = 2;
        /// <summary>
        /// Earliest and latest recording times, filled only through the query callbacks started by
        /// UpdateRemoteRecordsInfo.
        /// </summary>
        [NonSerialized]
        private DateTime ahdRecFrom = new DateTime();
        [NonSerialized]
        private DateTime ahdRecTo = new DateTime();
        /// <summary>
        /// Lets the first detail callback replace the time of day in ahdRecFrom, even when that
        /// time is later than the midnight left there by the day callback.
        /// </summary>
        [NonSerialized]
        private bool ahdRecFromTimeSet = false;
        /// <summary>
        /// Query parameter blocks passed by ref to the reader's day and single-day queries; pFrom
        /// and pTo are recreated before each detail query.
        /// </summary>
        [NonSerialized]
        private RSNetQueryRecordParamEx p = new RSNetQueryRecordParamEx();
        /// <summary>
        /// Gets one entry per day reported by the day callback; UpdateRemoteRecordsInfo does not
        /// clear it.
        /// </summary>
        [NonSerialized]
        public List<DateTimeAndCount> AvailableDaysInMonth = new List<DateTimeAndCount>();
        [NonSerialized]
        private RSNetQueryRecordParamEx pFrom = new RSNetQueryRecordParamEx();
        [NonSerialized]
        private RSNetQueryRecordParamEx pTo = new RSNetQueryRecordParamEx();
        [NonSerialized]
        private IVideoParams videoControl;
        [NonSerialized]
        private RecordInfo remoteRecordInfo;

        public DvrHDChannel(DvrHDDevice device, int id)
            : base(device, id)
        {
            Enabled = true;
            State = ECameraState.Off;

            IsMainStream = isMainStream;

            // The display number is the index halved, the same value the PTZ calls send as
            // Channel; index 6 gives "Channel 3".
            Name = "Channel " + (Index / 2);

            IsFisheyeConfigurationEnabled = true;
        }

        public override string OpenInit(ICmd cmd)
        {
            // Analytics are sized from the device before the base open runs.
            InitializeAnalytics(this.Device.AvailableAnalyticsType);

            return base.OpenInit(cmd);
        }

        private void InitializeAnalytics(AnalysisType[] AvailableType)
        {
            // One entry per available analysis type, in the device's order; an empty array gives
            // no analytics.
            Analytics = new Analytics[AvailableType.Length];

            for (int i = 0; i < AvailableType.Length; i++)
                Analytics[i].Type = AvailableType[i];
        }

        /// <summary>
        /// Reports the base disk status only when the channel records to a local root folder;
        /// otherwise it reports NotAvailable.
        /// </summary>
        public ParamStatus HddStatus
        {
            get
            {
                if (!String.IsNullOrEmpty(Record.RootFolder))
                    return base.HddStatus;

                return ParamStatus.NotAvailable;
            }
        }

        /// <summary>
        /// Falls back to an EmptyReader when the DvrHDReader constructor throws, and writes the
        /// exception to the console, so callers always get a reader.
        /// </summary>
        public IReader getMyReader(bool IsExportReader = false)
        {
            IReader myReader = new EmptyReader();
            try
            {
                
                myReader = new DvrHDReader(this,IsExportReader);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            return myReader;
        }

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

        [XmlIgnore]
        public IVideoParams VideoControl
        {
            get
            {
                return videoControl;
            }
            set
            {
                videoControl = value;
            }
        }

        /// <summary>
        /// Builds centred fisheye defaults from the current resolution. For 1920x1080 this gives
        /// centre 960,540, diameter 1080 and focal length Convert.ToInt32(1920 / 4.52) = 425.
        /// Nothing changes while no video info is known yet.
        /// </summary>
        public override void SetDefaultFisheyeParams()
        {
            if (CameraStats.VideoInfo == null)
                return;

            Size res = CameraStats.VideoInfo.Resolution;
            var fParams = new FisheyeParameters();

            fParams.Width = res.Width;
            fParams.Height = res.Height;
            fParams.CenterX = res.Width / 2;
            fParams.CenterY = res.Height / 2;
            fParams.Diameter = res.Height;
            fParams.FocalLength = Convert.ToInt32(fParams.Width / 4.52);
            fParams.Projection = FisheyeProjection.Equidistant;

            FisheyeParams = fParams;
        }

        public uint GetNewFrameIdVideo()
        {
            frameIdVideo++;
            return frameIdVideo;
        }

        public uint GetNewFrameIdAudio()
        {
            frameIdAudio++;
            return frameIdAudio;
        }

        public uint GetNewFrameIdEvent()
        {
            frameIdEvent++;
            return frameIdEvent;
        }

        [XmlIgnore]
        public bool NewData
        {
            get
            {
                return newData;
            }
            set
            {
                newData = value;
            }
        }

        public DvrHDChannel(DvrHDDevice device, int id, bool isMainStream)
            : this(device, id)
        {
        }


        /// <summary>
        /// Returns false only for a null frame. Any other frame marks the channel as playing, gets
        /// an id from the counter of its stream type and is buffered. Frames of any other stream
        /// type keep their existing id.
        /// </summary>
        internal bool AddFrame(DataFrame df)
        {
            if (df == null) return false;

            playing = true;
            switch (df.head.StreamType)
            {
                case StreamType.Video:
                    // For fisheye cameras the defaults are built lazily on the first video frame,
                    // when Width is still 0. Every video frame then carries the parameters as
                    // metadata.
                    if (IsFisheye)
                    {
                        if(FisheyeParams.Width == 0)
                            SetDefaultFisheyeParams();

                        df.VideoHeader.IsFisheye = true;
                        df.metadata = FisheyeParams.ToBinary();
                    }
                    df.head.Id = GetNewFrameIdVideo();
                    break;
                case StreamType.Audio:
                    df.head.Id = GetNewFrameIdAudio();
                    break;
                case StreamType.Events:
                    df.head.Id = GetNewFrameIdEvent();
                    break;
            }

            if (SyncOb == null) SyncOb = new Object();
            // The buffer add and the flag are set together under the lock, so FillBuffer cannot
            // clear the flag between them.
            lock (SyncOb)
            {
                DataBuffer.AddFrame(df);
                newData = true;
            }
            return true;
        }

        [XmlIgnore]
        public DvrHDDevice DeviceDvrHD
        {
            get
            {
                return Device;
            }
        }
     
        /// <summary>
        /// Hides the base Device with a cast, so a base device of any other type throws here;
        /// DeviceDvrHD returns the same object.
        /// </summary>
        [XmlIgnore]
        new public DvrHDDevice Device
        {
            get
            {
                return (DvrHDDevice)base.Device;
            }
        }

        /// <summary>
        /// Clears playing before asking the device to run this index, so AddFrame sets it again
        /// only when frames arrive after the start.
        /// </summary>
        protected override ReturnCode DoPlayLive()
        {
            playing = false;
            DeviceDvrHD?.ChangeStreamState(new ChannelState(this.Index, ChannelCommand.Run));
            DateTime ttt = DateTime.Now;
            return base.DoPlayLive();
        }

        protected override ReturnCode DoStopLive()
        {
           DeviceDvrHD?.ChangeStreamState(new ChannelState(this.Index, ChannelCommand.Stop));
            return base.DoStopLive();
        }

        /// <summary>
        /// With the transfer limit setting on, the channel counts as in use when it is watched, has
        /// connections or records to a root folder. With the setting off, a channel that has never
        /// received a video key frame also counts as in use.
        /// </summary>
        public bool IsChannelIsUsingNow()
        {
            if (Quasaren.Common.Root.Setup.NhdrStreamsTransferLimitAfterFirstConnection)
                return !(!IsWatching && ActiveConnectionCount <= 0) || !String.IsNullOrEmpty(Record.RootFolder);
            else
                return !(GetLastVideoKeyFrame() != null && !IsWatching && ActiveConnectionCount <= 0) || !String.IsNullOrEmpty(Record.RootFolder);
        }

        public override bool PreviewPlaybackEnabled
        {
            get
            {
                return IsPreviewStreamRecordingOnDevice();
            }
        }

        /// <summary>
        /// Queries the device on every read; preview playback is reported only when the record
        /// set's RecordStreamMode equals 2.
        /// </summary>
        private bool IsPreviewStreamRecordingOnDevice()
        {
            var currentChannelInfo = GetRecordSetInfoFromDevice();

            var previewPlaybackDuring7And23MsArePossible = currentChannelInfo.RecordStreamMode == 2;

            return previewPlaybackDuring7And23MsArePossible;
        }

        private RSNet_SoleRecordSet_t GetRecordSetInfoFromDevice()
        {
            var queryHelper = new QueryHelper<RSNet_SoleRecordSet_t>();
            // Asks the device for this channel's record settings with the channel index and a
            // fixed query code.
            return queryHelper.GetChannelInfo(Device.ConnectionHandler, Index, 519u);
        }

        /// <summary>
        /// Returns BufferWasFilled once after one or more AddFrame calls, then NothingDone until
        /// another frame arrives.
        /// </summary>
        protected override ReturnCode FillBuffer()
        {
            ReturnCode rez = ReturnCode.NothingDone;

            if (SyncOb == null) SyncOb = new Object();
            lock (SyncOb)
            {
                if (newData)
                    rez = ReturnCode.BufferWasFilled;
                newData = false;
            }

            return rez;
        }

        [XmlIgnore]
        public string Path
        {
            get
            {
                // Builds "address/number"; with no device it gives "/" followed by the number. The
                // setter ignores its value.
                return DeviceDvrHD?.Address.ToString()+"/"+Number.ToString();
            }
            set {}
        }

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
        /// A stream that has produced a key frame but is now unwatched, has no connections and does
        /// not record locally.
        /// </summary>
        private bool StreamWasConnectedInThePastButCurrentlyIsNotUsed =>
            GetLastVideoKeyFrame() != null && !IsWatching && ActiveConnectionCount <= 0 && String.IsNullOrEmpty(Record.RootFolder);

        /// <summary>
        /// A stream that the DVR has enabled and that produced a key frame before, but is not
        /// running now.
        /// </summary>
        private bool StreamWasConnectedInThePastButIsNotStartedNow =>
            !Device.StreamIsWorking[Index] && GetLastVideoKeyFrame() != null && Device.StreamEnabledInDvr[Index];

        /// <summary>
        /// Runs only while the device is connected and both per-index stream arrays exist. For idle
        /// streams it refreshes the last-frame timestamp, so they keep a recent time without
        /// frames. When motion is active, a motion frame from the device is added every second.
        /// </summary>
        protected override void OnEverySecond()
        {
            base.OnEverySecond();

            if (Device.IsConnected&&(DeviceDvrHD.StreamIsWorking != null) && (Device.StreamEnabledInDvr != null))
            {
                if (Quasaren.Common.Root.Setup.NhdrStreamsTransferLimitAfterFirstConnection)
                {
                    if (!IsWatching && ActiveConnectionCount <= 0 && 
                        String.IsNullOrEmpty(Record.RootFolder) && 
                        !DeviceDvrHD.StreamIsWorking[Index]) 
                        Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
                }
                else
                {
                    if (StreamWasConnectedInThePastButIsNotStartedNow || StreamWasConnectedInThePastButCurrentlyIsNotUsed)
                        Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
                }

                if (IsMotionActive)
                    AddFrame(Device.CreateMotionFrame());
            }
        }

        protected override bool OnPtzMove(int x, int y, int z)
        {
            // Each axis is clamped to the range -64..64 before the speed and direction are
            // derived.
            if (x > 64) x = 64;
            if (x < -64) x = -64;
            if (y > 64) y = 64;
            if (y < -64) y = -64;
            if (z > 64) z = 64;
            if (z < -64) z = -64;


            PTZControlReq s;
            s.Channel = (uint)Index / 2;
            s.flag_flag_index = 0;

            // Zoom always uses speed 10. Otherwise the speed is the truncated vector length: x=30,
            // y=40 gives 50, and 64,64 gives 90.
            if (z != 0)
                s.Speed_No = 10;
            else
                s.Speed_No = (uint)Math.Sqrt(x * x + y * y);
            // Straight moves are checked first, then diagonals, then zoom, so a nonzero z
            // overrides any direction. When x, y and z are all 0, the previous command is sent
            // again.
            if ((x > 0) && (y == 0)) LastPtzCommand = (uint)PtzAxisCommands.Right;
            if ((x < 0) && (y == 0)) LastPtzCommand = (uint)PtzAxisCommands.Left;
            if ((x == 0) && (y > 0)) LastPtzCommand = (uint)PtzAxisCommands.Up;
            if ((x == 0) && (y < 0)) LastPtzCommand = (uint)PtzAxisCommands.Down;

            if ((x > 0) && (y > 0)) LastPtzCommand = (uint)PtzAxisCommands.RightUp;
            if ((x > 0) && (y < 0)) LastPtzCommand = (uint)PtzAxisCommands.RightDown;
            if ((x < 0) && (y > 0)) LastPtzCommand = (uint)PtzAxisCommands.LeftUp;
            if ((x < 0) && (y < 0)) LastPtzCommand = (uint)PtzAxisCommands.LeftDown;

            if (z < 0) LastPtzCommand = (uint)PtzAxisCommands.ZoomOut;
            if (z > 0) LastPtzCommand = (uint)PtzAxisCommands.ZoomIn;

            return (NativeMethods.RSNetPTZControl(DeviceDvrHD.ConnectionHandler, LastPtzCommand, ref s));
        }

        /// <summary>
        /// Flag 1 with speed 5 stops whatever LastPtzCommand holds, so it relies on the preceding
        /// move or function having set it.
        /// </summary>
        protected override bool OnPtzStop()
        {
            PTZControlReq s;
            s.Channel = (uint)Index / 2;
            s.flag_flag_index = 1;
            s.Speed_No = 5;

            return (NativeMethods.RSNetPTZControl(DeviceDvrHD.ConnectionHandler, LastPtzCommand, ref s));
        }

        protected override bool OnRunPtzFunction(PTZcameraFunction function, int num)
        {
            PTZControlReq s;
            s.Channel = (uint)Index / 2;
            // Focus and preset functions always send flag index 0, so num is not sent for them;
            // the other functions pass num as the flag index.
            if (function == PTZcameraFunction.FocusNear || function == PTZcameraFunction.focus_far || function == PTZcameraFunction.SetPreset || function == PTZcameraFunction.PresetRecall)
                s.flag_flag_index = 0;
            else
                s.flag_flag_index = (uint)num;
            s.Speed_No = 10;
            if (function == PTZcameraFunction.FocusNear)  LastPtzCommand = (uint)PtzOtherCommands.Focal_Far;
            if (function == PTZcameraFunction.focus_far)   LastPtzCommand = (uint)PtzOtherCommands.Focal_Near;
            if (function == PTZcameraFunction.SetPreset)  LastPtzCommand = (uint)PtzOtherCommands.PREDFINE_SET;
            if (function == PTZcameraFunction.PresetRecall)   LastPtzCommand = (uint)PtzOtherCommands.PREDFINE_GO;
            if (function == PTZcameraFunction.AutoFix)    LastPtzCommand = (uint)PtzOtherCommands.CTRL_CALLIN;
            if (function == PTZcameraFunction.LockScreen) LastPtzCommand = (uint)PtzOtherCommands.KEEP_VIEW_START;
            if (function == PTZcameraFunction.tourSet)  LastPtzCommand = (uint)PtzOtherCommands.ADD_CRUISE;
            if (function == PTZcameraFunction.tourClear)  LastPtzCommand = (uint)PtzOtherCommands.DEL_CRUISE;
            if (function == PTZcameraFunction.StartCruise) LastPtzCommand = (uint)PtzOtherCommands.CRUISE_CALL;
            // autoscanMove returns success without any native call. Functions that are not listed
            // send the previous LastPtzCommand.
            if (function == PTZcameraFunction.autoscanMove) return true;

            return (NativeMethods.RSNetPTZControl(DeviceDvrHD.ConnectionHandler, LastPtzCommand, ref s));
        }

        /// <summary>
        /// Created on first read as a remote recording record with space size 1; its range is
        /// filled by UpdateRemoteRecordsInfo.
        /// </summary>
        [XmlIgnore]
        public RecordInfo RemoteRecordInfo
        {
            get
            {
                if(remoteRecordInfo == null)
                {
                    remoteRecordInfo = new RecordInfo();
                    remoteRecordInfo.IsRecord = true;
                    remoteRecordInfo.IsRemoteRecord = true;
                    remoteRecordInfo.RecordSpaceSize = 1;
                }
                return remoteRecordInfo;
            }
        }

        [XmlIgnore]
        public override bool IsOpen { get => String.IsNullOrEmpty(Record.RootFolder) ? true : base.IsOpen; }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void UpdateRemoteRecordsInfo()
        {
            ahdRecFrom = DateTime.MinValue;
            ahdRecTo = DateTime.MinValue;

            DvrHDReader.GetDaysInfo(Device.ConnectionHandler, ref p, Index, QueryRecordDayOutlineCallback, false);
            UpdateFirstRecordDetails(ahdRecFrom, ahdRecTo);
            RemoteRecordInfo.RecordFrom = ahdRecFrom;
            RemoteRecordInfo.RecordTo = ahdRecTo;

        }

        /// <summary>
        /// Called once per day that has recordings. It widens ahdRecFrom and ahdRecTo to the
        /// earliest and latest days; days 3, 9 and 5 give from day 3 and to day 9. Dates that
        /// cannot be built from the struct throw and are ignored.
        /// </summary>
        private void QueryRecordDayOutlineCallback(IntPtr ptr, IntPtr userParam)
        {
            if (ptr != IntPtr.Zero)
            {
                try
                {
                    RecordDayOutlineRsp s = (RecordDayOutlineRsp)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(RecordDayOutlineRsp));

                    // The time comes from ahdRecFrom, which holds only dates assigned here, so
                    // every recordDay falls at midnight.
                    var recordDay = new DateTime((int)s.Year, (int)s.Month, (int)s.Day, ahdRecFrom.Hour, ahdRecFrom.Minute, ahdRecFrom.Second);

                    if (AvailableDaysInMonth == null) AvailableDaysInMonth = new List<DateTimeAndCount>();
                    AvailableDaysInMonth.Add(new DateTimeAndCount(new DateTime((int)s.Year, (int)s.Month, (int)s.Day, 5, 5, 5)));
                    
                    if (recordDay < ahdRecFrom || ahdRecFrom == DateTime.MinValue)
                    {
                        ahdRecFrom = recordDay;
                    }

                    if (recordDay > ahdRecTo)
                    {
                        ahdRecTo = recordDay;
                    }
                }
                catch (Exception)
                {
                    
                }
            }
        }

        /// <summary>
        /// Detail queries run only when the day callback found both bounds; the parameter blocks
        /// and the time flag are reset first.
        /// </summary>
        private void UpdateFirstRecordDetails(DateTime firstRecordingsDay, DateTime lastRecordingsDay)
        {
            pFrom = new RSNetQueryRecordParamEx();
            pTo = new RSNetQueryRecordParamEx();
            ahdRecFromTimeSet = false;
            if (firstRecordingsDay != DateTime.MinValue && lastRecordingsDay != DateTime.MinValue)
            {
                DvrHDReader.GetSingleDayInfo(DeviceDvrHD.ConnectionHandler, ref pFrom, firstRecordingsDay, Index, QueryRecordDetailFromCallback, PreviewPlaybackEnabled);
                DvrHDReader.GetSingleDayInfo(DeviceDvrHD.ConnectionHandler, ref pTo, lastRecordingsDay, Index, QueryRecordDetailToCallback, PreviewPlaybackEnabled);
            }
        }
        private void QueryRecordDetailFromCallback(IntPtr ptr, IntPtr userParam)
        {
            if (ptr != IntPtr.Zero)
            {

                // The struct is read outside the try, so only DateTime construction errors are
                // swallowed here.
                RecordDetailRsp s = (RecordDetailRsp)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(RecordDetailRsp));

                try
                {
                    var recordTime = new DateTime((int)s.Begin.Year, (int)s.Begin.Month, (int)s.Begin.Day,
                                                  (int)s.Begin.Hour, (int)s.Begin.Minute, (int)s.Begin.Second);

                    // The begin time is set on the first callback, because
                    // UpdateRemoteRecordsInfo leaves ahdRecFrom at a whole day;
                    // only the time of day is replaced and the date stays.
                    if (recordTime < ahdRecFrom || !ahdRecFromTimeSet)
                    {
                        ahdRecFromTimeSet = true;
                        ahdRecFrom = new DateTime(ahdRecFrom.Year, ahdRecFrom.Month, ahdRecFrom.Day, recordTime.Hour, recordTime.Minute, recordTime.Second); ;
                    }

                }
                catch (ArgumentOutOfRangeException)
                {
                    
                }
            }
        }

        /// <summary>
        /// Keeps the latest End time of day on the last recording date. With ahdRecTo at the 9th
        /// 00:00, ends at 10:15, 14:30 and 12:00 give 14:30. An end on a later date keeps only its
        /// time of day. Invalid dates are ignored.
        /// </summary>
        private void QueryRecordDetailToCallback(IntPtr ptr, IntPtr userParam)
        {
            if (ptr != IntPtr.Zero)
            {
                RecordDetailRsp s = (RecordDetailRsp)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(RecordDetailRsp));
                try
                {
                    var recordTime = new DateTime((int)s.End.Year, (int)s.End.Month, (int)s.End.Day,
                                                  (int)s.End.Hour, (int)s.End.Minute, (int)s.End.Second);

                    if (recordTime > ahdRecTo || ahdRecTo == DateTime.MinValue)
                    {
                        ahdRecTo = new DateTime(ahdRecTo.Year, ahdRecTo.Month, ahdRecTo.Day, recordTime.Hour, recordTime.Minute, recordTime.Second);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {

                }
            }

        }

        /// <summary>
        /// Playback and export channels are built around this channel, so they share its device
        /// connection and index.
        /// </summary>
        public override IVirtualCamera CreatePlaybackChannelRemote()
        {
            return new DvrHDPlaybackChannel(this);
        }

        public override IVirtualCamera CreateExportChannelRemote()
        {
            return new DvrHdExportChannel(this);
        }

    }
}
