/*
 * Creates this TvDevice model by assigning Type, reading Name keyed on it and selecting multicast.
 * Speech is off, and the inherited TvDevice limits govern inputs and outputs.
 */
using System;
using System.Collections.Generic;

using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices.TV
{
    [Serializable]
	public class NVIP_1DN3032V_IR_1P : TvDevice
	{
		public					NVIP_1DN3032V_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_1DN3032V_IR_1P;
			// Type has to be assigned before this lookup.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
    }
}
