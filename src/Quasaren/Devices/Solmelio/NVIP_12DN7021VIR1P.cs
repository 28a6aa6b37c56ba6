/*
 * Declares a fisheye device model that has two channels and one alarm input and one output, and
 * inherits the HTTP lens setup from FisheyeDevice. The second class adds nothing, so only its type
 * name differs.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Static;
using System;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
    public class NVIP_12DN7021VIR1P : FisheyeDevice
    {
        /// <summary>
        /// No owner is passed, and the channel count is fixed at two.
        /// </summary>
        public NVIP_12DN7021VIR1P()
            : base(null, 2)
        {
            // Type must be set before Name, because Name is looked up from it in
            // DeviceTypeSupported.Dictionary.
            Type = DeviceType.NVIP_12DN7021VIR1P;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Reservation);
        }

        public override bool IsCameraCanSpeak
        {
            get
            {
                return true;
            }
        }

        protected override int InputsMax
        {
            get { return 1; }
        }

        protected override int OutputsMax
        {
            get { return 1; }
        }
    }
    /// <summary>
    /// Its constructor is the parent's, so Type, Name and the stream mode are the same as the
    /// parent's.
    /// </summary>
    [Serializable]
    public class NVIP_12DN7021DIR1P : NVIP_12DN7021VIR1P
    {
    }
}
