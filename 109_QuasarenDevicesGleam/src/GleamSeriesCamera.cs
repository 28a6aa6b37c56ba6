using System;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Config.Image;
using Quasaren.Common.Base.Devices.Series4000;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Base.Exceptions;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Media;
using Quasaren.Common.Base.PTZ;
using Quasaren.Common.Base.Recording;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.Onvif;
using Quasaren.Net.Onvif.imaging;

namespace Quasaren.Devices.Gleam
{
	/// <summary>
	/// Camera belonging to <see cref="GleamDevice"/> device.
	/// </summary>
	[Serializable]
	public class GleamSeriesCamera : GleamCamera
	{
		/// <summary>
		/// The parameterless constructor leaves the device unset through GleamCamera's own chain.
		/// </summary>
		public GleamSeriesCamera()
		{}
		public GleamSeriesCamera(GleamDevice device, int id)
			: base(device, id)
		{}
	}
}
