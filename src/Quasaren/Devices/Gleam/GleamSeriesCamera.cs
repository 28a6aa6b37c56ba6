/*
 * A Gleam camera subtype that adds no behavior of its own. Both constructors reach the GleamCamera
 * constructors. The parameterless one goes through GleamCamera's parameterless constructor, so it
 * has no device and takes no path.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Base.Fisheye;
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
		public GleamSeriesCamera()
		{}
		public GleamSeriesCamera(GleamDevice device, int id)
			: base(device, id)
		{}
	}
}
