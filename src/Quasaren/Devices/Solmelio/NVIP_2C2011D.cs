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
	public class NVIP_2C2011D : DynaDevice
	{
		public NVIP_2C2011D() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_2C2011D;
			Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_2C2011D];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
		}

		/// <summary>
		/// This model has no speak support, and it leaves InputsMax and OutputsMax to the base
		/// class because it does not override them.
		/// </summary>
		public override bool IsCameraCanSpeak => false;
	}
}
