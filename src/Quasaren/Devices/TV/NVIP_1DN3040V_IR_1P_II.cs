/*
 * Builds this TvDevice model. Type is stored, Name is read from DeviceTypeSupported.Dictionary by
 * the same value, and multicast streaming is set; speech is reported as unavailable.
 */
using System;
using System.Collections.Generic;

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
	public class NVIP_1DN3040V_IR_1P_II : TvDevice
	{
		public					NVIP_1DN3040V_IR_1P_II			()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3040V_IR_1P_II;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3040V_IR_1P_II];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        /// <summary>
        /// Both limits are zero for this model, so no inputs or outputs are allowed.
        /// </summary>
        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
