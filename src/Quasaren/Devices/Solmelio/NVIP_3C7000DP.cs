/*
 * Describes one device model as a DynaDevice. It sets the Type, looks up the Name and selects
 * RtpMulticast streaming.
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
	public class NVIP_3C7000DP : DynaDevice
	{
		public NVIP_3C7000DP() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_3C7000DP;
			Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_3C7000DP];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
		}

		/// <summary>
		/// This model has no speak support, and its input and output counts come from the base
		/// class because they are not overridden.
		/// </summary>
		public override bool IsCameraCanSpeak => false;
	}
}
