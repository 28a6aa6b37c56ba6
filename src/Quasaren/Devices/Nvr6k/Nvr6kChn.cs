/*
 * Wraps one channel of a remote recorder as a camera and turns media from the recorder's client
 * stream into buffered frames. A half-second timer opens the live stream through ApiStream while
 * NeedRunning holds, and closes it otherwise. Incoming video and audio go through AddFrame, which
 * converts them with MakeDataFrame, numbers them per stream type and pushes them into DataBuffer.
 * While the motion or sensor alarm flag is set, an event frame is added once per second, and both
 * flags are cleared whenever live starts, stops or is lost. PTZ commands, disk health and remote
 * recording ranges go through ApiStream.Channel, and playback is handed to Nvr6kChnPlayback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Seldelor.Utilities.Date;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Net;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;

namespace Quasaren.Devices.Nvr6k
{
  [Serializable]
  public class Nvr6kChn : CameraChannel, IMotion, IMediaPath, IRemoteRecorder, IServerClass, IVcaExtras, IChannelStatusReport, IStatusReport
  {
    /// <summary>
    /// Per-stream frame counters. AddFrame gives each new frame the current value and then
    /// increments it, so audio, video and event frames are numbered independently of each other.
    /// </summary>
    private uint _audioId;
    private uint _videoId;
    private bool _enabledPtz;
    private uint _eventId;
    private bool _isMotionAlarm;
    private bool _isSensorAlarm;
    /// <summary>
    /// Holds the value _videoId had at the previous FillBuffer call, so FillBuffer can tell whether
    /// any video frame arrived in between.
    /// </summary>
    private uint _lastvideoId;
    private RecordInfo _remoteRecordInfo;

    public Nvr6kChn()
      : this(null, 0)
    {
    }

    /// <summary>
    /// Analytics setup is skipped when there is no device, as with the parameterless constructor,
    /// or when the device reports no analytics types.
    /// </summary>
    public Nvr6kChn(Nvr6kDev device, int id) : base(device, id)
    {
      if (Device?.AvailableAnalyticsType != null)
        InitializeAnalytics(Device.AvailableAnalyticsType);
      IsFisheyeConfigurationEnabled = true;
    }

    public List<string> AvailablePaths => null;

    [XmlIgnore]
    public new Nvr6kDev Device
    {
      get
      {
        return (Nvr6kDev) base.Device;
      }
      set
      {
      }
    }

    /// <summary>
    /// Returns an empty string unless the device is IDeviceIP. Otherwise the device address gets
    /// this channel's Path, for example stream_2, and is formatted with ToStringNoTypeUrl.
    /// </summary>
    public string FullPath
    {
      get
      {
        if (!(Device is IDeviceIP device))
          return "";
        AddressIP address = Device.Address;
        address.Path = Path;
        return string.Format("{0}", address.ToStringNoTypeUrl());
      }
    }

    private bool _fisheyeConfigEnabled = false;
    private int _ptzLastId = 0;
    private int _ptzLastPriority = 5;
    private DateTime _ptzLastTimeStamp = DateTime.MinValue;
    private string _statusPTZ = "";

    /// <summary>Gets HddStatus </summary>
    public ParamStatus HddStatus => GetHddStatus();

    /// <summary>
    /// With no recording set up, or no local recording folder, the channel always reports itself
    /// open. The base class decides only when Record.RootFolder is set.
    /// </summary>
    public override bool IsOpen
    {
      get
      {
        if (Record != null && !string.IsNullOrEmpty(Record.RootFolder))
          return base.IsOpen;
        return true;
      }
    }

    public override bool PreviewPlaybackEnabled => true;

    /// <summary>
    /// Built from ChannelIndex, so a main stream and its division stream share one path. The setter
    /// ignores any assigned value.
    /// </summary>
    [XmlIgnore]
    public string Path
    {
      get
      {
        return "stream_" + ChannelIndex.ToString();
      }
      set
      {
      }
    }

    [XmlIgnore]
    public bool RecordingState { get; set; }

    [XmlIgnore]
    public RecordInfo RemoteRecordInfo
    {
      get
      {
        if (IsDivisionStream)
          return StreamMain.RemoteRecordInfo;
        if (_remoteRecordInfo == null)
        {
          _remoteRecordInfo = new RecordInfo();
          _remoteRecordInfo.IsRecord = true;
          _remoteRecordInfo.IsRemoteRecord = true;
          _remoteRecordInfo.RecordFrom = DateTime.MinValue;
          _remoteRecordInfo.RecordTo = DateTime.MaxValue;
          _remoteRecordInfo.RecordSpaceSize = 1L;
        }
        // the span of the recordings the client found on the recorder for this channel
        if (ApiStream?.Channel != null)
        {
          _remoteRecordInfo.RecordFrom = ApiStream.Channel.Nvr6kRecFrom;
          _remoteRecordInfo.RecordTo = ApiStream.Channel.Nvr6kTo;
        }
        return _remoteRecordInfo;
      }
    }

    [XmlIgnore]
    public new Nvr6kChn StreamDivision
    {
      get
      {
        return (Nvr6kChn) base.StreamDivision;
      }
      set
      {
        base.StreamDivision = value;
      }
    }

    [XmlIgnore]
    public new Nvr6kChn StreamMain
    {
      get
      {
        return (Nvr6kChn) base.StreamMain;
      }
      set
      {
        base.StreamMain = value;
      }
    }

    internal INvr6kLiveStream ApiStream { get; set; }

    /// <summary>
    /// Uses integer division of the main stream's index: an Index of 4 or of 5 both give 2.
    /// Division streams read the same main stream, so they get the same value.
    /// </summary>
    internal int ChannelIndex => StreamMain.Index / 2;

    /// <summary>
    /// These read straight from ApiStream, so they need a client stream to be attached before they
    /// are used.
    /// </summary>
    internal bool IsBusy => ApiStream.IsBusy;

    internal bool IsLiveOpen => IsLiveVideoOpen;

    internal bool IsLiveVideoOpen => ApiStream.IsLiveOpen;

    [XmlIgnore]
    internal bool IsMotionAlarm
    {
      get
      {
        return _isMotionAlarm;
      }
      set
      {
        _isMotionAlarm = value;
      }
    }

    internal bool IsOffline => ApiStream.IsOffline;

    [XmlIgnore]
    internal bool IsSensorAlarm
    {
      get
      {
        return _isSensorAlarm;
      }
      set
      {
        _isSensorAlarm = value;
      }
    }

    /// <summary>
    /// A busy client stream always stops the channel. Otherwise it runs while someone is watching
    /// or connected, while a local recording folder is set, or while normal or forced recording is
    /// on.
    /// </summary>
    protected override bool NeedRunning
    {
      get
      {
        if (IsBusy)
          return false;
        if (IsWatching || ActiveConnectionCount > 0 || !string.IsNullOrEmpty(Record.RootFolder) || IsRecording || ForceRecording)
          return true;
        return !IsOffline && false;
      }
    }

    public override IVirtualCamera CreatePlaybackChannelRemote()
    {
      return new Nvr6kChnPlayback(this);
    }

    /// <summary>
    /// Maps the generic PTZ function onto the recorder's command set and sends it with num. Any
    /// function not listed returns false without calling the recorder.
    /// </summary>
    protected override bool OnRunPtzFunction(PTZcameraFunction function, int num)
    {
      PtzCommand command;
      switch (function)
      {
        case PTZcameraFunction.MotorZoomTele:
          command = PtzCommand.MOVE_ZOOMIN;
          break;
        case PTZcameraFunction.MotorZoomWide:
          command = PtzCommand.MOVE_ZOOMOUT;
          break;
        case PTZcameraFunction.MotorIrisOpen:
          command = PtzCommand.MOVE_IRISOPEN;
          break;
        case PTZcameraFunction.MotorIrisClose:
          command = PtzCommand.MOVE_IRISCLOSE;
          break;
        case PTZcameraFunction.AutoWiperOn:
          command = PtzCommand.CONTROL_OPEN_WIPER;
          break;
        case PTZcameraFunction.AutoWiperOn2:
          command = PtzCommand.WiperWashing;
          break;
        case PTZcameraFunction.AutoWiperOn3:
          command = PtzCommand.WiperWiper;
          break;
        case PTZcameraFunction.PresetAutoOn:
          command = PtzCommand.CONTROL_CRUISEGO;
          break;
        case PTZcameraFunction.ScanAutoOn:
          command = PtzCommand.CONTROL_AUTO_SCAN_START;
          break;
        case PTZcameraFunction.WeatherProtectionHeaterOn:
          command = PtzCommand.HeaterOn;
          break;
        case PTZcameraFunction.WeatherProtectionBlowerOn:
          command = PtzCommand.FanOn;
          break;
        default:
          return false;
      }
      return ApiStream.Channel.RunPtzCommand(command, num);
    }

    /// <summary>
    /// Passes the keyboard speed setting together with the requested x, y and z movement.
    /// </summary>
    protected override bool OnPtzMove(int x, int y, int z)
    {
      return ApiStream.Channel.MovePtz(x, y, z, PtzKeyboardSpeed);
    }

    protected override bool OnPtzStop() => ApiStream.Channel.StopPtz();

    /// <summary>
    /// Assumes the lens image is centred and as tall as the frame. For 1920x1080 this gives centre
    /// (960, 540), diameter 1080 and focal length 1920 / 4.52 = 424.78, which Convert.ToInt32
    /// rounds to 425. Does nothing until video info is known.
    /// </summary>
    public override void SetDefaultFisheyeParams()
    {
      if (CameraStats.VideoInfo == null)
        return;
      FisheyeParameters fisheyeParams = new FisheyeParameters();
      Size resolution = CameraStats.VideoInfo.Resolution;
      fisheyeParams.Width = resolution.Width;
      fisheyeParams.Height = resolution.Height;
      fisheyeParams.CenterX = resolution.Width / 2;
      fisheyeParams.CenterY = resolution.Height / 2;
      fisheyeParams.Diameter = resolution.Height;
      fisheyeParams.FocalLength = Convert.ToInt32((double) fisheyeParams.Width / 4.52);
      fisheyeParams.Projection = FisheyeProjection.EquiangularEquidistant;
      FisheyeParams = fisheyeParams;
    }

    /// <summary>
    /// Returns null for any media that is neither VideoData nor AudioData. Audio fields are
    /// narrowed by casts, so a sampling rate above 65535, such as 96000, wraps to 30464 in an
    /// unchecked context. A missing wall-clock timestamp is replaced with the current time.
    /// </summary>
    internal static DataFrame MakeDataFrame(MediaData data)
    {
      DataFrame dataFrame = null;
      HeadFrame source = null;
      if (data is VideoData videoData)
      {
        HeadFrameVideo headFrameVideo = new HeadFrameVideo();
        headFrameVideo.Resolution = videoData.Resolution;
        headFrameVideo.FrameType = Nvr6kChn.TranslateVideoType(videoData.Format, videoData.IsKeyFrame);
        source = headFrameVideo;
      }
      else if (data is AudioData audioData)
      {
        HeadFrameAudio headFrameAudio = new HeadFrameAudio();
        headFrameAudio.FrameType = Nvr6kChn.TranslateAudioType(audioData.Format);
        headFrameAudio.BitsPerSample = (byte) audioData.BitsPerSample;
        headFrameAudio.Channel = (byte) audioData.Channels;
        headFrameAudio.SamplingFrequency = (ushort) audioData.SamplingRate;
        source = headFrameAudio;
      }
      if (source != null)
      {
        source.TimeStamp = data.TimestampMedia;
        dataFrame = new DataFrame(source, data.Data);
        dataFrame.DataTimeStamp = DateTimeExtension.IsMinValue(data.Timestamp) ? DateTime.Now : data.Timestamp;
      }
      return dataFrame;
    }
    /// <summary>
    /// Returns false when MakeDataFrame gives null, so unsupported media is dropped. The wall-clock
    /// stamp MakeDataFrame set is overwritten with the arrival time.
    /// </summary>
    internal bool AddFrame(MediaData message)
    {
      DataFrame dataFrame = Nvr6kChn.MakeDataFrame(message);
      if (dataFrame != null)
      {
        dataFrame.DataTimeStamp = DateTime.Now;
        switch (dataFrame.head.StreamType)
        {
          case StreamType.Video:
            // On fisheye cameras each video frame carries the current fisheye parameters in binary
            // form as metadata. Defaults are computed first if the width is still 0.
            if (IsFisheye)
            {
              if (FisheyeParams.Width == 0)
                SetDefaultFisheyeParams();
              FisheyeParameters fisheyeParameters = new FisheyeParameters();
              dataFrame.VideoHeader.IsFisheye = true;
              dataFrame.metadata = FisheyeParams.ToBinary();
              fisheyeParameters.FromBinary(dataFrame.metadata);
            }
            dataFrame.head.Id = this._videoId++;
            break;
          case StreamType.Audio:
            dataFrame.head.Id = this._audioId++;
            break;
          case StreamType.Event:
            dataFrame.head.Id = this._eventId++;
            break;
        }
        DataBuffer.AddFrame(dataFrame);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Alarm flags are reset here so that OnEverySecond emits no stale motion or sensor frames once
    /// live starts.
    /// </summary>
    protected override ReturnCode DoPlayLive()
    {
      IsMotionAlarm = false;
      IsSensorAlarm = false;
      return base.DoPlayLive();
    }
    /// <summary>
    /// Closes the recorder-side stream before the base stop runs, and clears both alarm flags.
    /// </summary>
    protected override ReturnCode DoStopLive()
    {
      CloseLive();
      IsMotionAlarm = false;
      IsSensorAlarm = false;
      return base.DoStopLive();
    }

    /// <summary>
    /// Returns NoErrorFrameLost when _videoId has moved since the previous call, meaning AddFrame
    /// stored at least one video frame in between. Returns NoErrorCriticalSection when nothing
    /// arrived.
    /// </summary>
    protected override ReturnCode FillBuffer()
    {
      ReturnCode returnCode = ReturnCode.NoErrorCriticalSection;
      if (_lastvideoId != _videoId)
        returnCode = ReturnCode.NoErrorFrameLost;
      _lastvideoId = _videoId;
      return returnCode;
    }

    /// <summary>
    /// When running is needed and the client stream is not open, it tries to open it. If that
    /// fails, the state becomes Busy, else Offline, else LiveLost, in that order of priority. When
    /// running is not needed, an open stream is closed.
    /// </summary>
    protected override void OnEveryHalfSecond()
    {
      base.OnEveryHalfSecond();
      if (NeedRunning)
      {
        if (!ApiStream.IsLiveOpen && !ApiStream.Channel.OpenLiveStream(IsDivisionStream, true))
        {
          if (IsBusy)
            State = ECameraState.Busy;
          else if (IsOffline)
            State = ECameraState.Offline;
          else
            State = ECameraState.LiveLost;
        }
      }
      else
      {
        if (!IsLiveOpen)
          return;
        CloseLive();
      }
    }

    protected override void OnEverySecond()
    {
      base.OnEverySecond();
      // While connected with no live stream open, the last-frame time is kept current so the gap
      // since the last frame does not grow.
      if (Device.IsConnected && !IsLiveOpen)
        Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
      // Each active alarm adds one event frame per second. These frames go straight to DataBuffer,
      // so they take no id from _eventId.
      if (IsMotionAlarm)
        DataBuffer.AddFrame(CreateMotionFrame());
      if (!IsSensorAlarm)
        return;
      DataBuffer.AddFrame(CreateDigitalInputFrame());
    }

    protected override void OnLiveLost()
    {
      CloseLive();
      IsMotionAlarm = false;
      IsSensorAlarm = false;
      base.OnLiveLost();
    }

    /// <summary>
    /// Any format without a mapping becomes AudioUnknown instead of failing.
    /// </summary>
    private static FrameType TranslateAudioType(AudioFormat af)
    {
      switch (af)
      {
        case AudioFormat.Alaw:
          return FrameType.AudioG711a;
        case AudioFormat.ULaw:
          return FrameType.AudioG711u;
        case AudioFormat.AAC:
          return FrameType.AudioAAC;
        case AudioFormat.PCM:
          return FrameType.AudioPCM;
        default:
          return FrameType.AudioUnknown;
      }
    }

    /// <summary>
    /// H.264 and H.265 frames are split into key and difference types. MJPEG frames all get one
    /// type whatever isKeyFrame says.
    /// </summary>
    private static FrameType TranslateVideoType(VideoFormat vf, bool isKeyFrame)
    {
      switch (vf)
      {
        case VideoFormat.H264:
          if (isKeyFrame)
            return FrameType.VideoKeyH264;
          return FrameType.VideoDiffH264;
        case VideoFormat.H265:
          if (isKeyFrame)
            return FrameType.VideoKeyH265;
          return FrameType.VideoDiffH265;
        case VideoFormat.MJPEG:
          return FrameType.VideoMJPEG;
        default:
          return FrameType.VideoUnknown;
      }
    }

    /// <summary>
    /// With a local recording folder, the base disk status applies. Otherwise the recorder's SMART
    /// string decides, and a missing client stream or channel, or any other string, gives Unknown.
    /// </summary>
    private ParamStatus GetHddStatus()
    {
      if (!string.IsNullOrEmpty(Record.RootFolder))
        return base.HddStatus;
      switch (this.ApiStream?.Channel?.SmartStatus)
      {
        case "good":
          return ParamStatus.Ok;
        case "lowHealth":
          return ParamStatus.Warning;
        case "bad":
          return ParamStatus.Error;
        default:
          return ParamStatus.Unknown;
      }
    }

    private int CalculateSpeed(int v)
    {
      return Math.Abs(v) * 7 / 64 + 1;
    }

    /// <summary>
    /// Stop H264 Streaming.
    /// </summary>
    private void CloseLive()
    {
      // IsDivisionStream is passed so the recorder closes the same stream that OnEveryHalfSecond
      // opened. Nothing happens when no client stream is attached.
      this.ApiStream?.Channel.CloseLiveStream(IsDivisionStream);
    }

    /// <summary>
    /// The payload is a serialized default DataEventIO. The frame type alone marks the frame as a
    /// digital input event.
    /// </summary>
    private DataFrame CreateDigitalInputFrame()
    {
      HeadFrame source = new HeadFrameEvent();
      source.FrameType = FrameType.DigitalInput;
      return new DataFrame(source, new DataEventIO().ToArray());
    }

    private DataFrame CreateMotionFrame()
    {
      HeadFrame source = new HeadFrameEvent();
      source.FrameType = FrameType.Motion;
      return new DataFrame(source, new DataEventMotion().ToArray());
    }

    /// <summary>
    /// Creates one analytics entry per type the device reports, in the same order.
    /// </summary>
    private void InitializeAnalytics(AnalysisType[] AvailableType)
    {
      Analytics = new Analytics[AvailableType.Length];
      for (int index = 0; index < AvailableType.Length; ++index)
        Analytics[index].Type = AvailableType[index];
    }

    private void SaveFrame(DataFrame df)
    {
      using (FileStream fileStream = new FileStream("d:\\TestyH265\\duza\\" + df.head.Id.ToString() + "_" + df.DataTimeStamp.ToFileTimeUtc().ToString() + "_" + Name + ".bin", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
        fileStream.Write(df.data, 0, df.data.Length);
    }

    private void SaveFrameDivision(DataFrame df)
    {
      using (FileStream fileStream = new FileStream("d:\\TestyH265\\mala\\" + df.head.Id.ToString() + "_" + df.DataTimeStamp.ToFileTimeUtc().ToString() + "_" + Name + ".bin", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
        fileStream.Write(df.data, 0, df.data.Length);
    }
  }
}
