/*
 * Defines a TvDevice whose constructor sets its Type, reads its Name from the supported-types
 * table and applies Stream0. It reports true for IsCameraCanSpeak and allows one input and one
 * output.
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
    public class NVIP_2DN3040V_IR_1P : TvDevice
    {
        public NVIP_2DN3040V_IR_1P() : base(null,2)
        {
            Type = DeviceType.NVIP_2DN3040V_IR_1P;
            // The key is written as the enum literal, not read from Type, so this lookup does not
            // depend on the previous line.
            Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_2DN3040V_IR_1P];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
        }
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }
}
