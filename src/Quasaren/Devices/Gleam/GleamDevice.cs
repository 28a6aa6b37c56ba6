/*
 * Base class of the Gleam camera series, built on the generic ONVIF device. A static factory
 * resolves the concrete model class by reflection on the DeviceType name and falls back to an
 * explicit switch. Connecting adds a MAC check on top of the ONVIF connect, and reading the model
 * name can be overridden by an HTTP CGI query. ONVIF events for digital inputs, relay outputs and
 * PIR alarms are mapped onto the program's event types, and events left as AlarmSwitch go on to
 * video analytics. The device holds at most two dynamic camera streams. A private HTTP listener
 * subscribes to device-pushed events and re-arms itself after each request while connected.
 * Network changes and activation are passed to the Series4000 search utilities.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Timers;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Devices.CameraApi.Gleam;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.Onvif;
using Quasaren.Net.Onvif.devicemgmt;
using DateTime = System.DateTime;
using Seldelor.Utilities.Communication;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Motion;
using Quasaren.Vss.Devices;
using System.IO;


namespace Quasaren.Devices.Gleam
{
    #region Class GleamDevice
    /// <summary>
    /// class with basic properites for Series4000 device
    /// </summary>
    [Serializable]
    public abstract class GleamDevice : OnvifDevice.OnvifDevice, IDynamicStreams, IChangeIP, IAnalyticsExtras, IActivationDevice
    {
        #region FIELDS

        /// <summary>
        /// Time of the last digital output change, read by IsSetOutput. It is not serialized, so
        /// after deserialization it holds DateTime.MinValue and IsSetOutput is false.
        /// </summary>
        [NonSerialized]
        private DateTime timeLastDOSet;

        /// <summary>
        /// The listener for pushed HTTP events. It is created by ListenHttpEvents and closed and
        /// cleared by UnsubscribeHttpEvents. The callback compares against it to decide whether to
        /// keep listening.
        /// </summary>
        [NonSerialized]
        private System.Net.HttpListener listenerEvents;
        /// <summary>
        /// The local port chosen when subscribing. It is kept so that the unsubscribe request names
        /// the same port.
        /// </summary>
        private int eventPort;

        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// constructor for Device GleamDevice
        /// </summary>
        /// <param name="owner">owner</param>
        /// <param name="channels">channels</param>
        public GleamDevice(QuasarenObject owner, int channels)
            : base(owner, channels)
        {
            // 554 is the standard RTSP port.
            RtspPort = 554;
            
            // The DIO block is recreated when it is missing or its input or output counts differ
            // from the model's. InputsMax and OutputsMax are virtual and are read during
            // construction, so a subclass override runs before that subclass's constructor body
            // and must not depend on its fields.
            if (DIO == null || DIO.Inputs.Count != InputsMax || DIO.Outputs.Count != OutputsMax)
                CreateDIO(InputsMax, OutputsMax);
        }
        #endregion
        #region METHODS

        #region Static methods


        /// <summary>
        /// Returns the first type in this assembly whose simple name equals name, ignoring
        /// namespace, or null if none matches.
        /// </summary>
        internal static Type GetTypeByName(string name)
        {
            var assembly = typeof(GleamDevice).Module.Assembly;
            return assembly.GetTypes()
                .FirstOrDefault(t => t.Name == name);
        }

        /// <summary>
        /// This method creates Series4000 devices
        /// </summary>
        /// <param name="address">Address where device should be created</param>
        /// <param name="devType">Selection of device to be created</param>
        public static GleamDevice CreateDevice(AddressIP address,
                                                   DeviceType devType)
        {
            // The address is cloned so the caller's instance is not changed. A port of 0 becomes
            // 80.
            AddressIP ip = address.Clone();
            if (ip.Port == 0)
                ip.Port = 80;

            GleamDevice device = null;
            try
            {
                // First try: instantiate the class named exactly like the enum value. For example,
                // DeviceType.NVIP_5H_4231 looks up a type named "NVIP_5H_4231". A null type, a
                // type without a parameterless constructor, or any other failure throws and is
                // swallowed. A type that is not a GleamDevice yields null through the as cast. In
                // each of these cases the switch below is used.
                device = Activator.CreateInstance(GetTypeByName(Enum.GetName(typeof(DeviceType), devType))) as GleamDevice;
            }
            catch (Exception) { }

            if (device == null)
            {
                // Fallback mapping from each DeviceType to its model class. Any value not listed
                // leaves device null, and then null is returned.
                switch (devType)
                {
                    case DeviceType.NVIP_2H_4201_PIR:
                        device = new NVIP_2H_4201_PIR();
                        break;

                    case DeviceType.NVIP_2VE_4201_PIR:
                        device = new NVIP_2VE_4201_PIR();
                        break;

                    case DeviceType.NVIP_4H_4201:
                        device = new NVIP_4H_4201();
                        break;

                    case DeviceType.NVIP_4VE_4202:
                        device = new NVIP_4VE_4202();
                        break;

                    case DeviceType.NVIP_4VE_4202M:
                        device = new NVIP_4VE_4202M();
                        break;

                    case DeviceType.NVIP_2H_4412M:
                        device = new NVIP_2H_4412M();
                        break;

                    case DeviceType.NVIP_2H_4201:
                        device = new NVIP_2H_4201();
                        break;

                    case DeviceType.NVIP_2VE_4201:
                        device = new NVIP_2VE_4201();
                        break;

                    case DeviceType.NVIP_5H_4201:
                        device = new NVIP_5H_4201();
                        break;

                    case DeviceType.NVIP_5VE_4201:
                        device = new NVIP_5VE_4201();
                        break;

                    case DeviceType.NVIP_5H_4202M:
                        device = new NVIP_5H_4202M();
                        break;

                    case DeviceType.NVIP_5VE_4202M:
                        device = new NVIP_5VE_4202M();
                        break;

                    case DeviceType.NVIP_2ATM_4401:
                        device = new NVIP_2ATM_4401();
                        break;

                    case DeviceType.NVIP_2V_4202:
                        device = new NVIP_2V_4202();
                        break;

                    case DeviceType.NVIP_5VE_4402_F:
                        device = new NVIP_5VE_4402_F();
                        break;

                    case DeviceType.NVIP_5H_4402_F:
                        device = new NVIP_5H_4402_F();
                        break;

                    case DeviceType.NVIP_5H_4202:
                        device = new NVIP_5H_4202();
                        break;

                    case DeviceType.NVIP_5VE_4202:
                        device = new NVIP_5VE_4202();
                        break;

                    case DeviceType.NVIP_2Q_4201_PIR_W:
                        device = new NVIP_2Q_4201_PIR_W();
                        break;
                    
                    case DeviceType.NVIP_5H_4231:
						device = new NVIP_5H_4231();
						break;
						
					case DeviceType.NVIP_5H_4232M:
						device = new NVIP_5H_4232M();
						break;

                    case DeviceType.NVIP_5VE_4231:
						device = new NVIP_5VE_4231();
						break;

                    case DeviceType.NVIP_5VE_4232:
						device = new NVIP_5VE_4232();
						break;
						
					case DeviceType.NVIP_2VE_4231:
                        device = new NVIP_2VE_4231();
                        break;
                        
                    case DeviceType.NVIP_2H_4231:
                        device = new NVIP_2H_4231();
                        break;
                        
                    case DeviceType.NVIP_2VE_4231_PIR:
                        device = new NVIP_2VE_4231_PIR();
                        break;

                    case DeviceType.NVIP_2H_4231_PIR:
                        device = new NVIP_2H_4231_PIR();
                        break;
                        
                    case DeviceType.NVIP_5H_4232:
						device = new NVIP_5H_4232();
						break;
						
					case DeviceType.NVIP_5VE_4232M:
						device = new NVIP_5VE_4232M();
						break;
						
					case DeviceType.NVIP_5H_4502M_F:
						device = new NVIP_5H_4502M_F();
						break;
						
					case DeviceType.NVIP_5VE_4502M_F:
						device = new NVIP_5VE_4502M_F();
						break;
						
					case DeviceType.NVIP_4DN2001H_IR_1P:
						device = new NVIP_4DN2001H_IR_1P();
						break;
					case DeviceType.NVIP_4DN2001V_IR_1P:
						device = new NVIP_4DN2001V_IR_1P();
						break;
					case DeviceType.NVIP_4DN2002H_IR_1P:
						device = new NVIP_4DN2002H_IR_1P();
						break;
					case DeviceType.NVIP_4DN2002V_IR_1P:
						device = new NVIP_4DN2002V_IR_1P();
						break;
                    case DeviceType.NVIP_4DN2004V_IR_1P:
                       device = new NVIP_4DN2004V_IR_1P();
                        break;
                    case DeviceType.NVIP_4DN2004H_IR_1P:
                        device = new NVIP_4DN2004H_IR_1P();
                        break;
					case DeviceType.NVIP_5DN2004H_IR_1P:
						device = new NVIP_5DN2004H_IR_1P();
						break;
						
					// These two models are constructed with a single null argument, unlike the
					// others.
					case DeviceType.NVIP_2DN2006V_IR_1P:
						device = new NVIP_2DN2006V_IR_1P(null);
						break;
					case DeviceType.NVIP_2DN2006H_IR_1P:
						device = new NVIP_2DN2006H_IR_1P(null);
						break;
                    case DeviceType.NVIP_2DN2101H_IR_1P:
                        device = new NVIP_2DN2101H_IR_1P();
                        break;
                    case DeviceType.NVIP_2DN2101V_IR_1P:
                        device = new NVIP_2DN2101V_IR_1P();
                        break;
					case DeviceType.NVIP_2DN2016AH_IR_1P:
						device = new NVIP_2DN2016AH_IR_1P();
						break;
                    default: break;
                }
            }

            // The cloned address is assigned only when a device was created.
            if (device != null)
                device.Address = ip;
            
            return device;
        }

        #endregion
        #region Device functions

        /// <summary>
        /// Valueates if this device supports it self 
        /// </summary>
        /// <returns>true or false</returns>
        protected override ReturnCode DoConnect()
        {
            // The base ONVIF connect must succeed first. Its failure code is returned unchanged.
            ReturnCode rc = base.DoConnect();
            if (rc != ReturnCode.Success)
                return rc;
            
            string mac = GetMacAddress();
            // The first network interface's MAC must pass the Calsavex check, unless test mode is
            // on. Otherwise connecting fails with NotCalsavexDevice.
            if (!CalsavexMACs.IsCalsavexMAC(mac) && !Quasaren.Common.Static.Version.TestMode)
                return ReturnCode.NotCalsavexDevice;

            return rc;
        }

        protected override string GetModelName()
        {
            string modelName = base.GetModelName();

            // The ONVIF model name is mapped to a series. For every series except the two listed,
            // the model is re-read over HTTP with the device credentials. A null CGI result keeps
            // the ONVIF name.
            DeviceType modelType = Quasaren.Common.Base.Devices.DeviceTypeSupported.GetDeviceSeriesOfModel(modelName);

            if (modelType != DeviceType.NVIP_2STC4000_W22_MN &&
                    modelType != DeviceType.NVIP_2STC4000_W23_XMI)
            {

                HttpUrl httpUrl = new HttpUrl()
                {
                    Uri = new Uri("http://" + Address.GetAddress()),
                    Credential = new NetworkCredential(Login, Password),
                };
                modelName = GleamCgi.GetModel(httpUrl) ?? modelName;
            }
            return modelName;
        }

        protected string GetMacAddress()
        {
            // Reads the hardware address of interface 0 from ONVIF device management. An empty
            // interface array throws IndexOutOfRangeException.
            Quasaren.Net.Onvif.devicemgmt.NetworkInterface[] ni = Services.Device.GetNetworkInterfaces();
            string mac = ni[0].Info.HwAddress;

            return mac;
        }

        #region IAnaliticExtras - Implementation	

        /// <summary>
        /// Default analysis types: six in total, returned as a new array on each read. GleamCamera
        /// sizes its Analytics array from this list, so a model override changes the slot count.
        /// </summary>
        internal virtual AnalysisType[] AvailableAnalyticsType
        {
            get
            {
                return new AnalysisType[] { AnalysisType.QuasarenBasedPIR, AnalysisType.QuasarenBasedMotionDetection, 
                    AnalysisType.QuasarenBasedSmartDetection, AnalysisType.QuasarenBasedObjectExit,
                    AnalysisType.QuasarenBasedObjectEnter, AnalysisType.QuasarenBasedFaceDetection};
            }
        }
        #endregion



        #endregion
        #region Events

        protected override IOnvifEvent ProcessOnvifEvent(OnvifEventXml onvifEvent)
        {
            // The base builds the event, and the topic checks below only adjust its type and
            // parameter. The topics are tested by substring in this order, and the first match
            // wins.
            IOnvifEvent ev = base.ProcessOnvifEvent(onvifEvent);
			
            if (onvifEvent.Topic.Contains("DigitalInput"))
            {
                // Level 1 raises AlarmInTriggered and level 0 raises AlarmInReset, both with
                // Parameter "1". Any other level is only logged, and the base event is left as it
                // was.
                if (onvifEvent.DataContainsSimpleElements("Level", "1"))
                {
                    ev.Parameter = "1";
                    ev.EventType = EventType.AlarmInTriggered;
                }
                else if (onvifEvent.DataContainsSimpleElements("Level", "0"))
                {
					ev.Parameter = "1";
                    ev.EventType = EventType.AlarmInReset;
                }
                else
				{
					DeveloperMenager.Log("ProcessOnvifEvent  - [DigitalInput]"+onvifEvent);
				}
            }
            //<wsnt:Topic Dialect="http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet">tns1:Device/Trigger/Relay</wsnt:Topic>
            //<tt:SimpleItem Name="RelayToken" Value="AlarmOut" />
            //<tt:SimpleItem Name="LogicalState" Value="inactive" />
            else if (onvifEvent.Topic.Contains("Device/Trigger/Relay"))
            {
                // Only relay events whose source RelayToken matches AlarmOut are mapped. Other
                // relays keep the base event untouched.
                bool isRelayOutput = onvifEvent.SourceContainsPartFit("RelayToken", "AlarmOut");
                if (isRelayOutput)
                {
                    if (onvifEvent.DataContainsSimpleElements("LogicalState", "active"))
                    {
                        ev.EventType = EventType.AlarmOutTriggered;
                        ev.Parameter = "1";
                    }
                    else if (onvifEvent.DataContainsSimpleElements("LogicalState", "inactive"))
                    {
                        ev.EventType = EventType.AlarmOutReset;
                        ev.Parameter = "1";
                    }
                    else
                       DeveloperMenager.Log("ParseError GD - [Device/Trigger/Relay]"+onvifEvent);
                }
            }

            //<wsnt:Topic Dialect="http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet">tns1:RuleEngine/PIR/PIRAlarm</wsnt:Topic>
            //<tt:SimpleItem Name="IsPIRAlarm" Value="false" />
            //<tt:SimpleItem Name="IsPIRAlarm" Value="true" />

            else if (onvifEvent.Topic.Contains("PIRAlarm"))
            {
                // PIR true sets the continuous-motion flag, stamps the current time and raises
                // MotionStart. PIR false clears the flag and resets the stamp to MinValue, but
                // keeps the event type the base chose.
                if (onvifEvent.DataContainsSimpleElements("IsPIRAlarm", "true"))
                {
                    IsMotionContinous = true;
                    IsMotionContinousStamp = DateTime.Now;
                    ev.EventType = EventType.MotionStart;
                }
                else if (onvifEvent.DataContainsSimpleElements("IsPIRAlarm", "false"))
                {
                    IsMotionContinous = false;
                    IsMotionContinousStamp = DateTime.MinValue;
                }
                else
                    DeveloperMenager.Log("ParseError - [PIRAlarm(as Motion)]"+onvifEvent);
            }

			// Only events still typed AlarmSwitch after the mapping above are passed to video
			// analytics.
			if (this != null && ev.EventType == EventType.AlarmSwitch )
				AnalyticsOnvifEvent(onvifEvent);
            
            return ev;
        }

        protected void AnalyticsOnvifEvent(OnvifEventXml onvifEvent)
        {
            // The analyzer returns null when the event holds no detection. In that case nothing is
            // triggered.
            IDetectionEvent de = GleamVideoEventAnalyzer.AnalyticDetection(onvifEvent);

            if (de != null)
            { 
                AnalyticEventTrigger(de as AnalysisDetection);
            }
        }

        /// <summary>
        /// Returns a <see cref="GleamCamera"/> camera object.
        /// </summary>
        /// <returns></returns>
        protected override ICamera CreateDefaultCamera()
        {
            // The new camera's id is the current camera count, so streams are numbered 0, 1 in the
            // order they are added.
            return new GleamCamera(this, this.Count);
        } 
		#endregion

        #region IDynamicStreams <GleamCamera>

        /// <summary>
        /// No alarm inputs by default. Models with I/O override these counts, which size the DIO
        /// block in the constructor.
        /// </summary>
        protected virtual int InputsMax
        {
            get { return 0; }
        }

        protected virtual int OutputsMax
        {
            get { return 0; }
        }

        internal bool IsSetOutput
        {
            // True for 2 seconds after the last output set. Example: set at 10:00:00, checked at
            // 10:00:01.5 gives 1.5 ≤ 2, so true; at 10:00:03 it is false.
            get { return (DateTime.Now - timeLastDOSet).TotalSeconds <= 2; }
        }
		
		public int Count
		{
			get { return Cameras.Count; }
		}
		
		/// <summary>
		/// Gets how many <see cref="GleamCamera"/> cameras this device can handle
		/// </summary>
		public int MaxCount
		{
			// Fixed upper limit of two camera streams per device.
			get { return 2; }
		}
		
		/// <summary>
		/// Add a new <see cref="GleamCamera"/> camera as stream of this <see cref="GleamDevice"/> device
		/// </summary>
		/// <returns>true if success, false if maximum number of cameras is reached</returns>
		public bool AddStream(string name)
		{
			// Once two streams exist no camera is created. Example: with Count 2, false is
			// returned.
			if (Count >= MaxCount)
				return false;
			ICamera cam = CreateDefaultCamera();
            // A camera is added only if CreateDefaultCamera returned a GleamCamera. Otherwise
            // false is returned and nothing is added.
            if (cam is GleamCamera)
            {
                this.ChannelAdd(cam); return true;
            }
            return false;
        }

		/// <summary>
		/// Remove a <see cref="GleamCamera"/> camera from this <see cref="GleamDevice"/>
		/// </summary>
		/// <param name="stream"></param>
		public void RemoveStream(ICameraStream stream)
		{
			ChannelRemove(stream);
		}
		#endregion


        protected override ReturnCode DoDisconnect()
        {
            return base.DoDisconnect();
        }

        #region SUBSCRIPTION_Gleam_Notification

        private void SubscribeHttpEvents()
        {
            // A free local port is taken for the listener, and the device is told the local IP and
            // port in the JSON body.
            eventPort = GetUnusedPort();
            string prefix = "http://" + GetLocalAddress() + ":" + eventPort + "/";

            string eventJson = "{" + string.Format("\r\n\"name\":\"Subscribe\",\r\n\"ip\":\"{0}\",\r\n\"port\":{1},\r\n\"id\":{2},\r\n\"chid\":{3}\r\n",
                    GetLocalAddress(), eventPort, 123456, 1) + "}";

            string contentType = "application/json";

            // The subscription is posted to /action/eventManage on the device's web port, with the
            // device credentials and a JSON content type.
            string subscribeRequestURI = HttpAPI.MakeAddressUrl(this.Address.GetIP(), (uint)this.WWWPort) + "/action/eventManage";

            string httpResponse = HttpAPI.SendPOST(subscribeRequestURI, eventJson, new NetworkCredential(Login, Password), 5000, contentType);
            Trace.WriteLine(httpResponse);
            // The listener is started only after the POST. The response is just traced and not
            // checked.
            ListenHttpEvents(prefix);
        }

        private void UnsubscribeHttpEvents()
        {
            // The listener is closed and cleared first, so a pending callback sees a different
            // listener and does not re-arm.
            if (listenerEvents != null) listenerEvents.Close();
            listenerEvents = null;

            // The body is built the same way as in SubscribeHttpEvents, using the stored
            // eventPort.
            string eventJson = "{" + string.Format("\r\n\"name\":\"Subscribe\",\r\n\"ip\":\"{0}\",\r\n\"port\":{1},\r\n\"id\":{2},\r\n\"chid\":{3}\r\n",
                    GetLocalAddress(), eventPort, 123456, 1) + "}";

            string contentType = "application/json";

            string subscribeRequestURI = HttpAPI.MakeAddressUrl(this.Address.GetIP(), (uint)this.WWWPort) + "/action/eventManage";

            string httpResponse = HttpAPI.SendPOST(subscribeRequestURI, eventJson, new NetworkCredential(Login, Password), 5000, contentType);
        }

        private void ListenHttpEvents(string prefix)
        {
            // A listener is created only when none exists and a prefix is given. A call with a
            // null prefix only re-arms an existing listener.
            if (listenerEvents == null && prefix != null)
            {
                listenerEvents = new System.Net.HttpListener();
                listenerEvents.Prefixes.Add(prefix);
                listenerEvents.Start();
            }
            // One request is accepted at a time. The callback calls back here to wait for the next
            // one.
            if (listenerEvents != null) listenerEvents.BeginGetContext(new AsyncCallback(ListenHttpEventsCallback), listenerEvents);
        }

        private void ListenHttpEventsCallback(IAsyncResult result)
        {
            HttpListener eventListener = null;
            try
            {
                eventListener = (HttpListener)result.AsyncState;
                if (eventListener.IsListening)
                {
                    // The whole request body is read as text, and the response is closed with its
                    // default status. The body is only traced and not parsed.
                    HttpListenerContext context = eventListener.EndGetContext(result);
                    string eventData = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.Close();

                    Trace.WriteLine("ListenEventsCallback: " + eventData);
                }
            }
            catch (Exception)
            {
                // Exceptions, such as ending a wait on a closed listener, are swallowed after a 5
                // ms pause. The re-arm decision below still runs.
                System.Threading.Thread.Sleep(5);
            }
            // While connected, only the current listener re-arms, so a closed or replaced listener
            // stops here. Once disconnected, the subscription is torn down.
            if (this.IsConnected)
            {
                if ((object)eventListener == (object)listenerEvents)
                    ListenHttpEvents(null);
            }
            else
                UnsubscribeHttpEvents();
        }

        #endregion
        

        #region IChangeIP
        public void ChangeIP(string mac, bool setIP, string ip, string mask, bool setGate, string gate, bool setDHCP, bool NewDHCP, string DHCP, bool setDNS, string DNS, string DNS2, string model, string proj, string name, string trigport, string slaveIP, string setLogin, string setPassword, bool setPort, string httpPort, string serial, string oldIP, ulong devULL, char WHATCAM, string deviceId)
        {
            // Only the address, mask, gateway, both DNS servers, login, password, old IP, MAC,
            // devULL and the DHCP flag are passed on. The MAC separators become dashes, so "aa:bb"
            // becomes "aa-bb".
            SearcherDevices.Series4000.ChangeNetworkConfiguration(
                new SearcherDevices.Utilities.AddressChangeArgs(ip, mask, gate, DNS, DNS2, setLogin, setPassword, false),
                oldIP, mac.Replace(':', '-'), devULL, 9988, setDHCP);
        }
        public void FillByteArray(byte[] array, string param)
        {
            // Each character becomes one byte. The array must be at least param.Length long, and a
            // character above 255 throws OverflowException.
            for (int i = 0; i < param.Length; i++)
            {   array[i] = Convert.ToByte(param[i]);  }
        }


        #endregion

        #region IActivation
        public bool ActivateDevice(string ip, string slaveIp, string newPassword, string firmware, bool answerFlag = false, int[] questions = null, string[] answers = null)
        {
            // Returns the Result of the Series4000 activation call made with the IP, new password
            // and security answers.
            return SearcherDevices.Series4000.ActivateDevice(ip, newPassword, answerFlag, questions, answers).Result;
        }
        #endregion

        #endregion
    }
	#endregion
}
