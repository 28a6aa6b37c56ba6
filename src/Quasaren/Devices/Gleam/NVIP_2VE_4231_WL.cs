/*
 * Defines a GleamDevice model whose constructor passes a null owner and 2 to the base. It then
 * sets its Type, looks up Name from that Type and selects camera-based streaming. IsCameraCanSpeak
 * reports false.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_2VE_4231_WL : GleamDevice
    {
        public NVIP_2VE_4231_WL()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_2VE_4231_WL;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }

        public override bool IsCameraCanSpeak
        {
            get { return false; }
        }
    }
}
