/*
 * Creates this TvDevice model. The constructor sets Type, then a Name looked up by Type, then
 * multicast streaming; it reports that the camera can speak and has no inputs or outputs.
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
	public class NVIP_2DN3031V_IR_1P : TvDevice
	{
		public					NVIP_2DN3031V_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_2DN3031V_IR_1P;
			Name					= DeviceTypeSupported.Dictionary[Type];

			// Called once the device has been identified.
			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
