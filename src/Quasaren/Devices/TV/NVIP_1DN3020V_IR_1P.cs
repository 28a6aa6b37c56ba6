/*
 * Provides a TvDevice for this model. Its constructor assigns Type, resolves Name from
 * DeviceTypeSupported.Dictionary and selects multicast; speech is off and both the input and
 * output limits are zero.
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
	public class NVIP_1DN3020V_IR_1P : TvDevice
	{
		public					NVIP_1DN3020V_IR_1P				()
								: base(null, 2)
        {
			Type			=	DeviceType.NVIP_1DN3020V_IR_1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3020V_IR_1P];

            // Multicast is set once, here at construction.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
