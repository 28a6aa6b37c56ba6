/*
 * Device type for one IPN camera model: the constructor sets its DeviceType, looks up its display
 * name in the supported-device dictionary under that type, and switches the device to XStream
 * stream mode.
 */
using System;

using Quasaren.Common.Base;
using Quasaren.Common.Net;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base.DataStream;

namespace Quasaren.Devices.Welnolio.IPN
{
    [Serializable]
    public class IPN3402HD_6311IR : IPNDevice
    {
        #region Constructors

        public IPN3402HD_6311IR() : base()
        {
            Type = DeviceType.IPN_3402_HD_6311_IR;
            Name = Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Quasaren.Devices.Device.ConfigureStreamMode(this, Common.Enums.Devices.DeviceStreamMode.XStream);
        }

        #endregion

    }
}
