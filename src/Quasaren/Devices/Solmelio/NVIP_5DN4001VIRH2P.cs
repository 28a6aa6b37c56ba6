/*
 * Sets up one camera model on DynaDevice: the constructor fixes its type, looks its name up in
 * DeviceTypeSupported, picks multicast streaming and enables PTZ on each camera, while the
 * overrides report one input, one output and IsCameraCanSpeak false.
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
    public class NVIP_5DN4001VIRH2P : DynaDevice
    {
        #region Properties and Fields
        public override bool IsCameraCanSpeak { get { return false; } }
        #endregion

        #region MainLogics
        public NVIP_5DN4001VIRH2P()
                : base(null, 2)
        {
            Type = DeviceType.NVIP_5DN4001VIRH2P;
            Name = Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NVIP_5DN4001VIRH2P];
            this.ConfigureStreamMode(DeviceStreamMode.Multicast);
            // This runs once the base constructor has built Cameras, and a camera lacking
            // ICameraPTZ makes the cast throw InvalidCastException.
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
