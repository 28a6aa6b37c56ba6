/*
 * Defines this TvDevice model. Its constructor assigns Type, reads Name through it and selects
 * multicast streaming; speech is available and no inputs or outputs are allowed.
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
	public class NVIP_2DN3032V_IR_1P : TvDevice
	{
		public					NVIP_2DN3032V_IR_1P				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_2DN3032V_IR_1P;
			// Depends on the Type assignment above.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);


		}
        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
