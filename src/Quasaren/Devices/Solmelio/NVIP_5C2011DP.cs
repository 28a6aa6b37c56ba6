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
	public class NVIP_5C2011DP : DynaDevice
	{
		public NVIP_5C2011DP() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_5C2011DP;
			Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_5C2011DP];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
		}

		public override bool IsCameraCanSpeak => true;

		/// <summary>
		/// Zero here, unlike the one-input models, means this model declares no inputs and no
		/// outputs while still reporting speak support.
		/// </summary>
		protected override int InputsMax => 0;

		protected override int OutputsMax => 0;
	}
}
