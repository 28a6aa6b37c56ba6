/*
 * Placeholder camera used where a camera has no recordings, plus a recording-backed variant.
 * EmptyVirtualCamera implements the camera, playback and virtual-camera interfaces with fixed
 * answers: commands return AbbortParsing, queries return MinValue, -1, null or false, and most
 * setters discard their value. Properties such as Schedule, Record, Device and Number are read
 * from the optional base camera, falling back to null, -1 or false when there is none.
 * SVirtualCamera extends VirtualCamera and fills a day's record map through its Reader, keeping
 * the last failure text for ErrorMessage.
 */
using System;
using System.Collections.Generic;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;

using Quasaren.Vss.DataStream;

using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Interfaces.Net;
using Quasaren.Devices.Camera;
using Quasaren.FileSystem.Recorder;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Base.Time;

namespace Quasaren.Devices.VirtualCamera
{
	#region - Class EmptyVirtualCamera - 
	public class EmptyVirtualCamera : IVirtualCamera
	{
		/// <summary>
		/// Null when the constructor argument is not an ICamera; most delegating properties below
		/// use null-conditional access for that case.
		/// </summary>
		ICamera baseCamera;

		#region IVirtualCamera Members
        public StreamDescribe StreamInfo { get; } = new StreamDescribe();
        #endregion

        #region Internal events handlers
        EmptyReader read;
        #endregion

        public bool Initialized { get; } = true;

        #region Constructor and Destructor 
        public EmptyVirtualCamera(ICameraStream bCamera)
		{
            // Name becomes the base camera's name, then "- " and the no-records text; without an
            // ICamera base it is only that text.
            baseCamera = bCamera as ICamera;
            if (baseCamera != null)
                name = baseCamera.Name + "- ";
            name += Quasaren.Common.Static.StaticTexts.text_NoRecords;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Starts non-null with 3 and 5, so the getter's fallback runs only after the setter
		/// assigns null, and only when a schedule exists.
		/// </summary>
		StreamRecordingSettings recorderSettings = new StreamRecordingSettings(3, 5);
		public Common.Interfaces.Devices.StreamRecordingSettings RecorderSettings
		{
			get
			{
				// Builds settings from the schedule's PreAlarm and Interval and caches them, so
				// later schedule changes are not picked up.
				if (recorderSettings == null && Schedule != null)
					recorderSettings = new StreamRecordingSettings(Schedule.PreAlarm, Schedule.Interval);

				return recorderSettings;
			}
			set { recorderSettings = value; }
		}
		
		public string CameraName
		{
			get
			{
				return "Empty Virtual Camera";
			}
		}

		public User CurrentUser { get; set; }

		public ReturnCode SendO(object o, ref object sender, ref IClient client)
		{
			// Refuses shared-data exchange by returning AbbortParsing without handling the object.
			return ReturnCode.AbbortParsing;
		}

		public ReturnCode ReceiveO(object o, ref IClient client)
		{
			return ReturnCode.AbbortParsing;
		}

		public DateTime LastSharedItemStamp { get { return DateTime.MinValue; } }

        public ICamera BaseCamera
		{
			get { return baseCamera; }
			set { baseCamera = value; }
		}

		/// <summary>
		/// The only camera state this class keeps; it starts as WaitingForData and changes only
		/// when callers set it.
		/// </summary>
		VirtualCameraState virtualCameraStat = VirtualCameraState.WaitingForData;
		public VirtualCameraState VirtualCameraStat
		{
			get { return virtualCameraStat; }
			set { virtualCameraStat = value; }
		}

		public void Release()
		{
		}

		public void Initialize()
		{
		}

		public int Index
		{
			// Always -1, and writes are discarded, so the placeholder never gets a position index.
			get { return -1; }
			set { }
		}

		public IReader Reader
		{
			// Creates one EmptyReader on first access and reuses it; assignments are ignored, so
			// Reader is never null.
			get { return read ?? (read = new EmptyReader()); }
			set { }
		}

		public void DestroyVirtualCamera(IRecorder irec)
		{}


		public void InitializeReader(DateTime selectDay, int hour, int min, int sec, bool setPosition)
		{
		}

		public List<DateTimeAndCount> GetRecordedDate()
		{
			return null;
		}

		public void AddNoVideoFrame()
		{}

		/// <summary>
		/// Is the camera streaming over the network
		/// </summary>
		public bool IsRemotePlayer
		{
			get
			{
				// Because Reader is always created on demand, this returns the EmptyReader's
				// IsRemoteReader answer.
				if (Reader != null)
					return Reader.IsRemoteReader;

				return false;
			}
		}


		/// <summary>
		/// Starts at -1 and is set through QuasarenId; GetQuasarenObject returns this only for a
		/// matching id.
		/// </summary>
		int quasarenId = -1;
		public IQuasarenObject GetQuasarenObject(int _quasarenId)
		{
			if (quasarenId == _quasarenId)
				return this;
			else
				return null;
		}
		#endregion

		#region ICamera Members
		public ECameraState State
		{
			get{ return ECameraState.Unknown;}
		}

		public List<MotionRegion> MotionRegions
		{
			get{return baseCamera?.MotionRegions;}
		}
		public int Number
		{
			// Example: with no base camera, Number reports -1 and MotionRegions above reports
			// null.
			get{return baseCamera?.Number ?? -1;}
		}

		public ReturnCode InitCamera()
		{
			return ReturnCode.AbbortParsing;
		}

		public ReturnCode PlayLive()
		{
			return ReturnCode.AbbortParsing;
		}

		public ReturnCode StopLive()
		{
			return ReturnCode.AbbortParsing;
		}

		public bool IsPtzControl
		{
			get{ return false;}
			set{}
		}

		public PTZprotocolType PtzProtocol
		{
			get{ return PTZprotocolType.None;}
			set {}
		}

		public byte PtzId
		{
			get{ return 0;}
			set {}
		}

		public ReturnCode PTZsendCommand(int X, int Y, int Z, Quasaren.Common.Enums.PTZ.PTZfunctionMain functionMain, Quasaren.Common.Enums.PTZ.PTZcameraFunction function, params int[] param)
		{
			return ReturnCode.AbbortParsing;
		}

		public ISetupVideo SetupVideo
		{
			get{ return null;}
		}

		public ISetupAudio SetupAudio
		{
			get{ return null;}
		}
		public void Delete()
		{}

		public DataItemBuffer DataBuffer
		{
			get{return null;}
			set{}
		}

		public IRecorder Record
		{
            get { return baseCamera?.Record;}
			set{}
		}

		public bool IsWatching
		{
			get{ return baseCamera?.IsWatching ?? false;}
			set { }
		}

		public Schedule Schedule
		{
            // The setter ignores values, so schedule changes have to be made on the base camera.
            get { return baseCamera?.Schedule; }
			set {}
		}

		public int Id
		{
			get{return -1;}
			set {}
		}

		public IVssDevice Device
		{
            get { return baseCamera?.Device; }
		}

		public string Description
		{
			get{return description;}
			set { description = value; }
		}

		string name;
		public string Name
		{
			get{return name;}
			set{name = value;}
		}


		public bool IsRecording
		{
			get { return false; }
		}

		public virtual bool IsRecordSpace { get { return false; } }

		public RecMode RecordingMode
		{
			get{ return RecMode.NoRecord;}
			set {}
		}

		public bool IsPlayback
		{
			get{return true;}
		}
		#endregion
		#region ICamera : QUASARENObject Members

		public void ProcessDataInput()
		{}

		public CameraStats CameraStats
		{
            get { return baseCamera.CameraStats; }
			set {}
		}
		#endregion

		public IQuasarenObject CloneNewParent(IQuasarenObject NewParent)
		{
			return null;
		}

		public int QuasarenId
		{
			get { return quasarenId; }
			set { quasarenId = value; }
		}

		public int QuasarenDBId
		{
			get { return -1; }
			set { }
		}

		public bool Enabled
		{
			get{ return true;}
			set { }
		}

		public virtual bool IsDisposedQuasarenObject
		{
			get { return false; }
			set {  }
		}

		public bool AllowControl
		{
			get{return false;}
			set { }
		}

		public string OpenInit(ICmd cmd)
		{
			return "";
		}
		public string CloseInit(ICmd cmd)
		{
			return "";
		}

		public void PlayablePlay()
		{
		}

		public int PlayableFillDay(DateTime date, bool onlyCache)
		{
			return -1;
		}

		public void PlayableStop()
		{}

		public void PlayableNextFrame(bool useTime)
		{}

		public void PlayableNextFullFrame()
		{}

		public void PlayableBack()
		{}

		public void PlayableBackFrame()
		{}

		public void PlayablePause()
		{}

		public void PlayablePauseForward()
		{}

		public void PlayablePauseBack()
		{}

		public DateTime GetSharedItemStamp()
		{
			return DateTime.MinValue;
		}
		public DateTime GetSharedItemStampPrev()
		{
			return DateTime.MinValue;
		}

		public double Speed
		{
			get{return -1;}
			set{}
		}

		public DateTime GetLastTime()
		{
			return DateTime.MinValue;
		}

		public string ErrorMessage { get { return ""; } }

		public DateTime MinMaxDateTime
		{
			get { return DateTime.MinValue; }
			set { }
		}

		public byte PtzKeyboardSpeed
		{
			get{return 0;}
			set{}
		}

		public bool IsSequence
		{
			get{return true;}
			set{}
		}


		public IDataItem GetLastVideoKeyFrame()
		{
			return null;
		}



		public bool IsDisabled
		{
			get{ return false;}
			set{}
		}

		public bool IsInFilter
		{
			get{ return true;}
			set{}
		}

		public string TextState
		{
			get{ return "";}
			set{}
		}

		public bool IsAudioIn
		{
			get{return false;}
			
		}
		public bool IsAudioOut
		{
			get{return false;}
		}


		public string PublicIndex
		{
			get{ return ""; }
		}

		public string Info
		{
			get{return "";}
		}


		public bool Visible
		{
			get{ return true;}
			set{}
		}

		public bool SetBufforSize(int size)
		{
			return false;
		}


		public bool IsMotion
		{
			get{ return false;}
		}

        public bool IsThermalDetected
        {
            get{ return false;}
        }

        public bool IsAnalyticDetected
        {
            get{ return false;}
        }

        public bool IsComunicate
		{
			get{ return false;}
		}

		public bool IsFixed
		{
			get{ return true;}
		}

		public DateTime GetTimeBeginRecord()
		{
			return DateTime.MinValue;
		}

		public DateTime GetTimeEndRecord()
		{
			return DateTime.MinValue;
		}

		string description;
		Quasaren.Controller.Interfaces.IControllerPlayerNavigator player;
		public Quasaren.Controller.Interfaces.IControllerPlayerNavigator Player
		{
			get{return player;}
			set{player = value;}
		}

		public Common.Base.Time.Day CurrentDay
		{
			get{ return new Day(); }
		}


		#region IRecords Members

		public DateTime GetNextRecord(DateTime time)
		{
			return DateTime.MinValue;
		}

		public DateTime GetPrevRecord(DateTime time)
		{
			return DateTime.MinValue;
		}

		public bool IsRecord(DateTime time)
		{
			return false;
		}

		#endregion

		#region IVideoAlarmCamera Members

		public bool IsPanic { get { return false; } }

		public ICameraStream StreamMain
		{
			get
			{
				// Both the main and division stream resolve to this object and assignments are
				// ignored, so stream switching always lands on the placeholder.
				return this;
			}
			set
			{
				
			}
		}

		public ICameraStream StreamDivision
		{
			get
			{
				return this;
			}
			set
			{

			}
		}

		public CameraStreamMode CameraStreamMode
		{
			get
			{
				// Fixed at main-stream only, while IsDivisionStream and HasDivisionStream still
				// come from the base camera.
				return CameraStreamMode.StreamMainOnly;
			}
			set
			{
				
			}
		}

		public bool IsDivisionStream
		{
			get
			{
				return this.BaseCamera?.IsDivisionStream ?? false;
			}
		}

		public bool HasDivisionStream
		{
			get
			{
				return this.BaseCamera?.HasDivisionStream ?? false;
			}
		}
		#endregion

		public bool OverwriteMode
		{
			get
			{
				return overwriteMode;
			}
			set
			{
				overwriteMode = value;
			}
		}
		/// <summary>
		/// Unlike most members here, this flag stores what is assigned; it defaults to false.
		/// </summary>
		bool overwriteMode;
		#region IVideoAlarmCamera Members

		/// <summary>
		/// Określa czy wskazano tą kamerę jako kamera Alarmowa
		/// </summary>
		public bool IsAlarm { get { return true; } }

		/// <summary>
		/// Określa czy ta kamera ma skojarzone Audio, Wyjścia Alarmowe lub IO
		/// </summary>
		public bool HasAudioLightIOAlarm
		{
			get
			{
				// True when the base camera's device implements ITvAudioLightIOAlarmDevice; false
				// without a base camera, since Device is then null.
				var instance = Device as ITvAudioLightIOAlarmDevice;
				return instance != null;
			}
		}

		/// <summary>
		/// Zaleznie od typu urządzenia
		/// </summary>
		public bool IsDeviceConnected
		{
			get
			{
				// Only IP devices can report connected; any other device type, or no device, gives
				// false.
				var d = Device as Quasaren.Common.Interfaces.Devices.IP.IDeviceIP;
				if (d != null)
					if (d.IsConnected)
						return true;

				return false;
			}
		}

        #endregion

        #region IVideoCameraSetup Members

        public List<System.Drawing.RectangleF> MaskRectangles
        {
            get { return null; }
            set { }
        }

        public MotionZone[] MotionZones
        {
            get
            {
                return null;
            }
        }

        public AspectRatio VideoAspectRatio
        {
            get
            {
                return AspectRatio.VideoStream;
            }
            set
            {

            }
        }

        /// <summary>
        /// Analytics and Thermal are plain auto-properties that keep assigned values, unlike the
        /// discarding setters elsewhere.
        /// </summary>
        public Analytics[] Analytics
        {
            get;
            set;
        }

        #endregion



        #region IVirtualCamera Members


        public bool DoesPreviewRecordingExists()
		{
			return false;
		}

		#endregion

		#region IVirtualCamera Members

        public virtual PlaybackSetup PlaybackConfig
        {
            get { return PlaybackSetup.CONFIG; }
        }


		public void ActivateAlarm()
		{
		}

		#endregion


		#region IVirtualCameraExport Members

		/// <summary>
		/// Playback uses the placeholder itself, while export returns null, so callers must handle
		/// a missing export channel.
		/// </summary>
		public IVirtualCamera CreatePlaybackChannel()
		{
			return this;
		}

		public virtual IVirtualCamera CreateExportChannel()
		{
			return null;
		}

        #endregion
        public bool RestoreStream()
        {
            return false;
        }

        #region IPlaybackStream Members

        public bool Play()
        {
            return false;
        }

        public bool Pause()
        {
            return false;
        }

        public bool Stop()
        {
            return false;
        }

        public Quasaren.Common.Devices.IPlaybackStream CreatePlaybackStream()
        {
            return null;
        }

        /// <summary>
        /// These explicit members have no setters, so Reader and BaseCamera on the IPlaybackStream
        /// view stay null and the flags below stay false.
        /// </summary>
        IPlaybackReader Quasaren.Common.Devices.IPlaybackStream.Reader { get; }

        IPlayer Quasaren.Common.Devices.IPlaybackStream.Player { get; set; }

        public System.DateTime CurrentTime { get; set; }

        public bool IsPlaying { get; }

        public bool IsReadyToPlay { get; }

        public bool IsInitialized { get; }

        public bool IsReleased { get; }

        public bool IsInitializing { get; }

        public bool IsWaitingForData { get; }

        ICameraStream Quasaren.Common.Devices.IPlaybackStream.BaseCamera { get; }

        public System.Drawing.Size VideoResolution => System.Drawing.Size.Empty;

        public System.DateTime TimestampLastPreparedFrame { get; }

        public bool InitializeReader(DateTime selectDay, bool setPosition, bool clearOnInit = true)
        {
            return false;
        }

        public bool RestoreReader()
        {
            return false;
        }

        public ThermalAnalytics[] Thermal { get; set; }
        public bool IsFisheye { get; }
        public CameraStats Stats { get; }

        #endregion
    }
	#endregion

	#region - Class SVirtualCamera - 
	public class SVirtualCamera : VirtualCamera
	{
		public SVirtualCamera()
		{
		}
		/// <summary>
		/// Initialize is overridden below to do nothing, so only the id copy has an effect: this
		/// view gets the same QuasarenId as its base camera.
		/// </summary>
		public SVirtualCamera(ICamera bCamera) : base(bCamera)
		{
			Initialize();
			QuasarenId = bCamera.QuasarenId;
		}

		public override int PlayableFillDay(DateTime date, bool onlyCache)
		{
			// With onlyCache the existing CurrentDay object is filled in place; otherwise a fresh
			// Day is filled and only its hours are copied over afterwards.
			Day newCurrentDay = CurrentDay;
			if (!onlyCache)
				newCurrentDay = new Day();

			try
			{
				newCurrentDay.DayStamp = date;
				// Returns the reader's result, but the finally block below still runs before the
				// value leaves the method.
				return Reader.FillDay(date, ref newCurrentDay, onlyCache);
			}
			catch (Exception e)
			{
				// Keeps the full exception text for ErrorMessage and releases the reader; the
				// method then returns -1. A later successful call does not clear this text.
				errorMessage = e.ToString();
				Reader.Release();
			}
			finally 
			{
				// Runs on success and on failure: CurrentDay is stamped with the requested date,
				// HideDailyRecordsOnPlayer adjusts the filled day, and its Hours replace
				// CurrentDay.Hours. Example: after an exception with onlyCache false, CurrentDay
				// gets the hours of the fresh Day as far as it was filled.
				CurrentDay.DayStamp = date;
				HideDailyRecordsOnPlayer(ref newCurrentDay);
				CurrentDay.Hours = newCurrentDay.Hours;
			}
			return -1;
		}

		string errorMessage = "";
		public override string ErrorMessage { get { return errorMessage; } }

		/// <summary>
		/// Shared-data exchange is not supported in this class; both overrides throw instead of
		/// returning a code.
		/// </summary>
		public override ReturnCode SendO(object o, ref object sender, ref IClient client)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override ReturnCode ReceiveO(object o, ref IClient client)
		{
			throw new Exception("The method or operation is not implemented.");
		}
        /// <summary>
        /// Empty override, so constructing with a base camera runs no initialization from this
        /// class.
        /// </summary>
        public override void Initialize()
        {
        }
    }
	#endregion
}
