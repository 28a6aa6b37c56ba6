/*
 * Creates this TvDevice model with its type, a Name looked up by that type and multicast
 * streaming. It reports no speech and inherits the TvDevice input and output limits.
 */
using System;
using System.Collections.Generic;

using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices.TV
{
    [Serializable]
	public class NVIP_2DN3033V_IR_1P : TvDevice
	{
        public					NVIP_2DN3033V_IR_1P				()
								: base(null, 2)
        {
			Type					= DeviceType.NVIP_2DN3033V_IR_1P;
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}

		public override bool IsCameraCanSpeak => false;
	}
}
