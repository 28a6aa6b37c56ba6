/*
 * Describes one device model as a DynaDevice. The constructor sets the Type, looks up the Name and
 * selects RtpMulticast streaming, then turns EnabledPtz on for each camera.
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
	public class NVIP_3DN7500VIRH2P : DynaDevice
	{
		public NVIP_3DN7500VIRH2P() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_3DN7500VIRH2P;
			Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_3DN7500VIRH2P];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
            // The loop runs over the cameras the base constructor created. Any camera that does
            // not implement ICameraPTZ makes the cast throw InvalidCastException.
            foreach (ICamera camera in base.Cameras)
			{
				((ICameraPTZ)camera).EnabledPtz = true;
			}
		}

		/// <summary>
		/// Speaking is supported, and the model has one input and one output.
		/// </summary>
		public override bool IsCameraCanSpeak => true;

		protected override int InputsMax => 1;

		protected override int OutputsMax => 1;
	}
}
