/*
 * Defines a Welrinix-series device model that passes null and 2 to the base constructor, sets its
 * device type, takes its display name from the supported-types dictionary and selects RTSP
 * streaming.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.WELRINIX;
using Quasaren.Vss.Devices;
using System;

namespace Quasaren.Devices.WELRINIX.Models_8000
{
    [Serializable]
    public class NVIP_5000 : WelrinixSeriesDevice
    {
        public NVIP_5000()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5000;
            Name = Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.StreamModeRtsp);
        }
    }
}
