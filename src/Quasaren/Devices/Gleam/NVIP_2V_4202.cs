/*
 * Defines a GleamDevice model that implements IAnalyticsExtras without overriding
 * AvailableAnalyticsType. Its constructor passes null and 2 to the base, sets Type and Name, and
 * selects camera-based streaming. IsCameraCanSpeak is fixed at false.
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
    public class NVIP_2V_4202 : GleamDevice, IAnalyticsExtras
    {
        public NVIP_2V_4202()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_2V_4202;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }

        public override bool IsCameraCanSpeak
        {
            get { return false; }
        }
    }
}
