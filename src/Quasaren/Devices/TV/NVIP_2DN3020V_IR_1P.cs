/*
 * Builds this TvDevice model with its enum type, a Name read for that type and multicast
 * streaming. It can speak, but its input and output limits are zero.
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
	public class NVIP_2DN3020V_IR_1P : TvDevice
	{
		public					NVIP_2DN3020V_IR_1P				()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_2DN3020V_IR_1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_2DN3020V_IR_1P];

            // Runs after Type and Name are set on this instance.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
