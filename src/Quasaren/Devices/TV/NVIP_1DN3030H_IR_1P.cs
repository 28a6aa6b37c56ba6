/*
 * Configures this TvDevice model. Type is assigned, Name is looked up through it, multicast
 * streaming is set, and speech is off.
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
	public class NVIP_1DN3030H_IR_1P : TvDevice
	{
		public					NVIP_1DN3030H_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_1DN3030H_IR_1P;
			// This indexes by Type, so Type must be assigned before this line.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => false;
    }
}
