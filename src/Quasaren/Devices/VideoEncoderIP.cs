/*
 * Abstract base for IP video encoders that expose several camera channels. Construction translates
 * UI strings, stores the channel count and calls BuildCameras, which asks the subclass's
 * CreateDefaultCamera for one camera per channel and runs OnCameraCreated before adding it to the
 * lazily created list. Connection handling comes from DeviceIP; RunAllCameras and InitDevice
 * connect first, then start or prepare cameras. ChannelAdd and ChannelRemove edit the list under
 * LockObject and update ConfigStamp.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DIO;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices
{
    [Serializable]
	public abstract class VideoEncoderIP : DeviceIP, IDeviceVideo
	{
	   public static string text_videoEncoderIPAddress = "Address IP: ";
	   public static string text_videoEncoderIPDescription = "Description: ";
	   public static string text_videoEncoderIPChannels = "Channels: Is ";
	   public static string text_videoEncoderIPBeginClosing = " : Begin closing.";
	   public static string text_videoEncoderIPEndClosing = " : End closing.";

        static VideoEncoderIP()
        {
            // Runs once per type before first use, replacing the default static text fields with
            // translated versions.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(VideoEncoderIP), nameof(VideoEncoderIP));
        }
        #region Fields

        [NonSerialized]
        protected NDecoder _decoder;
		
		protected List<ICamera> _cameras;

        /// <summary>
        /// Number of cameras requested at construction; ChannelsCount reports the actual list size,
        /// which is smaller when a camera could not be created.
        /// </summary>
        protected int _chnCount = 0;

		bool _videoOnDemand = false;

		#endregion Fields

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="owner"></param>
		public VideoEncoderIP(QuasarenObject owner, int chn) : base(owner)
		{	
			Globalizator.Globalizator.TranslateStrings(this, nameof(VideoEncoderIP));	
			_chnCount= chn ;
			// BuildCameras calls virtual members from this base constructor, so overrides of
			// CreateDefaultCamera and OnCameraCreated run before the derived constructor body and
			// cannot rely on fields it sets.
			this.BuildCameras();
		}
        #endregion Constructor

        #region Properties - object
        public override int ChannelsCount
        {
            get { return _cameras.Count; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override List<ICameraStream> Channels
        {
            // Builds a new list on every call, so callers get a snapshot; adding to it does not
            // add a camera.
            get
            {
                var resultCameraStreams = new List<ICameraStream>();

                foreach (var camera in this.Cameras)
                    resultCameraStreams.Add(camera);

                return resultCameraStreams;
            }
        }

        public override IDecoder Decoder
        {
            get { return _decoder; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public List<ICamera> Cameras
        {
            get
            {
                if (_cameras == null)
                {
                    _cameras = new List<ICamera>();
                }
                return _cameras;
            }
        }
		
 
		/// <summary>
		/// If the encoder is operate in "Video On Demand" mode
		/// </summary>
		public virtual bool VideoOnDemand
		{
			get{ return _videoOnDemand;}
			set{ _videoOnDemand = value;}
		}

		/// <summary>
		/// Is The encoder operate in "Video On Demand" mode supported
		/// </summary>
		public virtual bool IsVODsupported
		{
			get{return false;}
		}
        #endregion Properties - object

        #region Methods

        /// <summary>
		/// Run all cameras connected on device
		/// </summary>
		/// <returns></returns>
		public override ReturnCode RunAllCameras()
		{
			var connectResult = ReturnCode.AllOk;
			// Connects only when not already connected; if connecting fails its code is returned
			// and no camera is touched.
			if (!this.IsConnected)
				connectResult = this.Connect();

			if (connectResult == ReturnCode.AllOk)
				if (this.Cameras != null)
				{
					lock (this)
					{
						foreach (ICamera camera in this.Cameras)
						{
							camera.Enabled = true;
							if (camera.State == ECameraState.Idle)
								camera.InitCamera();

							// The first negative result stops the loop and returns
							// DeviceDisconnected, so later cameras are neither enabled nor
							// started.
							var res = camera.PlayLive();
							if (res < 0)
								return ReturnCode.DeviceDisconnected;
						}
					}
				}

			return connectResult;
		}

		/// <summary>
		/// Add new camera
		/// </summary>
		/// <param name="chn"></param>
		public override void ChannelAdd(ICameraStream chn)
		{
			// Streams that are not ICamera are ignored and ConfigStamp stays unchanged.
			var cam = chn as ICamera;
			if (cam != null)
			{
				lock (LockObject)
				{
					this.Cameras.Add(cam);
				}
				this.ConfigStamp = DateTime.Now;
			}
		}

		/// <summary>
		/// Remove camera
		/// </summary>
		/// <param name="chn"></param>
		public override bool ChannelRemove(ICameraStream chn)
		{
			var cam = chn as ICamera;
			if (cam != null)
			{
				lock (LockObject)
				{
					// The last remaining camera is never removed; a stream not in the list also
					// gives false.
					if (this.Cameras.Count > 1)
						if (this.Cameras.Remove(cam))
						{
							AsyncCameraStop(cam);
							this.ConfigStamp = DateTime.Now;
							return true;
						}
				}
			}
			return false;
		}

		/// <summary>
		/// Initializing all all devices channels
		/// </summary>
		/// <returns></returns>
		public override ReturnCode InitDevice()
		{
			var res = ReturnCode.GeneralError ;
			// Connects only from RecognizedIP, ConnectionLost or RedefinedBy_ONVIF; any other
			// state returns GeneralError without trying. A failed connection sets ConnectionLost,
			// so a later call can retry.
			if(this.State == DeviceIPState.RecognizedIP || this.State == DeviceIPState.ConnectionLost  || this.State == DeviceIPState.RedefinedBy_ONVIF)
			{
				res = this.Connect();
				if(res != ReturnCode.AllOk)
					this.State = DeviceIPState.ConnectionLost;
			}
			return res;
		}

		/// <summary>
		/// Get the index of given channel
		/// </summary>
		/// <param name="chn"></param>
		/// <returns></returns>
		public override int GetChannelId(ICameraStream chn)
		{
			var cam = chn as ICamera;
			if (cam != null)
				return Cameras.IndexOf(cam);
			
			return -1;
		}

		/// <summary>
		/// Get the camera with given index
		/// </summary>
		/// <param name="chn"></param>
		/// <returns></returns>
		public override ICamera GetCamera(int chn)
		{
			// Indexes at or beyond the camera count yield null.
			if (chn < Cameras.Count)
				return Cameras[chn];
			else return null;
		}
		public override string OpenInit(ICmd cmd)
		{
			base.OpenInit(cmd);
			// Always returns an empty string, discarding whatever the base call returns.
			return "";
		}
		/// <summary>
		/// Znajduje index danej kamery
		/// </summary>
		/// <param name="cam"></param>
		/// <returns></returns>
		public int GetCameraIndex(ICamera cam)
		{
			// Compares with the == operator, while GetChannelId uses IndexOf and therefore Equals.
			for(int i=0; i<Cameras.Count; ++i)
			{
				if(cam==Cameras[i])
					return i;
			}
			return -1;
		}
        #endregion Methods

        protected override void Dispose(bool disposing) {
            if (disposing) {  // Release the managed resources you added in this derived class here.
                if (this.Channels != null) {
                    foreach (CameraChannel cam in Channels) {
                        cam.Dispose();
                    }
                }
            }
            base.Dispose(disposing); //Release the managed and native N . NET unmanaged resources used by the base class.
        }
        #region Methods

		protected virtual void OnCameraCreated(ICamera cam)
		{}

		protected ReturnCode CreateEventsStream(Type eventStreamType)
		{
			return ReturnCode.AllOk;
		}

        protected ReturnCode BuildCameras()
        {
            // Example: with _chnCount 4 and one CreateDefaultCamera call returning null, three
            // cameras are added and ChannelsCount becomes 3.
            for (int chn = 0; chn < _chnCount; chn++)
            {
                try {
                    var cam = this.CreateDefaultCamera();
                    if (cam != null) {
                        this.OnCameraCreated(cam);
                        Cameras.Add(cam);
                    }
                } catch (TargetInvocationException e) {
                    // A TargetInvocationException only shows its inner message and the loop moves
                    // on to the next channel; other exceptions propagate out of the constructor.
                    NMessageBox.ShowF(e.InnerException.Message);
                }


            }
            return ReturnCode.AllOk;
        }


        /// <summary>
        /// Replaces DIO with a new DInOut owned by this encoder.
        /// </summary>
        protected virtual void CreateDIO(int cntInputs, int cntOutputs) => DIO = new DInOut(this, cntInputs, cntOutputs);

        protected sealed override ReturnCode InitializeObjects()
		{
			return ReturnCode.AllOk;
		}

        protected abstract ICamera CreateDefaultCamera();

        #endregion Methods
    }
}
