/*
 * Defines the camera type for Gleam fisheye devices, based on the ONVIF fisheye camera. Like
 * GleamCamera, it takes the first stream path not already used by the device's other cameras, and
 * it marks the fisheye setup as fixed and configurable. Its default dewarping parameters come from
 * the current resolution, with a focal length chosen per fisheye model.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Base.Config.Audio;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.imaging;

namespace Quasaren.Devices.Gleam
{
	/// <summary>
	/// Cameras in fisheye device
	/// </summary>
	[Serializable]
	public class GleamFisheyeCamera : OnvifCameraFisheye
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public GleamFisheyeCamera()
			: this(null,0)
		{
            // Set again after the chained constructor, which has already set them.
            IsFisheyeFixed = true;
            IsFisheyeConfigurationEnabled = true;
        }

        /// <summary>
        /// This specified constructor used when Gleam device create more cameras
        /// </summary>
        /// <param name="device"></param>
        /// <param name="id"></param>
        public GleamFisheyeCamera(IDeviceVideo device, int id)
            : base(device as IDeviceIP, id)
        {
            // The device is passed to the base as IDeviceIP, so a device that does not implement
            // it reaches the base as null. Paths held by existing cameras are removed, and the
            // first free one is taken.
            List<string> apList = AvailablePaths;
            if (apList != null && device != null)
            {
                lock (device)
                {
                    // Every camera of the device must be a GleamFisheyeCamera, or the cast throws
                    // InvalidCastException.
                    foreach (GleamFisheyeCamera cam in device.Cameras)
                        apList.Remove(cam.Path);
                }
                if (apList.Count > 0)
                    Path = apList[0];
            }

            IsFisheyeFixed = true;
            IsFisheyeConfigurationEnabled = true;
        }

        public override void SetDefaultFisheyeParams()
		{
			// The parameters are left unchanged until a resolution is known.
			if (CameraStats.VideoInfo == null)
				return;

			FisheyeParameters properties = new FisheyeParameters();
            properties.Projection = FisheyeProjection.ufov;
			System.Drawing.Size res = CameraStats.VideoInfo.Resolution;

            properties.Width = res.Width;
            properties.Height = res.Height;

            properties.CenterX = res.Width / 2;
			properties.CenterY = res.Height / 2;

            // The centre is at the middle of the frame, and the image circle is as tall as the
            // frame.
            properties.Diameter = res.Height;
			double focalLenght = 250.0;

			// The focal factor is per mille of the height: 250 by default, 500 without a device,
			// 220 for NVIP_5DN2008V_IR_1P and 265 for NVIP_9DN2018V_IR_1P.
			if (Device == null)
				focalLenght = 500.0;
			else if (Device is FisheyeModels.NVIP_5DN2008V_IR_1P)
				focalLenght = 220.0;
			else if (Device is FisheyeModels.NVIP_9DN2018V_IR_1P)
				focalLenght = 265.0;

			// Example: height 1920 with factor 220 gives 422.4, which Convert.ToInt32 rounds to
			// 422.
			properties.FocalLength = Convert.ToInt32(focalLenght * (double)res.Height / 1000.0);

            FisheyeParams = properties;
		}
	}
}
