/*
 * Defines a TvDevice whose constructor sets Type, Name and Stream0 and then sets EnabledPtz on
 * every camera. It reports true for IsCameraCanSpeak and allows one input and one output.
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
    public class NVIP_4DN3513H_IR_1P : TvDevice
    {
        public NVIP_4DN3513H_IR_1P() : base(null,2)
        {
            Type = DeviceType.NVIP_4DN3513H_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
            // Runs after stream mode is set. With an empty Cameras list the loop does nothing.
            foreach (ICamera cGeneric in Cameras)
            {
                // Throws InvalidCastException if a camera does not implement ICameraPTZ.
                var c = (ICameraPTZ)cGeneric;
                c.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }
    
}
