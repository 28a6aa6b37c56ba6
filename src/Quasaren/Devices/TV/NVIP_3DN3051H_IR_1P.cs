/*
 * Defines a TvDevice whose constructor assigns Type, reads Name by that Type and selects Stream0.
 * It reports false for IsCameraCanSpeak and has zero input and output limits.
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
    public class NVIP_3DN3051H_IR_1P : TvDevice
    {
        public NVIP_3DN3051H_IR_1P() : base(null,2)
        {
            Type = DeviceType.NVIP_3DN3051H_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
        }
        public override bool IsCameraCanSpeak => false;

        /// <summary>
        /// Zero inputs here, and zero outputs below, replace the TvDevice limits for this type.
        /// </summary>
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }
}
