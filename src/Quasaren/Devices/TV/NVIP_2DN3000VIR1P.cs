/*
 * Creates this TvDevice model. The constructor sets the type, resolves the name for it and chooses
 * multicast streaming, and the overrides report no speech with zero inputs and outputs.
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
	public class NVIP_2DN3000VIR1P : TvDevice
	{
		public					NVIP_2DN3000VIR1P				()
								: base(null, 2)
        {
			Type			=	DeviceType.NVIP_2DN3000VIR1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_2DN3000VIR1P];

            // Multicast is chosen once, at construction.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
