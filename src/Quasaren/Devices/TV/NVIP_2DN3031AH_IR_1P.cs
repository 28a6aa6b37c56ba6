/*
 * Sets up this TvDevice model with its type, a Name read through Type and multicast streaming,
 * then enables PTZ on every entry in Cameras. It can speak and has no inputs or outputs.
 */
using System;
using System.Collections.Generic;

using SearcherDevices;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Interfaces.Devices;


namespace Quasaren.Devices.TV
{
    [Serializable]
	public class NVIP_2DN3031AH_IR_1P : TvDevice
	{
        public					NVIP_2DN3031AH_IR_1P			()
								: base(null, 2)
        {
			Type					= DeviceType.NVIP_2DN3031AH_IR_1P;
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);

            // The typed foreach casts each entry to ICameraPTZ, so an entry of any other type
            // throws InvalidCastException.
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
