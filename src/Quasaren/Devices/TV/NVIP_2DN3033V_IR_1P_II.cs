/*
 * Configures this TvDevice model. Type is assigned, Name is fetched through it and multicast is
 * set; the camera is reported as not speaking, and the input and output limits come from TvDevice.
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
    public class NVIP_2DN3033V_IR_1P_II : TvDevice
    {
        public NVIP_2DN3033V_IR_1P_II()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_2DN3033V_IR_1P_II;
            // Needs Type to be set first.
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultiCast);
        }

        public override bool IsCameraCanSpeak => false;
    }
}
