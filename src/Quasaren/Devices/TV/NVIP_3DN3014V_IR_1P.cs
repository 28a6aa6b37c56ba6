/*
 * Defines a TvDevice whose constructor assigns Type, looks up Name and applies Stream0. It reports
 * true for IsCameraCanSpeak and sets both input and output limits to zero.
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
    public class NVIP_3DN3014V_IR_1P : TvDevice
    {
        public NVIP_3DN3014V_IR_1P() : base(null,2)
        {
            Type = DeviceType.NVIP_3DN3014V_IR_1P;
            // The key is the enum literal rather than Type, so this line does not depend on the
            // assignment order.
            Name = DeviceTypeSupported.Dictionary[DeviceType.NVIP_3DN3014V_IR_1P];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
        }
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }
}
