/*
 * Defines this TvDevice model. The constructor sets its type, its looked-up name and multicast
 * streaming, and the model reports that the camera can speak and allows one input and one output.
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
	public class NVIP_1DN3040HIR1P : TvDevice
	{
		public					NVIP_1DN3040HIR1P				()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3040HIR1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3040HIR1P];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	1;
		protected override int OutputsMax		=>	1;
	}
}
