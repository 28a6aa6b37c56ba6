/*
 * Configures one TV camera model on top of TvDevice: the constructor records its Type, takes its
 * Name from DeviceTypeSupported.Dictionary and selects multicast streaming.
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
	public class NVIP_1DN3000H_IR_1P : TvDevice
	{
		public					NVIP_1DN3000H_IR_1P				()
								: base(null, 2)
		{
			Type			=	DeviceType.NVIP_1DN3000H_IR_1P;
			Name			=	DeviceTypeSupported.Dictionary[DeviceType.NVIP_1DN3000H_IR_1P];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}

        /// <summary>
        /// Reports that this model cannot speak; the input and output limits below are both zero.
        /// </summary>
        public override bool IsCameraCanSpeak => false;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
