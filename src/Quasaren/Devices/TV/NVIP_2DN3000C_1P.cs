/*
 * Describes this camera model as a TvDevice whose constructor assigns its type, its looked-up name
 * and multicast mode. It can speak and allows one input and one output.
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
	public class NVIP_2DN3000C_1P : TvDevice
	{

		public					NVIP_2DN3000C_1P				()
								: base(null, 2)
        {
			Type			=	DeviceType.NVIP_2DN3000C_1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_2DN3000C_1P];

            // Called after Type and Name are set, so the device passed in already carries both.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	1;
		protected override int OutputsMax		=>	1;
	}
}
