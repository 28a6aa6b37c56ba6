/*
 * Sets up this TvDevice model. The constructor sets Type, a Name looked up through it and
 * multicast streaming; the camera can speak, and the TvDevice limits apply to inputs and outputs.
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

namespace Quasaren.Devices.TV
{
    [Serializable]
	public class NVIP_2DN3034V_IR_1P_II : TvDevice
	{
		public					NVIP_2DN3034V_IR_1P_II				()
								: base(null, 2)
		{
			Type					= DeviceType.NVIP_2DN3034V_IR_1P_II;
			Name					= DeviceTypeSupported.Dictionary[Type];

			Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
		}
        public override bool IsCameraCanSpeak => true;
    }
}
