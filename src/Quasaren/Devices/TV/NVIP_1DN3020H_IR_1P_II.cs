/*
 * Sets up this TvDevice model. The constructor stores the type code, reads the display name for it
 * and picks multicast streaming, and speech is reported as unavailable.
 */
using System;
using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.TV
{
	[Serializable]
	public class NVIP_1DN3020H_IR_1P_II : TvDevice
	{
		public					NVIP_1DN3020H_IR_1P_II			()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3020H_IR_1P_II;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3020H_IR_1P_II];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;

        /// <summary>
        /// Zero here means no inputs or outputs are allowed.
        /// </summary>
        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
