/*
 * Base class for a device: it holds the device's camera streams, digital inputs and outputs,
 * watchdog status, tamper timing and in-use timing. OpenInit prepares a loaded device once. It
 * copies the stored ChannelList into Channels, adds any missing dynamic streams and applies a
 * stream mode. It then links inputs and outputs back to the device and opens each channel in turn.
 * ConfigureStreamMode takes the channels in pairs, an even slot as the main stream and the next
 * slot as the division stream, and sets each camera's stream references, mode, enabled flag and
 * visibility. It then sets ConfigStamp, which raises the static SaveDevicesRequest. Input and
 * output updates are logged only when a value really changes, and a tamper report makes IsSabotage
 * true for two seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.WatchDog;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.Static;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Common.Base.DataStream;
using System.Xml.Serialization;
using Quasaren.Common.Base.Accounts;
using System.ComponentModel;
using Quasaren.Globalizator;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices
{
    using Root = global::Quasaren.Common.Root;
	/// <summary>
	/// Fields marked NonSerialized (config stamp, load flag, watchdog status, cached channel list,
	/// tamper latch) are not stored by binary serialization; the Xml attributes control what
	/// XmlSerializer writes.
	/// </summary>
	[Serializable]
	public abstract class Device : QuasarenObject, IDevice, IDIOControl, IInputElementList
    {
		/// <summary>
		/// Static and shared by every device, so one subscriber hears the request from any
		/// instance; ConfigStamp's setter invokes it on every assignment.
		/// </summary>
		public static Action SaveDevicesRequest;
		

		#region Private Data
        /// <summary>
        /// Invoked by the Name setter after the NameChanged event, and only when the name really
        /// changes.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
		public Action DeviceNameChanged;
        /// <summary>
        /// Stays null until the DIO getter first runs, which creates it with this device as owner.
        /// </summary>
        private DInOut     dio = null;
        private DeviceType devType;
        [NonSerialized]
		private DateTime configStamp;
		/// <summary>
		/// When this is null or empty, ModelName falls back to the name listed for Type in
		/// DeviceTypeSupported.Dictionary.
		/// </summary>
		private string _modelName;
        private bool isChannelNamesFromDevice = false;
        [NonSerialized]
        private bool isLoaded = false;
        /// <summary>
        /// Created on the first call to GetInputsCollection and reused after that.
        /// </summary>
        private Input_Sabotage input_Sabotage;
        /// <summary>
        /// Built by GetInputsCollection: key 0 holds the digital inputs, and key 1 holds the
        /// sabotage input for some device types only.
        /// </summary>
        protected Dictionary<int, IInputBaseElement> _inputs;
        #endregion
        
        #region Public
        [NonSerialized]
        private WatchDogStatusElement watchDogStat = WatchDogStatusElement.Idle;
        public static string             text_LogDeviceInput = "Input changed";
		public static string             text_LogDeviceOutputOn = "Output on";
		public static string             text_LogDeviceOutputOff = "Output off";
		public static string             text_deviceChannelsCount = "Channels count: ";
		public static string             text_deviceDescription = "Description: ";
		
        private int         id = 0;
		private bool isInFilter = true;
		private bool isOnBoardPTZ = true;
		private bool isOnBoardSerial = true;
		[ XmlIgnore]
		private DateTime    deviceInUseTimeStamp = DateTime.MinValue;
		private DateTime    sabotageLast = new DateTime();

        [XmlIgnore]
        public abstract List<ICameraStream> Channels { get; }

        public abstract ReturnCode InitDevice();

		public virtual event DeviceEventHandler InitializeCompleted;
        
        public virtual event DeviceEventHandler NameChanged;

        /// <summary>
        /// Runs once for the type, before first use, passing the Device type to the Globalizator's
        /// static string translation.
        /// </summary>
        static Device()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(Device));
        }

        /// <summary>
        /// SupportGetChannelNames is virtual, so a derived override already answers here, before
        /// the derived constructor body has run.
        /// </summary>
        public Device()
        {
            Globalizator.Globalizator.TranslateStrings(this);
            IsChannelNamesFromDevice = SupportGetChannelNames();
        }

        public Device(QuasarenObject owner)
            : base(owner)
        {
            Globalizator.Globalizator.TranslateStrings(this);
            IsChannelNamesFromDevice = SupportGetChannelNames();
        }

        [XmlIgnore]
        public DateTime ConfigStamp
        {
	        get => configStamp;
	        // Every assignment, even of the same value, invokes SaveDevicesRequest;
	        // ConfigureStreamMode ends by assigning DateTime.Now here.
	        set
	        {
		        configStamp = value;
		        SaveDevicesRequest?.Invoke();
	        }
        }

        public string ModelName {
	        get
	        {
		        if (string.IsNullOrEmpty(_modelName))
			        return DeviceTypeSupported.Dictionary[Type];
		        return _modelName;
	        }
	        set => _modelName = value;
        }

		public virtual bool IsOnBoardPTZ { get => isOnBoardPTZ; }
		public virtual bool IsOnBoardSerial { get => isOnBoardSerial; }

		/// <summary>
		/// True for two seconds after the last tamper stamp. Example: a stamp at 10:00:00 reads
		/// true at 10:00:01.5 and at exactly 10:00:02, and false at 10:00:02.1.
		/// </summary>
		public virtual bool IsSabotage
        {
            get
            {
                DateTime now = DateTime.Now;
                // A stamp later than now (for example after the clock was set back) is reset to
                // MinValue, so it cannot hold the sabotage state on.
                if (Stats.TimestampLastTamper > now)
                    Stats.TimestampLastTamper = DateTime.MinValue;
                return ( Stats.TimestampLastTamper.AddSeconds(2) < now ) ? false : true ;
            }
        }

        /// <summary>
        /// In this base class only four device types allow channel management; derived classes may
        /// override.
        /// </summary>
        public virtual bool IsChannelManagementAllowed 
        { 
            get 
            {
                switch (Type)
                {
                    case DeviceType.ArecontVisionSC2391Enh:
                        {
                            return true;
                        }
                    case DeviceType.ArecontVisionSphere:
                        {
                            return true;
                        }
                    case DeviceType.ArecontVisionFull:
                    case DeviceType.ArecontVisionHalf:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }
            } 
        }
        
        /// <summary>
        /// The as cast yields null if the base class holds some other Stats type; CreateStats below
        /// supplies a DeviceStats.
        /// </summary>
        public new DeviceStats Stats
		{
            get {
                return base.Stats as DeviceStats;
            }
        }

		public virtual bool RemotePAKEnabled { get => true; }

		public virtual bool IsCameraCanSpeak
        {
            get { return false; }
        }

        /// <summary>
        /// The getter returns the stored flag only while SupportGetChannelNames is true. The setter
        /// stores the value in every case, so it takes effect once support is reported.
        /// </summary>
        public bool IsChannelNamesFromDevice
        {
            get
            {                
                if (SupportGetChannelNames())
                    return isChannelNamesFromDevice;
                else
                    return false;
            }
            set
            {
                isChannelNamesFromDevice = value;
            }
        }

        [XmlElement("ModelType")]
		public DeviceType Type { get => devType;
			set => devType = value; }

		public virtual IDecoder Decoder {get { return null; } }

		[Browsable(false)]
		public virtual int ChannelsCount
        {
            get
            {
                if (Channels != null)
                {
                    return Channels.Count;
                }
                else
                {
                    return 0;
                }
            }
        }


        [XmlIgnore]
        public List<ICameraStream> Streams => Channels;

        [NonSerialized]
        private List<CameraChannel> channelList = null;

        /// <summary>
        /// Until OpenInit marks the device loaded, this returns the stored list exactly as it was
        /// filled. After that, each read clears it and rebuilds it from Channels, casting every
        /// stream to CameraChannel, so a stream of another type throws InvalidCastException.
        /// </summary>
        public List<CameraChannel> ChannelList    
        {
            get
            {
                if (this.channelList == null)
                {
                    this.channelList = new List<CameraChannel>();
                }
                if(isLoaded)
                { 
                    this.channelList.Clear();
                    foreach (var c in Channels)
                    {
                        this.channelList.Add((CameraChannel)c);
                    }                
                }
                return this.channelList;
            }            
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            // Assigning the current name returns early, so no event fires. Otherwise the base name
            // is set first, then NameChanged is raised, then DeviceNameChanged is invoked.
            set
            {
	            if (value == base.Name) 
		            return;
	            base.Name = value;
                OnNameChanged(new DeviceEventArgs(this));
                DeviceNameChanged?.Invoke();
            }
        }

        [XmlIgnore]
        public bool IsInFilter { get => isInFilter;
	        set => isInFilter = value;
        }

        [XmlIgnore]
        public WatchDogStatusElement WatchDogStat { get => watchDogStat;
	        set => watchDogStat = value;
        }

		/// <summary>
		/// Reading this count creates DIO if it does not exist yet; the same holds for
		/// OutputsCount.
		/// </summary>
		public int InputsCount
        {
            get { return this.DIO.Inputs.Count; }
        }

        public int OutputsCount
        {
            get { return this.DIO.Outputs.Count; }
        }

        public virtual DInOut DIO
        {
            get
            {
                if (this.dio == null)
                    dio = new DInOut(this);
                return this.dio;
            }

            // Replacing DIO also refreshes key 0 of the inputs collection, so that collection
            // points at the new inputs.
            set
            {
                this.dio = value;
                UpdateInputs();
            }
        }

        protected bool IsLoaded => isLoaded;

        #endregion
        #region Public Method
        /// <summary>
        /// Instance form of the static method, using this device.
        /// </summary>
        public bool ConfigureStreamMode(DeviceStreamMode streamMode) => ConfigureStreamMode(this, streamMode);

        /// <summary>
        /// Returns false and changes nothing for a null device, a device that is not IDeviceIP, an
        /// IQuasarenDevice, or when there is no root object. Otherwise it returns true, even for a
        /// device with no channels.
        /// </summary>
        public static bool ConfigureStreamMode(IDevice device, DeviceStreamMode streamMode)
        {
            if (device == null)
                return false;

            if (!(device is IDeviceIP))
                return false;

            if (device is IQuasarenDevice)
                return false;

            if (Root.BaseQuasarenRoot is null)
                return false;

            ICamera mainCam = null;
            ICamera divCam = null;

            var streams = device.Channels;
            // Channels are handled in pairs. With 4 streams the pairs are (0,1) and (2,3); with 3
            // they are (0,1) and (2, none). A slot that is not an ICamera counts as null.
            for (int i = 0; i < streams.Count; i += 2)
            {
                mainCam = null;
                divCam = null;
                if (i < streams.Count && streams[i] != null && streams[i] is ICamera)
                    mainCam = (ICamera)device.Channels[i];
                if (i + 1 < streams.Count && streams[i + 1] != null && streams[i + 1] is ICamera)
                    divCam = (ICamera)device.Channels[i + 1];


                // Editors, or a session with no login, see every stream. Any other user keeps the
                // visibility stored on the matching camera of the registered device with the same
                // QuasarenId; a device not registered yet (being added) keeps its own.
                if (Root.BaseQuasarenRoot.CurrentLogin == null ||
                    Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType == GroupType.Editor)
                {
                    if (mainCam != null)
                        mainCam.Visible = true;
                    if (divCam != null)
                        divCam.Visible = true;
                }
                else
                {
                    IDevicesContainer groups = Root.BaseQuasarenRoot.Devices;
                    if(mainCam != null)
                        mainCam.Visible = groups.GetDeviceById(device.QuasarenId)?.GetCameraById(mainCam.QuasarenId)?.Visible ?? mainCam.Visible;
                    if(divCam != null)
                        divCam.Visible = groups.GetDeviceById(device.QuasarenId)?.GetCameraById(divCam.QuasarenId)?.Visible ?? divCam.Visible;
                }

                ((DeviceIP)device).StreamMode = streamMode;

                // StreamMode is stored for every pair. Each case below rewires only the cameras
                // that are present, and a mode not listed here leaves the cameras as they are.
                switch (((DeviceIP)device).StreamMode)
                {
                    // Needs both cameras. The division camera is pointed at the main one, set to
                    // Locale mode, disabled and hidden, which overrides the visibility applied
                    // above.
                    case DeviceStreamMode.Main:
                        if (mainCam != null && divCam != null)
                        {
                            mainCam.StreamMain = mainCam;
                            mainCam.StreamDivision = mainCam;
                            mainCam.CameraStreamMode = CameraStreamMode.Main;
                            mainCam.Enabled = true;
                            divCam.StreamMain = mainCam;
                            divCam.StreamDivision = mainCam;
                            divCam.CameraStreamMode = CameraStreamMode.Locale;
                            divCam.Enabled = false;
                            divCam.Visible = false;
                        }
                        break;
                    // Needs both cameras. Each camera refers only to itself and both stay enabled.
                    case DeviceStreamMode.Division:
                        if (mainCam != null && divCam != null)
                        {
                            mainCam.StreamMain = mainCam;
                            mainCam.StreamDivision = mainCam;
                            mainCam.CameraStreamMode = CameraStreamMode.Main;
                            mainCam.Enabled = true;
                            divCam.StreamMain = divCam;
                            divCam.StreamDivision = divCam;
                            divCam.CameraStreamMode = CameraStreamMode.Division;
                            divCam.Enabled = true;
                        }
                        break;
                    // Each camera is handled on its own. The main camera's division reference is
                    // the paired camera, which may be null, and the division camera's main
                    // reference is the main camera.
                    case DeviceStreamMode.MainPlusDivision:
                        if (mainCam != null)
                        {
                            mainCam.StreamMain = mainCam;
                            mainCam.StreamDivision = divCam;
                            mainCam.CameraStreamMode = CameraStreamMode.Main;
                            mainCam.Enabled = true;
                        }
                        if (divCam != null)
                        {
                            divCam.StreamMain = mainCam;
                            divCam.StreamDivision = divCam;
                            divCam.CameraStreamMode = CameraStreamMode.MainPlusDivision;
                            divCam.Enabled = true;
                        }
                        break;
                    // Both cameras act as independent main streams, each referring only to itself
                    // and each enabled.
                    case DeviceStreamMode.MainOnly:
                        if (mainCam != null)
                        {
                            mainCam.StreamMain = mainCam;
                            mainCam.StreamDivision = mainCam;
                            mainCam.CameraStreamMode = CameraStreamMode.Main;
                            mainCam.Enabled = true;
                        }
                        if (divCam != null)
                        {
                            divCam.StreamMain = divCam;
                            divCam.StreamDivision = divCam;
                            divCam.CameraStreamMode = CameraStreamMode.Main;
                            divCam.Enabled = true;
                        }
                        break;
                }
            }

            device.ConfigStamp = DateTime.Now;
            return true;
        }

		
        /// <summary>
        /// Base stubs in this block return error codes; derived devices override them.
        /// </summary>
        public virtual ReturnCode ReloadConfiguration()
        {
	        return ReturnCode.Error;
        }
		
        public virtual ReturnCode ProcessEventFrame(Object sender, DataFlowEventArgs e)
        {
	        return ReturnCode.Error;
        }
        
		public virtual ReturnCode RunAllCameras()
		{
			return ReturnCode.ErrorDeviceIsNull;
		}

        public virtual ICamera GetCamera(int chn)
        {
	        return null;
        }
		
		/// <summary>
		/// Returns the first ICamera whose QuasarenId matches. Any exception, such as a null
		/// Channels list, is caught and gives null.
		/// </summary>
		public virtual ICamera GetCameraById(int id)
		{
			try
			{
				return Channels.FirstOrDefault(x => (x is ICamera) && ((ICamera)x).QuasarenId == id) as ICamera;
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Only streams that are IRtpMediaSource are checked, using an exact, case-sensitive path
		/// match. The search stops at the first match, and the result is null if that stream is not
		/// an ICamera.
		/// </summary>
		public virtual ICamera GetCameraByPath(string path)
		{
			foreach (ICameraStream stream in Channels)
			{
				IRtpMediaSource rtpMediaSource = stream as IRtpMediaSource;
				if (rtpMediaSource != null)
				{
					if (rtpMediaSource.Path == path)
					{
						return stream as ICamera;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same lookup as GetCameraById, but without the try/catch, so exceptions reach the caller.
		/// </summary>
		public override IQuasarenObject GetQuasarenObject(int _quasarenId)
        {
	        return Channels.FirstOrDefault(x => (x is ICamera) && ((ICamera)x).QuasarenId == _quasarenId) as IQuasarenObject;
        }
		
		public override string OpenInit(ICmd cmd)
		{
			
			// OpenInit works only once per load: once isLoaded is set, later calls return an empty
			// string at once.
			if(isLoaded)
				return "";
			else
				InitializeText();


			InitVar();
			if (cmd != null) cmd.AddText(text_deviceChannelsCount + Channels.Count.ToString() + " .", WarningsCode.Info, this);
			if (!string.IsNullOrEmpty(Description))
                if (cmd != null) cmd.AddText(text_deviceDescription + Description, WarningsCode.Info, this);

			// isLoaded is still false here, so ChannelList returns the stored list. Channels is
			// replaced only when that list is not empty; otherwise it keeps its current content.
			if(ChannelList.Count > 0)
			{
                Channels.Clear();
                Channels.AddRange(ChannelList);
            }

            // A video device gets the same stored channels in its Cameras list, so both lists hold
            // the same objects.
            IDeviceVideo d = this as IDeviceVideo;
            if (d != null && ChannelList.Count > 0)
            {
                d.Cameras.Clear();
                d.Cameras.AddRange(ChannelList);                
            }
            
            foreach (var c in ChannelList)
                c.Parent = this;


            // Set only after the copy. From here on, ChannelList mirrors Channels instead of
            // supplying it.
            isLoaded = true;

			#region Дополнительные условия для DynamicCameraStreams (ImInit уже не укладывается в эти рамки)

			// Dynamic stream devices with a MaxCount below 10, other than IQuasarenDevice, are
			// filled with streams up to MaxCount.
			if (this is IDynamicStreams && !(this is IQuasarenDevice) && ((IDynamicStreams)this).MaxCount < 10)
			{
				if (((IDynamicStreams)this).MaxCount > Channels.Count)
				{
					// The gap is computed once before adding, so this loop adds every missing
					// stream. With MaxCount 4 and 0 channels, it makes 4 additions.
					int missing = ((IDynamicStreams)this).MaxCount - Channels.Count;
					for (int i = 0; i < missing; i++)
						((IDynamicStreams)this).AddStream(Common.Static.StaticTexts.text_stream);
				}

				// Main mode is applied again so that new division streams are also disabled and
				// hidden.
				if (this is DeviceIP)
				{
					if (((DeviceIP)this).StreamMode == DeviceStreamMode.Main)
						ConfigureStreamMode(this, DeviceStreamMode.Main);
				}
			}

			// These device types are forced to MainOnly; for a device that is not IP,
			// ConfigureStreamMode returns false and changes nothing.
			if (devType == DeviceType.Unknown || devType == DeviceType.AxisPTZDriver || devType == DeviceType.ArecontVisionPTZDriver ||
			    devType == DeviceType.PelcoPTZDriver)
			{
				ConfigureStreamMode(this, DeviceStreamMode.MainOnly);
			}

			#endregion

            UpdateInputs();

            // Every channel must implement IInit, or the cast throws; each channel is opened after
            // the device's own setup is finished.
            foreach (var c in Channels)
            {
                ((IInit)c).OpenInit(cmd);
            }

			return "";
		}

        public override string CloseInit(ICmd cmd)
        {
            return "";
        }

        public void SetDeviceInUseTimeStamp()
        {
            deviceInUseTimeStamp = DateTime.Now;
        }

        /// <summary>
        /// IdleTime is in minutes. Example: with 5 and a stamp at 10:00, the device is in use at
        /// 10:04 but not at 10:05:01. A device never stamped is never in use.
        /// </summary>
        public bool IsDeviceInUse()
        {
            if (deviceInUseTimeStamp.AddMinutes(Common.Root.ConnectionManagementSetup.IdleTime) > DateTime.Now && deviceInUseTimeStamp != DateTime.MinValue)
            {
                return true;
            }
            else
            {
	            return false;
            }
        }

        public override string ToString()
        {
	        // Uses the type's dictionary name when no name is set.
	        if (!string.IsNullOrEmpty(Name))
		        return Name;
	        return DeviceTypeSupported.Dictionary[Type];
        }


        public virtual bool SupportGetChannelNames()
        {
            return false;
        }
        
        /// <summary>
        /// Example: model "X100" with type name "Cam" gives "X100 (Cam) ", with a trailing space.
        /// When the type name already contains the model name, as it can when ModelName falls back
        /// to the type's name, only the type name is returned.
        /// </summary>
        public string GetModelInfo()
        {
            string type = DeviceTypeSupported.GetTypeDeviceName(this.Type);
            if (!string.IsNullOrEmpty(this.ModelName) && !type.Contains(this.ModelName))
                return this.ModelName + " (" + type + ") ";
            else
                return type;
        }

        public virtual void ChannelAdd(ICameraStream chn)
        {
            Channels.Add(chn);
        }
        
        public virtual bool ChannelRemove(ICameraStream chn)
        {
	        if (Channels.Remove(chn))
	        {
		        return true;
	        }
	        return false;
        }

		/// <summary>
		/// Returns -1 when the stream is not in Channels.
		/// </summary>
		public virtual int GetChannelId(ICameraStream chn)
		{
			return Channels.IndexOf(chn);
		}



		public virtual void WatchDogStart() { }


		
        /// <summary>
        /// An index at or beyond the count returns false and does not throw; GetOutput works the
        /// same way.
        /// </summary>
        public virtual bool GetInput(int ch)
        {
	        if (DIO.Inputs.Count > ch)
		        return DIO.Inputs[ch].Value;
	        return false;
        }
        
        public virtual bool GetOutput(int ch)
        {
	        if (DIO.Outputs.Count > ch)
		        return DIO.Outputs[ch].Value;
	        return false;
        }
        
        /// <summary>
        /// In this base class, setting an output only records the state and logs it through
        /// UpdateOutputState.
        /// </summary>
        public virtual void SetOutput(int ch, bool state)
        { 
	        UpdateOutputState(ch, state);
        }
        
        /// <summary>
        /// Logs only when the value changes, using a 1-based number, so input 0 shows as "(1)". An
        /// out-of-range index is ignored.
        /// </summary>
        public void UpdateInputState(int inputNb, bool state)
        {
            if(DIO.Inputs.Count > inputNb)
                if(DIO.Inputs[inputNb].Value != state)
                {
                    DIO.Inputs[inputNb].Value = state;
                    string text = state ? Common.Static.StaticTexts.text_InputOn : Common.Static.StaticTexts.text_InputOff;
                    text += $" ({inputNb + 1})";
                    Root.LogDevice(LogType.DeviceInput, Priority.Medium, Confirm.None, this, null, text);
                }
        }

        /// <summary>
        /// Same rules as UpdateInputState, logged as an output event.
        /// </summary>
        public void UpdateOutputState(int outputNb, bool state)
        {
            if (DIO.Outputs.Count > outputNb)
                if (DIO.Outputs[outputNb].Value != state)
                {
                    DIO.Outputs[outputNb].Value = state;
                    string text = state ? Common.Static.StaticTexts.text_OutputOn : Common.Static.StaticTexts.text_OutputOff;
                    text += $" ({outputNb + 1})";
                    Root.LogDevice(LogType.DeviceOutput, Priority.Medium, Confirm.None, this, null, text);
                }
        }
        #endregion


        protected void OnNameChanged(object sender, DeviceEventArgs e)
		{
			if(NameChanged != null)
			NameChanged(sender, e);
		}


		protected override void InitializeText()
        {           
            base.InitializeText();
        }

        /// <summary>
        /// Overridable hook that raises NameChanged with this device as sender.
        /// </summary>
        protected virtual void OnNameChanged(DeviceEventArgs e)
		{
            OnNameChanged(this, e);
		}

        /// <summary>
        /// Gives the DIO container and every input and output a reference back to this device
        /// before the base setup runs; OpenInit calls this on each first load.
        /// </summary>
        protected override ReturnCode InitVar()
        {
            DIO.Owner = this;
            if (this.DIO.Inputs != null)
            {
                foreach (DI di in this.DIO.Inputs)
                {
                    di.Dev = this;   
                }
            }
            if (this.DIO.Outputs != null)
            {
                foreach (DO d in this.DIO.Outputs)
                {
                    d.Dev = this;
                }
            }
            return base.InitVar();
        }

		/// <summary>
		/// Supplies the DeviceStats type that the Stats property casts to.
		/// </summary>
		protected override Stats CreateStats() { return new DeviceStats(); }

        /// <summary>
        /// Аларм о саботаже устройства
        /// </summary>
        protected void OnTamperDetected()
        {
            // The state is read before stamping, so only a change from no sabotage to sabotage is
            // logged. Example: tampers at 0 s and 1.5 s log once; another at 5 s logs again.
            bool wasSabotage = IsSabotage;

            Stats.TimestampLastTamper = DateTime.Now;

            sabotageLast = DateTime.Now;
            if (IsSabotage && IsSabotage != wasSabotage)
            {
                // Logging is skipped when no log system object exists, but the timestamps are
                // still updated.
                if (Root.LogSystemObject != null)
                {
                    Root.LogDevice(LogType.SabotageDetected, Priority.High, Confirm.None, this, null, Common.Static.StaticTexts.text_Sabotage);
                }
            }            
        }


        #region IInputElementList Members

	    /// <summary>
	    /// Built once and then reused, so a later change of device type does not change the keys.
	    /// Key 1 is added only for the seven listed types.
	    /// </summary>
	    public virtual Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            if (_inputs == null)
            {
	            if (input_Sabotage == null)
		            input_Sabotage = new Input_Sabotage(this);
	            
                _inputs = new Dictionary<int, IInputBaseElement>();
                _inputs.Add(0, DIO.Inputs);
                if (devType == DeviceType.AxisM4001_Q61_SD ||
                    devType == DeviceType.AxisM4002_Q61_SD ||
                    devType == DeviceType.AxisM4006_Q61_SD ||
                    devType == DeviceType.AxisM4016_Q61_SD ||
                    devType == DeviceType.AxisM3044V_3046V_3057_SD ||
                    devType == DeviceType.AxisQ6074 ||
                    devType == DeviceType.AxisQ6039)
                _inputs.Add(1, input_Sabotage);
            }
            return _inputs;
        }

        /// <summary>
        /// Replaces key 0 only when the collection exists and that entry is already a
        /// DigitalInputs, keeping it in step with a replaced DIO.
        /// </summary>
        protected void UpdateInputs()
        {
            if ((this.DIO != null) && (_inputs != null) && (_inputs[0] is DigitalInputs))
                _inputs[0] = this.DIO.Inputs;
        }        

        #endregion
        #region IInputBaseElement Members

        [XmlIgnore]
        public string NameElement
        {
            get { return Common.Static.StaticTexts.text_inputsList; }
        }

        [XmlIgnore]
        public string DescriptionElement
        {
            get { return Common.Static.StaticTexts.text_inputsList; }
        }

        #endregion
        /// <summary>
        /// Input element that reports the owning device's tamper state through its Stats.
        /// </summary>
        [Serializable]
        protected class Input_Sabotage : IInput_Sabotage
        {
            private Device device;
            public Input_Sabotage(Device _dev)
            {
                device = _dev;
            }

            [NonSerialized]
            bool isTamper = false;            

            #region IInputElement
            /// <summary>
            /// Edge-triggered: returns On only on the read where the latch changes from false to
            /// true, that is when Time.DateEqualsNow first matches the last tamper stamp. Later
            /// reads return Off until the state clears and is set again.
            /// </summary>
            public InputOutputState IsOn
            {
                get
                {
                    bool tamper = Time.DateEqualsNow(device.Stats.TimestampLastTamper);
                    if (isTamper != tamper)
                    {
                        isTamper = tamper;
                        if (isTamper)
                            return InputOutputState.On;
                    }
                    return InputOutputState.Off;
                }
            }

            /// <summary>
            /// Shows the device's last tamper stamp directly, without a copy of its own.
            /// </summary>
            public DateTime LastOnStamp
            {
                get { return device.Stats.TimestampLastTamper; }
            }
            #endregion

            #region IInputBaseElement Members

            public string NameElement
            {
                get { return Common.Static.StaticTexts.text_Sabotage; }
            }

            public string DescriptionElement
            {
                get { return Common.Static.StaticTexts.text_Sabotage; }
            }

            /// <summary>
            /// Copied from StaticTexts once, when the type is initialized.
            /// </summary>
            public static string text_SabotageDesctiptionElement = Common.Static.StaticTexts.text_Sabotage;
            #endregion
        }
    }
}
