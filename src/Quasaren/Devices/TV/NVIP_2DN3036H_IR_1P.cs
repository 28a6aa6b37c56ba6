/*
 * Creates this TvDevice model by assigning Type, reading Name through it and choosing multicast
 * streaming. It reports no speech and keeps the TvDevice input and output limits.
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
	public class NVIP_2DN3036H_IR_1P : TvDevice
	{
		public					NVIP_2DN3036H_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_2DN3036H_IR_1P;
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
    }
}
