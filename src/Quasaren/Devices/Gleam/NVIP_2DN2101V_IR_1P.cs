/*
 * A two-channel GleamDevice set to multiple streams whose cameras do not speak; other behaviour
 * comes from GleamDevice.
 */
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_2DN2101V_IR_1P : GleamDevice
    {
        public NVIP_2DN2101V_IR_1P()
            : base(null, 2)
        {
            // Assigned first, because the Name lookup on the next line depends on it.
            Type = DeviceType.NVIP_2DN2101V_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);
        }


        public override bool IsCameraCanSpeak => false;

    }
}
