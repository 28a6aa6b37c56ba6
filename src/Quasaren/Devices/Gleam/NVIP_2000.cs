/*
 * A concrete GleamSeriesDevice, so its analytics list comes from the ModelName matching and it
 * gets the fisheye setup on connect.
 */
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_2000 : GleamSeriesDevice
    {
        /// <summary>
        /// Builds with no owner and two channels; Type is set before Name because Name is looked up
        /// by Type.
        /// </summary>
        public NVIP_2000()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_2000; // 2000 base
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);
        }
    }
}
