/*
 * Models an IP-connected device as a state machine over DeviceIPState. Connect and Disconnect move
 * the State property; its setter records the previous state and, once the object is loaded, runs
 * OnStateChanged, which maps each state to a status text and to the connected, disconnected or
 * connection-lost handlers. Static helpers run connect, reconnect, play and stop sequences on
 * thread-pool tasks, and a process-wide semaphore lets at most three Connect calls run at once.
 * Subclasses supply the device-specific work through DoConnect, DoDisconnect and the Get/Check
 * hooks. Two built-in inputs, connection lost and HDD error, are added to the device's input
 * collection and fired from the handlers.
 */
namespace Quasaren.Devices
{
    using Root = global::Quasaren.Common.Root;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Xml.Serialization;
	using Quasaren.Common;
	using Quasaren.Common.Base;
	using Quasaren.Common.Base.DataStream;
	using Quasaren.Common.Base.Devices;
	using Quasaren.Common.Base.DIO;
	using Quasaren.Common.Base.Events.Device;
	using Quasaren.Common.Crypt;
	using Quasaren.Common.Enums;
	using Quasaren.Common.Enums.Devices;
	using Quasaren.Common.Enums.LogSystem;
	using Quasaren.Common.Enums.WatchDog;
	using Quasaren.Common.Interfaces;
	using Quasaren.Common.Interfaces.Devices;
	using Quasaren.Common.Interfaces.Devices.IP;
	using Quasaren.Common.Interfaces.InputOutput;
	using Quasaren.Common.Interfaces.InputOutput.Common;
	using Quasaren.Common.Net;
	using Quasaren.Common.Static;
	using Quasaren.InputOutputModule.InputOutputEngine;
    using Quasaren.Vss.Enums;
    using Quasaren.Vss.Interfaces;
    using Serializers = Seldelor.Utilities.Serializers;
    
	/// <summary>
	/// Класс описывающий IP устройство
	/// </summary>
	[Serializable]
	public abstract class DeviceIP
		: Device
		, IDeviceIP
	{
		#region constructors
		/// <summary>
		/// Registers the connection-lost and HDD-error inputs at construction.
		/// </summary>
		public DeviceIP()
		{
			AddInputsIfIsNotAdd();
		}
		#endregion

		/// <summary>
		/// Does not add the inputs here; they are added later when GetInputsCollection is called.
		/// </summary>
		public DeviceIP(Quasaren.Common.Base.QuasarenObject owner)
		:base(owner)
		{}
		#region events
		public static string text_ConnectionLost;
		public static string text_Connected;
		public static string text_Disconnected;
		public static string text_StateConnecting;
		public static string text_StateConnectionLost;
		public static string text_StateReconnecting;
		public static string text_StateDisonnecting;
		public static string text_StateRemoving;
		public static string text_StateAuthFailed;
		/// <summary>
		/// Created with an initial and maximum count of three in the static constructor. Every
		/// Connect waits on it and releases it in its outer finally, so at most three devices run
		/// the connect section at the same time.
		/// </summary>
		private static Semaphore SyncConnect;
		public static string text_WrongAddressMAC;
		public static string text_DeviceNotCalsavex;

		/// <summary>
		/// Событие возникающие при установки подключения
		/// </summary>
		public virtual event DeviceEventHandler Connected;
		
		/// <summary>
		/// Событие возникающие при отключения
		/// </summary>
		public virtual event DeviceEventHandler Disconnected;

		/// <summary>
		/// Метод возникающие при потере подключения (устройство выключили)
		/// </summary>
		public virtual event DeviceIPEventHandler ConnectionLost;
		
		/// <summary>
		/// Вызывается при изменении состояния связи с устройством
		/// </summary>
		public virtual event DeviceIPEventHandler StateChanged;
		
		/// <summary>
		/// Метод возникающий при изменении порта
		/// </summary>
		public virtual event DeviceIPEventHandler WwwPortChanged;
		
		/// <summary>
		/// Os authorization failed.
		/// </summary>
		public virtual event DeviceIPEventHandler AuthorizationFailed;

		#endregion
		#region static
		/// <summary>
		/// Fire-and-forget: a null device is ignored and the ReturnCode from ConnectAndPlay is
		/// discarded.
		/// </summary>
		public static void AsyncConnectAndPlay(IDeviceIP dev, bool play)
		{
			if(dev != null)
				Task.Run(() => ConnectAndPlay(dev, play));
		}
		
		/// <summary>
		/// Enables the device, connects it and, when play is true, makes two passes over the
		/// channels: the first enables each one and initialises cameras that are not live, the
		/// second starts live view on enabled cameras that are not live. Any channel that is not an
		/// ICamera, or a device that is not connected, returns devError_isOffline at once and
		/// leaves the remaining channels untouched. Otherwise the result is Connect's code, which
		/// is Error when the device was already connecting or connected, even though playback may
		/// still have started.
		/// </summary>
		public static ReturnCode ConnectAndPlay(
			IDeviceIP dev, bool play)
		{
			ReturnCode ret = ReturnCode.Error;
			try
			{
				// Only QuasarenObject instances are processed; any other device returns Error
				// without being touched.
				QuasarenObject obj = dev as QuasarenObject;
				if(obj != null)
				{
					dev.Enabled = true;
					ret = dev.Connect();
					if(play)
					{
						foreach(ICameraStream cam in dev.Channels)
						{
							cam.Enabled = true;
							if(cam is ICamera c && dev.IsConnected)
							{
								if(c.State != ECameraState.live)
									c.InitCamera();
							}
							else
								return ReturnCode.devError_isOffline;
						}
							
						// Playback starts only after every channel has been initialised in the
						// loop above.
						foreach(ICameraStream stream in dev.Channels)
						{
							if(!(stream is ICamera cam) || !dev.IsConnected)
								return ReturnCode.devError_isOffline;

							if(cam.Enabled && cam.State != ECameraState.live)
								cam.PlayLive();
						}
					}
				}
			}
			catch(Exception e)
			{
				// Exceptions are logged, and the method returns whatever ret held when the
				// exception occurred.
				Root.LogException($"DeviceIP:ConnectAndPlay: {e.ToString()}");
			}
			return ret;
		}

		/// <summary>
		/// Plays the camera and then, if it has one, its division stream. The division is cast to
		/// ICamera; a null from that cast fails the QuasarenObject check in PlayCamera and yields
		/// Error.
		/// </summary>
		public static void AsyncCameraPlay(ICameraStream camera, bool stop = false)
		{
			if(camera != null)
				Task.Run(() =>
				{
					PlayCamera(camera, stop);
					if(camera.HasDivisionStream)
						PlayCamera(camera.StreamDivision as ICamera, stop);
				});
		}
		
		/// <summary>
		/// With stop set, the stream is stopped and then started again, which acts as a restart.
		/// The offline check comes after the stop, so a camera on a disconnected device ends up
		/// stopped and the call returns devError_isOffline. If the owner is not an IDeviceIP, the
		/// result is StopLive's code, or Error when stop is false.
		/// </summary>
		public static ReturnCode PlayCamera(ICameraStream cam, bool stop = false)
		{
			ReturnCode ret = ReturnCode.Error;
			try
			{
				if (cam is QuasarenObject device)
				{
					if (stop)
						ret = (cam as ICamera).StopLive();
					if (cam.Device is IDeviceIP device1)
					{
						if (!device1.IsConnected)
							return ReturnCode.devError_isOffline;
						cam.Enabled = true;
						ret = (cam as ICamera).PlayLive();
					}
				}
			}
			catch(Exception e)
			{
				Root.LogException($"DeviceIP:PlayCamera {e.ToString()}");
			}
			return ret;
		}

		/// <summary>
		/// Stops and disables the camera, then its division stream. Exceptions are swallowed, so a
		/// failure on the main stream leaves the division stream running.
		/// </summary>
		public static void AsyncCameraStop(ICamera cam)
		{
			if (cam != null)
				Task.Run(() =>
				{
					try
					{
						cam.StopLive();
						cam.Enabled = false;
						if (cam.HasDivisionStream)
						{
							cam.StreamDivision.Stop();
							cam.StreamDivision.Enabled = false;
						}
					}
					catch (Exception)
					{
					}
				});
		}

		/// <summary>
		/// Disconnect leaves the device in the disabled state. ConnectAndPlay then re-enables it
		/// and connects again, restarting live view on all channels.
		/// </summary>
		public static void AsyncReconnect(IDeviceIP device)
		{
			if(device != null)
				Task.Run(() =>
				{
					try
					{
						device.Disconnect();
						ConnectAndPlay(device, true);
					}
					catch { }
				});
		}
		
		/// <summary>
		/// Clears Enabled before disconnecting. Errors from either step are swallowed.
		/// </summary>
		public static void AsyncDisconnect(IDeviceIP device)
		{
			if(device != null)
				Task.Run(() =>
				{
					try
					{device.Enabled = false;
						device.Disconnect();
					}
					catch { }
				});
		}

		/// <summary>
		/// Returns the address wrapped in a leading space and parentheses, or an empty string for a
		/// null device.
		/// </summary>
		public static string GetFormattedAddress(IDeviceIP devIP)
		{
			if(devIP == null)
				return "";
			return " (" + devIP.Address.GetAddress() + ")";
		}
		
		#endregion

		#region properties

		/// <summary>
		/// Режим работы потоков - поток записи и поток воспроизведения одинаковые (=NVR) 
		/// или же могут быть разными (=DVR)
		/// </summary>
		public DeviceStreamMode StreamMode {get; set;}

		#region IDeviceIP members

		public virtual bool IsSetTimeSupported { get; } = false;

		/// <summary>
		/// Ignored after disposal, and assigning the current value does nothing, so handlers never
		/// fire twice for the same state. The previous value goes into _lastState, which
		/// OnStateChanged uses to raise connection lost only on a connected-to-disconnected change.
		/// Until IsLoaded is true, only the value is stored and no handlers run.
		/// </summary>
		public DeviceIPState State{
			get {return _state;}
			set
			{
				if(IsDisposed)
					return;
				if(!(_state == value))
				{
					_lastState = _state;
					_state = value;
					if(IsLoaded)
						OnStateChanged(new DeviceIPEventArgs(this));
				}
			}
		}
		
		public virtual string WWWSetupPath
		{
			get {
				return "";
			}
		}

		public virtual bool HddErrorEventSupported => false;
		/// <summary>
		/// Counts only CameraChannel streams whose recording root folder is set. With none, the
		/// status is unknown; it is ok only when every counted stream reports ok, and wrong
		/// otherwise.
		/// </summary>
		public ParamStatus HddStatus
		{
			get
			{
				List<ICameraStream> streams = Channels.Where(x => x is CameraChannel 
				                                                  && !string.IsNullOrEmpty((x as CameraChannel).Record.RootFolder)).ToList();

				if (streams.Count == 0)
					return ParamStatus.unknown;

				return streams.All(x => x is CameraChannel && (x as CameraChannel).HddStatus == ParamStatus.ok)
					? ParamStatus.ok
					: ParamStatus.wrong;
			}
		}

		/// <summary>
		/// A stored 0 is replaced by 80 on the first read. The setter raises the port-changed event
		/// only when the value actually changes.
		/// </summary>
		public virtual int    WWWPort             { get {
            if (_wwwPort == 0) _wwwPort = 80; return _wwwPort; } set {if(_wwwPort != value){ _wwwPort = value; OnWwwPortChanged(new DeviceIPEventArgs(this)); }}}

		/// <summary>
		/// Built from the resolved IP rather than the domain name, with the port cast to uint.
		/// </summary>
		public virtual string AddressWithWWWPort => HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort);
		
		public virtual string Login               { get { return _user;     } set { _user     = value;   } }

		[XmlIgnore]
		public virtual string Password
		{
			get { return _password; }
			set { _password = value; }
		}
		
		/// <summary>
		/// A new credential is built on each read, so it always reflects the current Login and
		/// Password.
		/// </summary>
		public virtual System.Net.NetworkCredential Credential
			{
                get {return new System.Net.NetworkCredential(Login, Password);}
			}
		
		/// <summary>
		/// Persisted form of Password, which is itself excluded from XML: the getter encrypts it to
		/// Base64 with RC4, and the setter decrypts it back into Password.
		/// </summary>
		public string PasswordEnc
		{
            get { return RC4.EncryptToBase64(Password); }
			set { Password = RC4.DecryptFromBase64(value); }
		}

		[XmlIgnore]
		public virtual bool IsConnected {
			get{
				if(State == DeviceIPState.connected)
					return true;
				else
					return false;
			}
		}

		public AddressIP Address {
			get{return _ipAddress;}
			// OnAddressChanged runs on every assignment, including assigning the same instance
			// again.
			set{_ipAddress = value; OnAddressChanged();}
		}

		public bool IsConfigured {get; set;}

		public override bool Enabled
		{
			get { return base.Enabled; }
			set {
				base.Enabled = value;
			}
		}

		/// <summary>
		/// The OnConnectionTypeChanged hook runs only when the value changes.
		/// </summary>
		public virtual ConnectionType ConnectionType
		{
			get { return _connectionType; }
			set
			{
				if(_connectionType != value)
				{
					_connectionType = value;
					OnConnectionTypeChanged(value);
				}
			}
		}
		public bool SyncTime { get; set; }

		#endregion

		#region IWebAddress members

		/// <summary>
		/// Reads yield null and writes are dropped while Address is null.
		/// </summary>
		[XmlIgnore]
		System.Net.IPAddress IWebAddress.IP
		{
			get => Address?.GetIP();
			set
			{
				Address?.SetAddress(value);
			}
		}
		
		[XmlIgnore]
		int IWebAddress.PortWWW { get => WWWPort;  set => WWWPort = value; }
		[XmlIgnore]
		string IWebAddress.User { get => Login; set => Login = value; }
		#endregion

		#endregion

		#region fields

		// общая для камер и устройства статистика
		protected DeviceIpStats Stats => base.Stats as DeviceIpStats;

		private AddressIP _ipAddress = new AddressIP();
		private string _password = "pass";
		private string _user     = "root";
        private ConnectionType _connectionType = ConnectionType.TCPDataPort;
		
		private int _wwwPort         = 80;
		/// <summary>
		/// Left at the enum's default until OpenInit or InitVar normalises it from the loaded
		/// configuration.
		/// </summary>
		private DeviceIPState _state;
		private DeviceIPState _lastState = DeviceIPState.disconnected;
		
		private Input_ConnectionLost _inputConnectionLost;
		/// <summary>
		/// Created on first access, so OnConnectionLost works even if the inputs were never
		/// registered.
		/// </summary>
		private Input_ConnectionLost InputConnectionLost
		{
			get
			{
				if(_inputConnectionLost == null)
					_inputConnectionLost = new Input_ConnectionLost();
				return _inputConnectionLost;
			}
			set
			{
				_inputConnectionLost = value;
			}
		}
		private Input_HddError _inputHddError;
		private Input_HddError InputHddError
		{
			get
			{
				if(_inputHddError == null)
					_inputHddError = new Input_HddError();
				return _inputHddError;
			}
			set
			{
				_inputHddError = value;
			}
		}

		/// <summary>
		/// MinValue means no block. The field is not serialized, so a block never outlives the
		/// running instance.
		/// </summary>
		[NonSerialized]
		private DateTime _loginBlockedUntil = DateTime.MinValue;

		/// <summary>
		/// Fills in the English default texts and creates the connect semaphore, then passes the
		/// type to Globalizator.TranslateStaticStrings.
		/// </summary>
		static DeviceIP()
		{
			text_ConnectionLost      = "Connection lost";
			text_Connected           = "Connected";
			text_Disconnected        = "Disconnected";
			text_StateConnecting     = "Connecting...";
			text_StateConnectionLost = "Connection lost";
			text_StateReconnecting   = "Reconnecting...";
			text_StateDisonnecting   = "Disconnecting...";
			text_StateRemoving       = "Removing...";
			text_StateAuthFailed     = "Authorization failed";
			text_WrongAddressMAC     = "Device is not from CALSAVEX (Mac is not valid)";
			text_DeviceNotCalsavex      = "Device is not from CALSAVEX";
			SyncConnect = new Semaphore(3, 3);
			Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(DeviceIP), "");
		}
		#endregion

		/// <summary>
		/// Sends one ICMP echo with a 20-byte zero buffer and a 500 ms timeout; only a Success
		/// reply counts as a response.
		/// </summary>
		private static bool PingResponded(IPAddress ip)
		{
			Ping pingSender = new Ping ();
			PingOptions options = new PingOptions ();
			byte[] buffer = new byte[20];

			PingReply reply = pingSender.Send(ip, 500, buffer, options);
			return reply.Status == IPStatus.Success;
		}

		#region event handlers
		/// <summary>
		/// These private raisers invoke the public events only when they have subscribers.
		/// </summary>
		private void OnConnected(object sender, DeviceEventArgs e)
		{
			if(Connected != null)
				Connected(sender, e);
		}

		private void OnDisconnected(object sender, DeviceEventArgs e)
		{
			if(Disconnected != null)
				Disconnected(sender,e);
		}

		private void OnConnectionLost(object sender, DeviceIPEventArgs e)
		{
			if(ConnectionLost != null)
				ConnectionLost(sender, e);
		}
		
		private void OnStateChanged(object sender, DeviceIPEventArgs e)
		{
			if(StateChanged != null)
				StateChanged(sender, e);
		}
		
		private void OnWwwPortChanged(object sender, DeviceIPEventArgs e)
		{
			if(WwwPortChanged != null)
				WwwPortChanged(sender, e);
		}
		
		private void OnAuthorizationFailed(object sender, DeviceIPEventArgs e)
		{
			if(AuthorizationFailed != null)
				AuthorizationFailed(sender, e);
		}

		/// <summary>
		/// Creates the base collection and both inputs if they are missing. The ContainsValue
		/// checks make repeated calls idempotent. Each input is keyed by the collection's count at
		/// insertion, so with keys 0..2 already present it gets key 3. The HDD-error input is added
		/// only when the subclass reports HddErrorEventSupported.
		/// </summary>
		private void AddInputsIfIsNotAdd()
		{
			if(_inputs == null)
				base.GetInputsCollection();
			if(_inputConnectionLost == null)
				_inputConnectionLost = new Input_ConnectionLost();
			if(_inputHddError == null)
				_inputHddError = new Input_HddError();
			if(!_inputs.ContainsValue(_inputConnectionLost))
				_inputs.Add(_inputs.Count, _inputConnectionLost);
			if(!_inputs.ContainsValue(_inputHddError) && HddErrorEventSupported)
				_inputs.Add(_inputs.Count, _inputHddError);
		}

		#endregion

		#region public methods

		/// <summary>
		/// Get points of device with its channels.
		/// </summary>
		/// <returns>points.</returns>
		public virtual int GetPoints()
		{
			// Channel weight depends on the application mode. For example, with four channels,
			// three of them primary-only: Rtsp gives 3×2=6, PointOfSale 3, Vss4 3×3=9, and any
			// other mode counts all channels, 4×3=12.
			switch (Root.ModeRun)
			{
				case ApplicationMode.Rtsp:
					return ChannelList.Where(ch => ch.CameraStreamMode == CameraStreamMode.onlyPrimary).Count() * 2;
				case ApplicationMode.PointOfSale:
					return ChannelList.Where(ch => ch.CameraStreamMode == CameraStreamMode.onlyPrimary).Count();
				case ApplicationMode.Vss4:
					return ChannelList.Where(ch => ch.CameraStreamMode == CameraStreamMode.onlyPrimary).Count() * 3;
				default:
					return ChannelList.Count * 3;
			}
		}

		/// <summary>
		/// By default, setting the clock is unsupported; OnConnected still calls this when SyncTime
		/// is set.
		/// </summary>
		public virtual bool SetDeviceTime(DateTime time) => false;

		public virtual DateTime GetDeviceTime() => DateTime.MinValue;

		/// <summary>
		/// Appends " (host)" or " (host:port)" to the base text. A non-empty domain is preferred
		/// over the address, and the port appears only when it is positive.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(base.ToString());
			
			if(Address != null)
			{
				if(string.IsNullOrEmpty(Address.Domain))
					sb.Append(string.Format(" ({0}", Address.GetAddress()));
				else
					sb.Append(string.Format(" ({0}", Address.Domain));
					
				if(Address.Port > 0)
					sb.Append(string.Format(":{0}", Address.Port));
				
				sb.Append(")");
			}
			
			return sb.ToString();
		}

		//----------------------------------------------------------------

		public override ReturnCode ProcessEventFrame(object sender,DataFlowEventArgs e)
		{
			// The base gets the frame first, and an OK from it ends handling. Otherwise only
			// authorization-error and digital-input frames are handled here; any other frame type
			// returns the base's code.
			ReturnCode ret = base.ProcessEventFrame(sender, e);
			if(ret == ReturnCode.OK)
				return ret;
		
			switch(e.Data.head.FrameType)
			{
				case FrameType.authorization_error:
					OnAuthorizationFailed(new DeviceIPEventArgs(this));
					ret = ReturnCode.OK;
					break;
				case FrameType.devEvent_digitalInput:
					OnEventDigitalInput(e);
					ret = ReturnCode.OK;
					break;
			}
			
			return ret;
		}

		/// <summary>
		/// Normalises the loaded state: a disabled device is marked disabled, and an enabled device
		/// stored as disabled becomes disconnected.
		/// </summary>
		public override string OpenInit(ICmd cmd)
		{
			string ret = null;
			if(cmd != null)
				cmd.AddText("Address IP: " + Address.ToString(), WarningsCode.OK, this);
			ret = base.OpenInit(cmd);
			ConfigureStreamMode(this, StreamMode);
			if(!Enabled)
				_state = DeviceIPState.disabled;
			if(Enabled && _state == DeviceIPState.disabled)
				_state = DeviceIPState.disconnected;
				
			// Passing through connecting before disconnected runs the state handlers so the status
			// text is refreshed. It also leaves _lastState as connecting, so the disconnected
			// transition does not raise connection lost for a device that was saved while
			// connected.
			if(State == DeviceIPState.disconnected || State == DeviceIPState.connected
			   || State == DeviceIPState.connecting)
			{
				State = DeviceIPState.connecting;
				State = DeviceIPState.disconnected;
			}
			else if(State == DeviceIPState.disconnecting)
			{
				try
				{
					DoDisconnect();
				}
				catch(Exception){}
				State = DeviceIPState.disabled;
			}
			return ret;
		}

		/// <summary>
		/// With a null cmd, this returns the base result without disconnecting. Otherwise it
		/// reports the address and description, disconnects, reports the channel count, closes each
		/// channel as an ICamera and returns an empty string.
		/// </summary>
		public override string CloseInit(ICmd cmd)
		{
			string ret = base.CloseInit(cmd);
			
			if(cmd == null)
				return ret;

			cmd.AddText(VideoEncoderIP.text_videoEncoderIPAddress + Address.ToString(), WarningsCode.OK, this);
			
			if (!string.IsNullOrEmpty(Description))
				cmd.AddText(VideoEncoderIP.text_videoEncoderIPDescription + Description, WarningsCode.OK, this);
			Disconnect();
			cmd.AddText(string.Format("{0}: {1}", StaticTexts.text_Disonnecting, ToString()), WarningsCode.OK, this);

			var e = Channels.GetEnumerator();
			
			cmd.AddText(VideoEncoderIP.text_videoEncoderIPChannels + Channels.Count.ToString() + " .", WarningsCode.OK, this);
			while(e.MoveNext())
			{
				(e.Current as ICamera).CloseInit(cmd);
			}
			
			return "";
		}

		/// <summary>
		/// When the device is connected and no camera is live (an empty channel list counts as all
		/// stopped), it drops to disconnected. Because _lastState is connected, OnStateChanged then
		/// raises connection lost.
		/// </summary>
		public virtual void SetConnectionLostIfNoStreams()
		{
			if(State == DeviceIPState.connected)
			{	// if all live streams are in stopped state, seems like camera is off or network connection is lost
				bool allStopped = true;
				foreach(ICamera camera in Channels)
					if(camera.State == ECameraState.live)
						allStopped = false;
				if(allStopped)
					State = DeviceIPState.disconnected;
			}
		}
		#endregion

		#region Overrides
		public override void WatchDogStart()
		{
			// The block status is held for the whole run and reset in finally, including on the
			// early return for a disabled device.
			WatchDogStat = WatchDogStatusElement.block;
			try
			{
				ReturnCode ret = ReturnCode.OK;

				if(!Enabled)
					return;
				// Connects only if needed, then starts every enabled camera that is not live,
				// together with its division stream. Errors are swallowed.
				if(!IsConnected)
					ret = Connect();
				if (IsConnected)
				{
					foreach(ICamera cam in Channels)
					{
						if(cam.State != ECameraState.live && cam.Enabled)
						{
							ret = cam.PlayLive();
							if(cam.HasDivisionStream)
								cam.StreamDivision.Play();
						}
					}
				}
			} catch {}
			finally
			{
				WatchDogStat = WatchDogStatusElement.none;
			}
		}

		/// <summary>
		/// Guarantees the two built-in inputs are present before returning the shared collection.
		/// </summary>
		public override Dictionary<int, IInputBaseElement> GetInputsCollection()
		{
			if(_inputs == null)
				base.GetInputsCollection();
			AddInputsIfIsNotAdd();
			return _inputs;
		}
		
		/// <summary>
		/// Fires the HDD-error input only for devices that report support for it.
		/// </summary>
		public void TriggerHddError()
		{
			if (HddErrorEventSupported)
				InputHddError.SetOnChangesState();
		}
		#endregion

		#region IDeviceIPBase members

		/// <summary>
		/// Maps the ReturnCode results to bool: only OK counts as success.
		/// </summary>
		bool IVssDeviceIP.Connect()
		{
			return Connect() == ReturnCode.OK;
		}

		bool IVssDeviceIP.Disconnect()
		{
			return Disconnect() == ReturnCode.OK;
		}

		#endregion
		
		#region Login attempts


		/// <summary>
		/// BlockLogin(30) blocks logins until 30 seconds from now, measured in local time.
		/// </summary>
		public void BlockLogin(int seconds) => _loginBlockedUntil = DateTime.Now.AddSeconds(seconds);

		/// <summary>
		/// Returns true while the block is active and, as side effects, sets the loginBlocked state
		/// and a status text with the remaining seconds rounded (12.6 s shows as 13s).
		/// </summary>
		public bool LoginIsBlocked()
		{
			if (_loginBlockedUntil >= DateTime.Now)
			{
				State = DeviceIPState.loginBlocked;
				TextState = StaticTexts.text_hasBeenBlocked + " " + (Math.Round((_loginBlockedUntil - DateTime.Now).TotalSeconds)).ToString() + "s";
				// DoDisconnect clears _loginBlockedUntil, so the deadline is saved and restored
				// around the call.
				DateTime blockedUntil = _loginBlockedUntil;
				DoDisconnect();
				_loginBlockedUntil = blockedUntil;
				return true;
			}
			return false;
		}

		#endregion

		#region connect
		
		/// <summary>
		/// Stamps the device as in use and rejects a call with Error when the device is already
		/// connecting or connected. Setting connecting before waiting on the semaphore makes
		/// concurrent callers back off at that check.
		/// </summary>
		public ReturnCode Connect()
		{
			SetDeviceInUseTimeStamp ();

			DeviceIPState stateoriginal = State;
			if (stateoriginal == DeviceIPState.connecting || stateoriginal == DeviceIPState.connected)
				return ReturnCode.Error;
			try
			{
				State = DeviceIPState.connecting;
				SyncConnect.WaitOne();
				// A Disconnect or disable that arrives while the call waits on the semaphore
				// cancels this attempt.
				if(State == DeviceIPState.disabled || State == DeviceIPState.disconnecting)
					return ReturnCode.Error;
				// для того чтобы переподключение не блокировало устройство намертво, если что то зависло
				// используем расширенный метод Monitor.TryEnter, со временем в 5 сек.
				if (Monitor.TryEnter(this, 5000))
				{
					try
					{
						if(State != DeviceIPState.connecting)
							State = DeviceIPState.connecting;
						// A configured domain is resolved to an IP before each attempt.
						if(!string.IsNullOrEmpty(Address.Domain))
							Address.ResolveIP();
						ReturnCode ret = ReturnCode.devError;
						// A blocked login skips DoConnect and is treated as an ordinary failure.
						if (LoginIsBlocked())
							ret = ReturnCode.OutOfMem;
						else
							ret = DoConnect();

						// Success requires that the state is still connecting. If another thread
						// changed it during DoConnect, the attempt counts as failed. For example,
						// from disconnected, DoConnect returning devError restores disconnected
						// and returns devError.
						if (ret == ReturnCode.OK && State == DeviceIPState.connecting)
							State = DeviceIPState.connected;
						else
						{
							// These two results disable the device, clear Enabled and set the
							// matching status text instead of restoring the old state.
							if        (ret == ReturnCode.DeviceIsNotApplicable)
							{
								State = DeviceIPState.disabled;
								Enabled = false;
								TextState = text_DeviceNotCalsavex;
								return ReturnCode.DeviceIsNotApplicable;
							}
							else if(ret == ReturnCode.DeviceExcludedFromSplitter)
							{
								State = DeviceIPState.disabled;
								Enabled = false;
								TextState = text_WrongAddressMAC;
								return ReturnCode.DeviceExcludedFromSplitter;
							}
							else
							{
								// An original loginBlocked state is restored as disconnected. A
								// loginBlocked state set during this call by LoginIsBlocked is
								// kept.
								if(stateoriginal == DeviceIPState.loginBlocked)
									stateoriginal = DeviceIPState.disconnected;
								if(State != DeviceIPState.loginBlocked)
									State = stateoriginal;
							}
							return ReturnCode.devError;
						}
					}
					catch(Exception)
					{
						State = stateoriginal;
						return ReturnCode.devError;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
					return ReturnCode.devError;
			}
			finally
			{
				// Runs on every exit after the wait, including the early returns. It puts back the
				// original state if the call is still marked connecting, then releases the
				// semaphore slot.
				if(State == DeviceIPState.connecting)
					State = stateoriginal;				
				SyncConnect.Release();
			}
			return ReturnCode.OK;
		}

		public ReturnCode Disconnect()
		{
			// Returns Error if the device is already disconnecting or disabled. Setting
			// disconnecting before taking the lock makes a pending Connect abort after its
			// semaphore wait.
			if (State == DeviceIPState.disconnecting || State == DeviceIPState.disabled)
				return ReturnCode.Error;
			State = DeviceIPState.disconnecting;

			// This lock is LockObject, not the instance monitor that Connect uses.
			lock(LockObject)
			{
				if(State != DeviceIPState.disconnecting)
				{
					State = DeviceIPState.disconnecting;
				}
				try
				{
					DoDisconnect();
				} catch(Exception){}
				// The device always ends disabled, not disconnected, which raises the disconnected
				// handlers; errors from DoDisconnect are swallowed, and the method returns OK.
				State = DeviceIPState.disabled;
			}
			
			return ReturnCode.OK;
		}

		/// <summary>
		/// Both name hooks default to the display name of the device type.
		/// </summary>
		protected virtual string GetDevicName()
		{
			return DeviceTypeSupported.GetTypeDeviceName(Type);
		}

		protected virtual string GetModelName()
		{
			return DeviceTypeSupported.GetTypeDeviceName(Type);
		}
		/// <summary>
		/// Capability hooks report nothing by default.
		/// </summary>
		protected virtual bool CheckHasAudioOut() { return false;}

		protected virtual bool CheckHasAudioIn() { return false;}

		protected virtual int CheckDigitalInputsCount() { return 0;}

		protected virtual int CheckDigitalOutputssCount() { return 0;}

		protected virtual bool CheckPtzSupport() { return false; }

		protected virtual void OnAddressChanged()
		{}
		
		protected virtual void OnWwwPortChanged(Quasaren.Common.Base.Events.Device.DeviceIPEventArgs e)
		{
			OnWwwPortChanged(this, e);
		}

		/// <summary>
		/// Refreshes ModelName when it still equals the type's default name or does not begin with
		/// the fixed prefix. Name is replaced by the model only while it still equals the default
		/// name and the model is not the one excluded value.
		/// </summary>
		protected virtual void OnConnected(DeviceEventArgs e)
		{
			if(ModelName == DeviceTypeSupported.GetTypeDeviceName(Type) || !ModelName.StartsWith("NVIP-"))
				ModelName = GetModelName();
			if (!string.IsNullOrEmpty(ModelName))
				if(Name == DeviceTypeSupported.GetTypeDeviceName(Type))
					if (ModelName != "NVIP4H6701FWLAD")
						Name = ModelName;
			OnConnected(this, e);
			Stats.TimeStampLastConnect = DateTime.Now;
			Root.LogDevice(LogType.ip_deviceDisconnected, Priority.medium, Confirm.answerNowNotRequired, this,
			               null, StaticTexts.text_connected, null);
			// перезагружаем конфигурацию с устройства
			ReloadConfiguration();
			// First-connection setup runs only until IsConfigured is set.
			if(!IsConfigured)
				OnFirstConnection();
			if (SyncTime)
			{
				// When time sync is enabled, the device clock is set to the current UTC time.
				DateTime time = DateTime.Now.ToUniversalTime();
				SetDeviceTime(time);
			}
		}

		protected virtual void OnDisconnected(DeviceEventArgs e)
		{
			OnDisconnected(this, e);
			// Records the disconnect time and logs it at medium priority after raising the event.
			Stats.TimeStampLastDisconnect = DateTime.Now;
			Root.LogDevice(LogType.ip_deviceDisconnected, Priority.medium, Confirm.answerNowNotRequired, this,
			               null, StaticTexts.text_disconnected, null);
		}
		
		/// <summary>
		/// Raises the event, marks every live CameraChannel as corrupted, fires the connection-lost
		/// input, records the time and logs at high priority.
		/// </summary>
		protected virtual void OnConnectionLost(DeviceIPEventArgs e)
		{
			OnConnectionLost(this, e);
			IEnumerable<CameraChannel> cams = Channels.Where(c => c is CameraChannel).Cast<CameraChannel>();
			if(cams != null)
				foreach(CameraChannel cam in cams)
					if(cam.State == ECameraState.live)
						cam.State = ECameraState.corrupted;
			InputConnectionLost.SetOnChangesState();
			Stats.TimeStampLastConnectionLost = DateTime.Now;
			Root.LogDevice(LogType.ip_deviceConnectionLost, Priority.high, Confirm.answerNowNotRequired, this,
			               null, StaticTexts.text_networkConnectionLost, null);
		}

		protected virtual void OnStateChanged(DeviceIPEventArgs e)
		{
			// TextState is updated before StateChanged is raised, so subscribers see the new text.
			// Disconnected always shows the connection-lost text, but the connection-lost handler
			// runs only when the previous state was connected.
			switch(State)
			{
				case DeviceIPState.connected :
					TextState = "";
					OnConnected(new DeviceEventArgs(this));
					break;
				case DeviceIPState.connecting:
					TextState = text_StateConnecting;
					break;
				case DeviceIPState.disconnected :
					TextState = text_StateConnectionLost;
					if(_lastState == DeviceIPState.connected)
						OnConnectionLost(e);
					break;
				case DeviceIPState.reconnecting:
					TextState = text_StateReconnecting;
					break;
				case DeviceIPState.disconnecting:
					TextState = text_StateDisonnecting;
					break;
				case DeviceIPState.authentificationFailed:
					TextState = text_StateAuthFailed;
					break;
				case DeviceIPState.disabled:
					TextState = "";
					OnDisconnected(new DeviceEventArgs(this));
					break;
				default :
					TextState = string.Empty;
					break;
			}
			OnStateChanged(this, e);
		}
		
		/// <summary>
		/// Only the first failure changes the state, raises the event and logs. Repeated failure
		/// frames just stop every camera again.
		/// </summary>
		protected virtual void OnAuthorizationFailed(DeviceIPEventArgs e)
		{
			if(State != DeviceIPState.authentificationFailed)
			{
				OnAuthorizationFailed(this, e);
				State = DeviceIPState.authentificationFailed;
				Root.LogDevice(LogType.ip_deviceDisconnected, Priority.medium, Confirm.answerNowNotRequired, this,
				               null, StaticTexts.text_disconnected + ": " + StaticTexts.text_authorizationFailed, null);
			}

			foreach(ICamera cam in Channels)
				cam.StopLive();
		}

		/// <summary>
		/// Decodes the frame payload from offset 0 and uses only its first item. The head's
		/// ChannelId must index an existing entry in DIO.Inputs, and the stored value and input
		/// state are updated only when a digital input's value changes.
		/// </summary>
		protected virtual void OnEventDigitalInput(DataFlowEventArgs e)
		{
			DataEventIO dio = new DataEventIO();
			HeadFrameEvent head = e.Data.head as HeadFrameEvent;

			if(dio.FromBinary(e.Data.data, 0) == ReturnCode.OK 
			   && head != null)
			{
				if(dio.Count > 0)
					if(DIO.Inputs != null && head.ChannelId < DIO.Inputs.Count)
					{
						if(dio[0].type == DIOType.di)
							if(DIO.Inputs[head.ChannelId].Value != dio[0].value)
							{
								UpdateInputState(head.ChannelId, dio[0].value);
								DIO.Inputs[head.ChannelId].Value = dio[0].value;
							}
					}
			}
		}

		/// <summary>
		/// Вызыватся когда событие
		/// </summary>
		protected virtual void OnFirstConnection()
		{
			// Marks the device as configured so later connections skip this setup.
			IsConfigured = true;
			ConfigStamp = DateTime.Now;
		}

		/// <summary>
		/// Accepts only frame types whose stream type is Events. The data is serialized to JSON,
		/// and the frame goes to every camera when stream is null, otherwise to that one stream.
		/// Targets that are not CameraChannel are skipped, yet the method still returns true.
		/// </summary>
		protected bool InjectEventFrame(FrameType ft, object data, ICamera stream = null)
		{
			if(FrameTypeConst.GetStreamType(ft) != StreamType.Events)
				return false;
			
			HeadFrameEvent head = new HeadFrameEvent(){FrameType = ft};
			Serializers.Serializer serializer = new Serializers.Serializer(Serializers.SerializationMethod.json);
			byte[] datarray = serializer.SerializeToArray(data);
			DataFrame frame = new DataFrame(head, datarray);
			if(stream == null)
				(this as IDeviceVideo).Cameras.ForEach(c => (c as CameraChannel)?.AddEventFrame(frame));
			else
				(stream as CameraChannel)?.AddEventFrame(frame);
			return true;
		}
		
		protected override ReturnCode InitVar()
		{
			// An unknown connection type falls back to TCPDataPort.
			if(_connectionType == ConnectionType.Unknown)
				_connectionType = Quasaren.Common.Enums.Devices.ConnectionType.TCPDataPort;
			
			// Writing the field directly resets a stale connected or connecting state from storage
			// without raising any state handlers.
			if (State == DeviceIPState.connected || State == DeviceIPState.connecting)
				_state = DeviceIPState.disconnected;
			if(WWWPort == 0)
				WWWPort = 80;
			return base.InitVar();
		}

		protected override Quasaren.Common.Base.Stats CreateStats()
		{
			return new DeviceIpStats();
		}

		protected virtual void OnConnectionTypeChanged(ConnectionType ct)
		{}
		#endregion
		
		/// <summary>
		/// Disconnects before the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Disconnect();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Deinitialises every channel before the subclass connects. A channel that is not a
		/// CameraChannel throws InvalidCastException, which Connect catches and reports as
		/// devError.
		/// </summary>
		protected virtual ReturnCode DoConnect()
		{
			foreach(QuasarenObject obj in Channels)
				((CameraChannel)obj).DeinitCamera();
			return ReturnCode.OK;
		}

		/// <summary>
		/// Stops every channel and clears any login block; LoginIsBlocked saves and restores the
		/// block around this call.
		/// </summary>
		protected virtual ReturnCode DoDisconnect()
		{
			foreach(QuasarenObject obj in Channels)
			{
				((CameraChannel)obj).StopLive();
			}

			_loginBlockedUntil = DateTime.MinValue;
			return ReturnCode.OK;
		}


		/// <summary>
		/// Disabling runs Disconnect, which ends in disabled. Enabling moves disabled to
		/// disconnected, so Connect and WatchDogStart can proceed.
		/// </summary>
		protected override void OnEnabledChanged()
		{
			base.OnEnabledChanged();
			if(!Enabled)
			{
				Disconnect();
			}
			else
			{
				if (State == DeviceIPState.disabled)
					State = DeviceIPState.disconnected;
			}
		}

		#region input/output
		/// <summary>
		/// A boolean input driven externally: externalConditionMode is true, OnConnectionLost fires
		/// it through SetOnChangesState, and CheckCondition only logs an exception and returns
		/// false.
		/// </summary>
		[Serializable]
		public sealed class Input_ConnectionLost : Input_BoolClass, IInput_ConnectionLost
		{
			public override string NameElement
			{
				get
				{
					return StaticTexts.text_Disonnecting;
				}
			}
			
			protected override bool externalConditionMode
			{
				get {
					return true;
				}
			}
			
			protected override bool CheckCondition()
			{
				Quasaren.Common.Root.LogSystemObject.AddLogException(GetType().Name + " - CheckCondition() Function should not be called in this mode");
				return false;
			}
		}
		
		/// <summary>
		/// Same externally driven pattern as the connection-lost input, fired by TriggerHddError
		/// when the device supports HDD error events.
		/// </summary>
		[Serializable]
		public sealed class Input_HddError : Input_BoolClass, IInput_HddError
		{
			public override string NameElement
			{
				get
				{
					return StaticTexts.text_LogHDWarning;
				}
			}

			protected override bool externalConditionMode
			{
				get {
					return true;
				}
			}
			
			protected override bool CheckCondition()
			{
				Quasaren.Common.Root.LogSystemObject.AddLogException(GetType().Name + " - CheckCondition() Function should not be called in this mode");
				return false;
			}
		}
		#endregion
	}
}
