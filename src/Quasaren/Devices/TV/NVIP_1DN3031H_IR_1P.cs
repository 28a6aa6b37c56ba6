/*
 * Defines this TvDevice model with a fixed type, a name read by that type and multicast streaming.
 * Its input and output limits are inherited from TvDevice.
 */
using System;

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
	public class NVIP_1DN3031H_IR_1P : TvDevice
	{
		public					NVIP_1DN3031H_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_1DN3031H_IR_1P;
			// This reads Type, so the assignment above must stay first.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
    }
}
