/*
 * Defines a TvDevice whose constructor sets Type, reads Name from the supported-types table and
 * applies Stream0. The speak flag and input and output limits are inherited from TvDevice.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Devices;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_4DN3512H_IR_1P : TvDevice
    {
        public NVIP_4DN3512H_IR_1P() : base(null,2)
        {
            Type = DeviceType.NVIP_4DN3512H_IR_1P;
            // The lookup key is Type, which is assigned just above.
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
        }
    }
}
