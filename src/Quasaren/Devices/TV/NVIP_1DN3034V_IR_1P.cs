/*
 * Configures this TvDevice model with its enum type, a Name fetched by that value and multicast
 * streaming. It overrides only the speech flag and leaves the input and output limits to TvDevice.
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
	public class NVIP_1DN3034V_IR_1P : TvDevice
	{
		public					NVIP_1DN3034V_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_1DN3034V_IR_1P;
			// This uses Type, so the order of these two lines matters.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
    }
}
