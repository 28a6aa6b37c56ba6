/*
 * Defines a TvDevice whose constructor sets its Type, looks up its Name in the supported-types
 * table by that Type and selects Stream0. The device reports false for IsCameraCanSpeak.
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
    public class NVIP_2DN3036V_IR_1P : TvDevice
    {
        public NVIP_2DN3036V_IR_1P() : base(null, 2)
        {
            Type = DeviceType.NVIP_2DN3036V_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
        }
        /// <summary>
        /// Input and output limits are not overridden here, so the TvDevice values apply.
        /// </summary>
        public override bool IsCameraCanSpeak => false;
    }
}
