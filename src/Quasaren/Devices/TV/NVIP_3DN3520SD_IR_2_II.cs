/*
 * Defines a TvDevice whose constructor sets Type, Name and Stream0 and then sets EnabledPtz on
 * each camera. It reports false for IsCameraCanSpeak, four inputs, one output and true for
 * IsOnBoardPTZ.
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
    public class NVIP_3DN3520SD_IR_2_II : TvDevice
    {
        public NVIP_3DN3520SD_IR_2_II() : base(null, 2)
        {
            Type = DeviceType.NVIP_3DN3520SD_IR_2_II;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
            // Enabling PTZ comes last, after stream mode. The cast requires each camera to
            // implement ICameraPTZ, and no camera is touched when Cameras is empty.
            foreach (ICamera cGeneric in Cameras)
            {
                var c = (ICameraPTZ)cGeneric;
                c.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak => false;
        /// <summary>
        /// Allows four inputs while keeping a single output.
        /// </summary>
        protected override int InputsMax => 4;
        protected override int OutputsMax => 1;
        public override bool IsOnBoardPTZ => true;
    }
}
