/*
 * Represents one TV camera model. Its constructor fills Type and Name, then sets multicast
 * streaming, and the overrides turn off speech and allow no inputs or outputs.
 */
using System;
using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.TV
{
	[Serializable]
	public class NVIP_1DN3000VIR1P : TvDevice
	{
		public					NVIP_1DN3000VIR1P				()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3000VIR1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3000VIR1P];

            // Runs last, so the device passed in already has Type and Name set.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
