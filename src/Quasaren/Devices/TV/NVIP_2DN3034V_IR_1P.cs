/*
 * Defines this TvDevice model with its type, the name stored for that type and multicast
 * streaming. Speech is off, and the input and output limits are left to TvDevice.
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
	public class NVIP_2DN3034V_IR_1P : TvDevice
	{
		public					NVIP_2DN3034V_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_2DN3034V_IR_1P;
			// Reads Type, which is set above.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
    }
}
