/*
 * Sets up one camera model on DynaDevice: the constructor fixes its type, looks its name up in
 * DeviceTypeSupported, picks multicast streaming and enables PTZ on each camera, while the
 * overrides report one input, one output and IsCameraCanSpeak true.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Static;
using System;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
    public class NVIP_5DN7560HIRH2P : DynaDevice
    {
        #region Properties and Fields
        public override bool IsCameraCanSpeak { get { return true; } }
        #endregion

        #region MainLogics
        public NVIP_5DN7560HIRH2P()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5DN7560HIRH2P;
            Name = Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NVIP_5DN7560HIRH2P];
            this.ConfigureStreamMode(DeviceStreamMode.Multicast);
            // Cameras is filled by the base constructor first, and a camera without ICameraPTZ
            // makes this cast throw InvalidCastException.
            foreach (var camera in base.Cameras)
                ((ICameraPTZ)camera).EnabledPtz = true;
        }
        #endregion

        #region Overriden Properties
        protected override int InputsMax { get { return 1; } }
        protected override int OutputsMax { get { return 1; } }
        #endregion
    }
}
