/*
 * Describes one device model as a DynaDevice. The constructor sets the Type, looks up the Name
 * from that Type and selects RtpMulticast streaming, then turns EnabledPtz on for each camera.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.Solmelio
{
	[Serializable]
	public class NVIP_3DN7030SD2P : DynaDevice
	{
		public NVIP_3DN7030SD2P() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_3DN7030SD2P;
			// The lookup reads base.Type, so it must stay after the Type assignment.
			Name = DeviceTypeSupported.Dictionary[base.Type];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
            // Each camera must implement ICameraPTZ, or the cast throws.
            foreach (ICamera camera in base.Cameras)
			{
				((ICameraPTZ)camera).EnabledPtz = true;
			}
		}

		public override bool IsCameraCanSpeak => true;

		/// <summary>
		/// This model declares four inputs and two outputs.
		/// </summary>
		protected override int InputsMax => 4;

		protected override int OutputsMax => 2;
	}
}
