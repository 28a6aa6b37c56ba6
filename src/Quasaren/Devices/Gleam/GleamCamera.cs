/*
 * Defines the camera type used as a stream of a GleamDevice, extending the ONVIF camera with its
 * own setup rules. On construction it takes the first stream path that no other camera of the same
 * device already uses. Before opening video it fills the analytics slots from the device's list of
 * supported analysis types. It turns off ONVIF metadata and back audio, and gives a fixed bitrate
 * list when the base lookup throws. It also derives default fisheye parameters from the current
 * video resolution.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.Onvif.imaging;

namespace Quasaren.Devices.Gleam
{
	/// <summary>
	/// Base class for cameras belonging to <see cref="GleamDevice"/> device.
	/// </summary>
	[Serializable]
	public class GleamCamera : OnvifCamera
	{
		/// <summary>
		/// Builds a camera with no device and id 0, so the base gets a null device and no path is
		/// chosen.
		/// </summary>
		public GleamCamera()
			: this(null,0)
		{
		}

		public GleamCamera(GleamDevice device, int id)
			: base(device, id)
		{			
			// Stream path selection: start from all available paths, drop every path held by the
			// device's existing cameras, and take the first one left. Example: with paths [A, B]
			// and one camera on A, this camera gets B. With no free path, Path is left unchanged.
			List<string> apList = AvailablePaths;
			
			if (apList != null && device != null)
			{
				// The device is locked while its camera list is read. Every camera in it must be a
				// GleamCamera, or the foreach cast throws InvalidCastException.
				lock (device)
				{
					foreach (GleamCamera cam in device.Cameras)
					{
						apList.Remove(cam.Path);
					}
				}

				if (apList.Count > 0)
					Path = apList[0];
			}
		}

		/// <summary>
		/// Prepare video for recording
		/// </summary>
		/// <param name="cmd">Command with all parameters of command during this try</param>
		public override string OpenInit(ICmd cmd)
		{
            // Analytics are rebuilt only when a device is attached and fewer than two slots exist.
            // This must happen before the base opens the stream.
            if (IsAnalyticsInicializationNecessary)
                InitializeAnalytics(Device.AvailableAnalyticsType);
			
				string message = base.OpenInit(cmd);
			
			return message;
		}

		/// <summary>
		/// True only with a non-null Device and an Analytics array that is null or shorter than 2.
		/// </summary>
		private bool IsAnalyticsInicializationNecessary
		{
			get
			{
				return Device != null && (Analytics == null || Analytics.Length < 2);
			}
		}

		private void InitializeAnalytics(Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType[] AvailableType)
		{
			// Replaces the array with one slot per supported type, in the same order. The default
			// GleamDevice list gives 6 slots.
			Analytics = new Common.Base.Motion.Analytics[AvailableType.Length];
			for (int i = 0; i < AvailableType.Length; i++)
				Analytics[i].Type = AvailableType[i];
		}

		protected override bool AllowMetadata
		{
			get
			{
				return false;
			}
		}

		public GleamDevice Device
		{
			get
			{
				// Explicit cast, so an attached device that is not a GleamDevice throws
				// InvalidCastException. A null device yields null.
				return (GleamDevice)base.Device;
			}
		}

		/// <summary>
		/// List of numbers that a defined for these cameras
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override List<string> GetBitrateValueList
		{
			get
			{
				List<string> lista = null;

				// If the base getter throws, the list falls back to two fixed values. If it
				// returns null without throwing, null is passed on.
				try
				{ lista = base.GetBitrateValueList; }
				catch (Exception)
				{
					if (lista == null)
						lista = new List<string>() { "256", "8092" };
				}

				return lista;
			}
		}

		protected override bool IsOnvifBackAudio
		{
			get
			{
				return false;
			}
		}

		public override void SetDefaultFisheyeParams()
		{
			// No resolution is known yet, so the fisheye parameters are left as they are.
			if (CameraStats.VideoInfo == null)
				return;

			FisheyeParameters properties = new FisheyeParameters();
			properties.Projection = FisheyeProjection.ufov;
			System.Drawing.Size res = CameraStats.VideoInfo.Resolution;

			properties.Width = res.Width;
			properties.Height = res.Height;

			// The lens centre sits at the frame centre, and the image circle spans the full frame
			// height. Integer division drops odd pixels: 1281 gives 640.
			properties.CenterX = res.Width / 2;
			properties.CenterY = res.Height / 2;

			properties.Diameter = res.Height;

			double focalLenght = 250.0;

			// The focal length is per mille of the frame height, 250 by default or 500 without a
			// device. Example: height 1080 gives 250 × 1080 / 1000 = 270.
			if (Device == null)
				focalLenght = 500.0;

			properties.FocalLength = Convert.ToInt32(focalLenght * (double)res.Height / 1000.0);

			FisheyeParams = properties;
		}
	}
}
