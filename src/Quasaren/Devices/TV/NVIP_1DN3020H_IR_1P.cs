/*
 * Configures a TvDevice for this model with its type, its looked-up Name and multicast streaming.
 * It reports that the camera can speak, though it has no inputs or outputs.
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
	public class NVIP_1DN3020H_IR_1P : TvDevice
	{
		public					NVIP_1DN3020H_IR_1P				()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3020H_IR_1P;
			// The lookup key is the same enum value assigned to Type just above.
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3020H_IR_1P];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
