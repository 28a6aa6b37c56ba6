/*
 * Describes one device model as a DynaDevice. It sets the Type, looks up the Name for that Type
 * and selects RtpMulticast streaming.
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
	public class NVIP_2DN5001C : DynaDevice
	{
		public NVIP_2DN5001C() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_2DN5001C;
			Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_2DN5001C];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
		}

		/// <summary>
		/// This model supports speaking and declares one input and one output.
		/// </summary>
		public override bool IsCameraCanSpeak => true;

		protected override int InputsMax => 1;

		protected override int OutputsMax => 1;
	}
}
