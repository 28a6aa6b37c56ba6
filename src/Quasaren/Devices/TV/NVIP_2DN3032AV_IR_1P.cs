/*
 * Sets up this TvDevice model. After its type, name and multicast streaming are set, PTZ is
 * switched on for every entry in Cameras; it can speak and allows one input and one output.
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
	public class NVIP_2DN3032AV_IR_1P : TvDevice
	{
        public					NVIP_2DN3032AV_IR_1P			()
								: base(null, 2)
        {
            Type					= DeviceType.NVIP_2DN3032AV_IR_1P;
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);

            // Each entry is cast to ICameraPTZ, so an entry of any other type throws
            // InvalidCastException.
            foreach (ICameraPTZ camera in Cameras)
            {
                camera.EnabledPtz = true;
            }

        }

        public override bool IsCameraCanSpeak => true;

        protected override int InputsMax		=>	1;
		protected override int OutputsMax		=>	1;
	}
}
