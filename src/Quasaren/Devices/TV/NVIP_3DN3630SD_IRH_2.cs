/*
 * Defines a TvDevice whose constructor sets Type, Name and Stream0 and then sets EnabledPtz on
 * each camera. It reports true for IsCameraCanSpeak, seven inputs and one output, and leaves
 * IsOnBoardPTZ at the base value.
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
    public class NVIP_3DN3630SD_IRH_2 : TvDevice
    {
        public NVIP_3DN3630SD_IRH_2() : base(null,2)
        {
            Type = DeviceType.NVIP_3DN3630SD_IRH_2;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
            // The cast throws InvalidCastException for any camera that is not an ICameraPTZ. An
            // empty Cameras list leaves PTZ off everywhere.
            foreach (ICamera cGeneric in Cameras)
            {
                var c = (ICameraPTZ)cGeneric;
                c.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak => true;
        /// <summary>
        /// Seven inputs, the largest limit among these device types, with a single output.
        /// </summary>
        protected override int InputsMax => 7;
        protected override int OutputsMax => 1;
    }
}
