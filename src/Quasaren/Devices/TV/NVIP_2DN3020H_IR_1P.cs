/*
 * Sets up this TvDevice model. The constructor assigns the type, looks up the name by that type
 * and sets multicast streaming, and the camera is reported as able to speak.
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
	public class NVIP_2DN3020H_IR_1P : TvDevice
	{
		public					NVIP_2DN3020H_IR_1P				()
								: base(null, 2)
        {
			Type			=	DeviceType.NVIP_2DN3020H_IR_1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_2DN3020H_IR_1P];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => true;

        /// <summary>
        /// No inputs or outputs are allowed.
        /// </summary>
        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
