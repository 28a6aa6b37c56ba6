/*
 * Builds a TvDevice for this model with a fixed type code, a Name looked up by that code and
 * multicast streaming; the camera is reported as unable to speak.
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
	public class NVIP_1DN3000V_IR_1P_II : TvDevice
	{
		public					NVIP_1DN3000V_IR_1P_II			()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3000V_IR_1P_II;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3000V_IR_1P_II];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        /// <summary>
        /// Both limits are zero, so no inputs or outputs are allowed.
        /// </summary>
        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
