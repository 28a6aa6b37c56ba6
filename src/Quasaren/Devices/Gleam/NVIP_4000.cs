/*
 * Defines a model derived from GleamSeriesDevice rather than GleamDevice, configured entirely in
 * its constructor. The constructor hands null and 2 to the base, then sets Type, a Name looked up
 * by that Type, and camera-based streaming.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_4000 : GleamSeriesDevice
    {
        public NVIP_4000()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_4000;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }
    }
}
