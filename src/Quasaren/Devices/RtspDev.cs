/*
 * Models an abstract RTSP-based IP video encoder device. License points are computed from its
 * channels and the running application mode. The device's connection type is turned into a
 * streaming mode and pushed to every camera under LockObject. This happens before each connect and
 * again after every connection-type change. On connect, the base connection runs first and then
 * each camera is initialised. An address change copies a non-empty path to the first camera and
 * replaces port 0 with 554.
 */
using System.Linq;
using System.IO;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.WatchDog;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Common.Base.Events.Device;

namespace Quasaren.Devices
{
    using Root = global::Quasaren.Common.Root;
	///<summary>
	/// Represents RTSP stream
	///</summary>
	[System.Serializable]
	public abstract class RtspDev : VideoEncoderIP, IRtspDevice
	{
        #region public: Constructor

		/// <summary>
		/// Chains to the main constructor with no owner and one channel.
		/// </summary>
		public RtspDev() : this(null, 1)
		{
		}
		public RtspDev(QuasarenObject owner, int channels) : base(owner, channels)
		{
            Type = DeviceType.RtspDevice;
            Name = @"Rtsp device";
		}
		#endregion

        #region public: IDevice Members

		/// <summary>
        /// Returns licensed points
        /// </summary>
        public override int GetPoints()
        {
			// Counts the channels that are not division streams, with a floor of 1; for example,
			// three channels of which one is a division stream give ip = 2.
			int ip = (ChannelList.Where(ch => !ch.IsDivisionStream).Count() == 0 ? 1 : ChannelList.Where(ch => !ch.IsDivisionStream).Count());
			int points;
			// Continuing that example, VssOne gives 2 * 4 = 8, VssProfessional gives 2 * 3 = 6 and
			// VssTrial gives 0.
			switch (Root.ModeRun)
			{
				case ApplicationMode.VssOne:
					points = ip * 4;
					break;
				case ApplicationMode.VssProfessional:
					points = ip * 3;
					break;
				case ApplicationMode.VssTrial:
					points = 0;
					break;
				default:
					// Every other mode uses the full channel count, division streams included,
					// with no floor, so an empty ChannelList yields 0.
					points = ChannelList.Count * 3;
					break;
			}
			return points;
        }
	    protected override ReturnCode DoConnect()
	    {
			// Cameras receive the current streaming mode before the base connection and their own
			// initialisation.
			UpdateStreamsConnectionType();

			ReturnCode code = base.DoConnect();
			bool isReconnectionNeeded = false;
			// Each camera's result overwrites code, so the base result survives only when there
			// are no cameras; a Reconnection from any camera takes precedence over the last
			// camera's result.
			foreach (ICamera camera in _cameras)
		    {
			    code = camera.InitCamera();
				if (code == ReturnCode.Reconnection)
					isReconnectionNeeded = true;
		    }
		    if (isReconnectionNeeded) return ReturnCode.Reconnection;
		    return code;
		}
		#endregion

        #region public: Methods

        public override bool IsVODsupported
	    {
		    get { return true; }
	    }
		#endregion

        #region protected: Methods

		protected override void OnConnectionTypeChanged(Quasaren.Common.Enums.Devices.ConnectionType previousConnType)
		{
			base.OnConnectionTypeChanged(previousConnType);
			// Re-applies the streaming mode so cameras follow the new connection type.
			UpdateStreamsConnectionType();
		}

        /// <summary>
        /// update streams connection type
        /// </summary>
        protected void UpdateStreamsConnectionType()
        {
			ConnectionType connType = base.ConnectionType;
			// Udp is the fallback, so any connection type other than Tcp or Multicast streams over
			// UDP.
			StreamingMode mode = StreamingMode.Udp;
            if (connType == ConnectionType.Udp)
                mode = StreamingMode.Udp;
            else if (connType == ConnectionType.Tcp)
                mode = StreamingMode.Tcp;
            else if (connType == ConnectionType.Multicast)
                mode = StreamingMode.Multicast;
            lock (LockObject)
            {
                // The foreach casts each camera to RtspCamera, so every entry in Cameras must be
                // an RtspCamera or an InvalidCastException is thrown.
                foreach (RtspCamera camera in base.Cameras)
                    camera.SetStreamingMode(mode);
            }
        }
        protected override void OnAuthorizationFailed(Quasaren.Common.Base.Events.Device.DeviceIPEventArgs e)
        {
			base.OnAuthorizationFailed(e);

        }
        protected override void OnAddressChanged()					// Called sometimes need to great Camera URL
        {
			base.OnAddressChanged();

            // The path goes only to the first camera, and only if that camera implements
            // IMediaPath.
            if (Address != null && !string.IsNullOrEmpty(Address.Path))			// now we handle only one camera
            {
                var firstOrDefault = Cameras?.FirstOrDefault();
                var mediaPath = firstOrDefault as IMediaPath;
                if (mediaPath != null) mediaPath.Path = Address.Path;
            }
            // Runs after the base handler, so a zero port is replaced even if the base code has
            // just set it.
            if (Address is { Port: 0 })	// default RTSP port
                Address.Port = 554;
		}

        #endregion

		public int RtspPort
		{
			// Passes straight through to Address, which must not be null.
			get { return Address.Port; }
			set { Address.Port = value; }
		}
	}
}
