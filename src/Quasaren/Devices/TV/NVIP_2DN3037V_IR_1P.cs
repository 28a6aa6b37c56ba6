/*
 * Defines a TvDevice whose constructor sets its Type, takes its Name from the supported-types
 * table and selects Stream0. It reports true for IsCameraCanSpeak and allows zero inputs and zero
 * outputs.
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
    public class NVIP_2DN3037V_IR_1P : TvDevice
    {
        public NVIP_2DN3037V_IR_1P() : base(null,2)
        {
            Type = DeviceType.NVIP_2DN3037V_IR_1P;
            // The lookup is keyed by Type, so this line must stay after the Type assignment.
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
        }
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }
}
