/*
 * Defines this TvDevice model with a fixed type, the matching name from
 * DeviceTypeSupported.Dictionary and multicast streaming. Speech is off and both limits are zero.
 */
using System;
using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.TV
{
	[Serializable]
	public class NVIP_2DN3001VIR1P : TvDevice
	{
		public					NVIP_2DN3001VIR1P				()
								: base(null, 2)
        {
			Type			=	DeviceType.NVIP_2DN3001VIR1P;
			// Reads the entry for the same enum value that was given to Type.
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_2DN3001VIR1P];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
