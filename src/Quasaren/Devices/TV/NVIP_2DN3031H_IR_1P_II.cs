/*
 * Builds this TvDevice model with a fixed type, a Name derived from it and multicast streaming.
 * Speech is available and both the input and output limits are zero.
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
	public class NVIP_2DN3031H_IR_1P_II : TvDevice
	{
		public					NVIP_2DN3031H_IR_1P_II				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_2DN3031H_IR_1P_II;
			// This must come after Type is assigned.
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);

		}
        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
