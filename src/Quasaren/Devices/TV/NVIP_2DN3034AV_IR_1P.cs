/*
 * Builds this TvDevice model. Its type, a Name read through Type and multicast streaming are set,
 * then PTZ is enabled on every entry in Cameras; it can speak but has no inputs or outputs.
 */
using System;
using System.Collections.Generic;

using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.TV
{
    [Serializable]
	public class NVIP_2DN3034AV_IR_1P : TvDevice
	{
        public					NVIP_2DN3034AV_IR_1P			()
								: base(null, 2)
        {
            Type					= DeviceType.NVIP_2DN3034AV_IR_1P;
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);

			// The typed foreach throws InvalidCastException for any entry that is not an
			// ICameraPTZ.
			foreach (ICameraPTZ camera in Cameras)
			{
				camera.EnabledPtz = true;
			}

        }

        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	0;
		protected override int OutputsMax		=>	0;
	}
}
