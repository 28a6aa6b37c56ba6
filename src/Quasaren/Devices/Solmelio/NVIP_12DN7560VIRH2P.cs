/*
 * Describes one device model as a DynaDevice. The constructor sets the model's Type, looks up its
 * Name from that Type and selects RtpMulticast streaming. It then sets EnabledPtz on every camera.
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
	public class NVIP_12DN7560VIRH2P : DynaDevice
	{
		public NVIP_12DN7560VIRH2P() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_12DN7560VIRH2P;
			// The lookup reads base.Type, so it must run after the assignment above.
			Name = DeviceTypeSupported.Dictionary[base.Type];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
			// The base constructor has already filled Cameras. Each camera must implement
			// ICameraPTZ, or the cast throws InvalidCastException.
			foreach (ICamera camera in base.Cameras)
			{
				((ICameraPTZ)camera).EnabledPtz = true;
			}
		}

		public override bool IsCameraCanSpeak => true;

		protected override int InputsMax => 1;

		protected override int OutputsMax => 1;
	}
}
