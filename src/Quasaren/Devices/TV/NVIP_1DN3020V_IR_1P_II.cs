/*
 * Builds this TvDevice model by fixing its type, reading its name from
 * DeviceTypeSupported.Dictionary and enabling multicast streaming. It reports no speech and zero
 * inputs and outputs.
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
	public class NVIP_1DN3020V_IR_1P_II : TvDevice
	{
		public					NVIP_1DN3020V_IR_1P_II			()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3020V_IR_1P_II;
			// Name is read with the same enum value just stored in Type.
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3020V_IR_1P_II];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
