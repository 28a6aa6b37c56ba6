/*
 * Concrete camera model built on GenDevice with two channels, one digital input, one output and
 * dynamic stream mode. Type and Name are set again with the values the base already used.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Devices.gen;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace Quasaren.Devices.gen
{
    [Serializable]
    public class NVIP_3DN3010HIRH1P : GenDevice
    {
        public NVIP_3DN3010HIRH1P() : base(null, 2, DeviceType.NVIP_3DN3010HIRH1P)
        {
            Type = DeviceType.NVIP_3DN3010HIRH1P;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NVIP_3DN3010HIRH1P];
            CreateDIO(1, 1);
            this.ConfigureStreamMode(DeviceStreamMode.Dynamic);
        }
    }
}
