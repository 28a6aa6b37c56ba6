/*
 * Sets up this TvDevice model with a fixed type code, its dictionary name and multicast streaming.
 * The camera is reported as able to speak.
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
	public class NVIP_1DN3040V_IR_1P : TvDevice
	{
		public					NVIP_1DN3040V_IR_1P				()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3040V_IR_1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3040V_IR_1P];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => true;

        /// <summary>
        /// This model allows one input and one output.
        /// </summary>
        protected override int InputsMax		=>	1;
		protected override int OutputsMax		=>	1;
	}
}
