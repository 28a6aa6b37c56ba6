/*
 * Sets up a TvDevice for this model. The type code drives the Name lookup, streaming is set to
 * multicast, and the camera is reported as not speaking.
 */
using System;

using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.TV
{
    [Serializable]
	public class NVIP_1DN3031V_IR_1P : TvDevice
	{
		public					NVIP_1DN3031V_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_1DN3031V_IR_1P;
			// Relies on Type being set on the previous line.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
    }
}
