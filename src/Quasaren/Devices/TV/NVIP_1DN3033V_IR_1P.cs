/*
 * Represents this camera model as a TvDevice. Its constructor sets the type, derives the name from
 * that type and turns on multicast, and it reports no speech.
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
	public class NVIP_1DN3033V_IR_1P : TvDevice
	{
		public					NVIP_1DN3033V_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_1DN3033V_IR_1P;
			// Keyed on Type, which is assigned just above.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
	}
}
