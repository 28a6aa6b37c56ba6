/*
 * Describes one device model derived from FisheyeDevice rather than DynaDevice. It sets the Type,
 * looks up the Name and selects RtpMulticast streaming.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices.Solmelio
{
	[Serializable]
	public class NVIP_5DN2021DIR2P : FisheyeDevice
	{
		public NVIP_5DN2021DIR2P() : 
			base(null, 2)
		{
			base.Type = DeviceType.NVIP_5DN2021DIR;
			Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_5DN2021DIR];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
		}

		/// <summary>
		/// This model supports speaking, with a maximum of one input and one output.
		/// </summary>
		public override bool IsCameraCanSpeak => true;

		protected override int InputsMax => 1;

		protected override int OutputsMax => 1;
	}
}
