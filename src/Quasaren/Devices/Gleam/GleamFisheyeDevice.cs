/*
 * Defines the Gleam fisheye device on top of the ONVIF fisheye device. Its cameras are
 * GleamFisheyeCamera instances numbered by the current camera count. A static factory maps four
 * fisheye DeviceType values to their model classes and attaches a cloned address whose port
 * defaults to 80.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Devices.Gleam
{
	/// <summary>
	/// Device with fixed number of cameras
	/// </summary>
	[Serializable]
	public class GleamFisheyeDevice : OnvifDeviceFisheye
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public GleamFisheyeDevice()
			: base(null, 2)
		{
		}

		/// <summary>
		/// Overloaded constructor
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="channels"></param>
		public GleamFisheyeDevice(QuasarenObject owner, int channels)
			: base(owner, channels)
		{
		}

        #region IDynamicStreams

        /// <summary>
        /// Gets the number of cameras this fisheye device contains at the moment
        /// </summary>
        public int Count
        {
            // The current number of cameras, also used as the next camera's id.
            get { return Cameras.Count; }
        }

        protected override ICamera CreateDefaultCamera()
        {
            // Ids follow the order in which cameras are added: 0, 1 and so on.
            return new GleamFisheyeCamera(this, Count);
        }

        #endregion

        public static OnvifDeviceFisheye CreateDevice(AddressIP address,
                                                   DeviceType devType)
        {
            // The caller's address is cloned, and port 0 becomes 80.
            AddressIP ip = address.Clone();
            if (ip.Port == 0)
                ip.Port = 80;
            OnvifDeviceFisheye device = null;
            // Only the four listed models are created. Any other DeviceType returns null without
            // an address.
            switch (devType)
            {
                case DeviceType.NVIP_5DN2008V_IR_1P:
					device = new FisheyeModels.NVIP_5DN2008V_IR_1P();
					break;
                case DeviceType.NVIP_9DN2018V_IR_1P:
					device = new FisheyeModels.NVIP_9DN2018V_IR_1P();
					break;
                case DeviceType.NVIP_9F_4301:
				    device = new FisheyeModels.NVIP_9F_4301();
					break;
                case DeviceType.NVIP_5F_4301:
				    device = new FisheyeModels.NVIP_5F_4301();
					break;
            }

            if (device != null) device.Address = ip;
            return device;
        }
	}
}
