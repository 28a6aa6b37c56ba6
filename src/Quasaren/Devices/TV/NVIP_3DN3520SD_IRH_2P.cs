/*
 * Defines a TvDevice whose constructor sets Type, Name and Stream0 and then sets EnabledPtz on
 * each camera. It reports false for IsCameraCanSpeak, zero inputs and outputs, and true for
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
    public class NVIP_3DN3520SD_IRH_2P : TvDevice
    {
        public NVIP_3DN3520SD_IRH_2P() : base(null,2)
        {
            Type = DeviceType.NVIP_3DN3520SD_IRH_2P;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
            
            // Every element of Cameras must implement ICameraPTZ, or the cast below throws
            // InvalidCastException. An empty list enables nothing.
            foreach (ICamera cGeneric in Cameras)
            {
                var c = (ICameraPTZ)cGeneric;
                c.EnabledPtz = true;
            }
        }
        
        public override bool IsCameraCanSpeak => false;
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
        /// <summary>
        /// Overrides the base IsOnBoardPTZ value with true, alongside the per-camera EnabledPtz set
        /// in the constructor.
        /// </summary>
        public override bool IsOnBoardPTZ => true;
    }
}
