using System;
using Quasaren.Common.Enums;

namespace Quasaren.Devices.Hunt.HuntIP
{
    // The camera models HuntCreator builds: two-stream devices that differ only in their type.

    [Serializable]
    public class SNvIP_TC2400D : SHuntDevice
    {
        public SNvIP_TC2400D()
        {
            Type = DeviceType.NvIP_TC2400D;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NvIP_TC2400D];
        }
    }

    [Serializable]
    public class SNvIP_TC5400C : SHuntDevice
    {
        public SNvIP_TC5400C()
        {
            Type = DeviceType.NvIP_TC5400C;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NvIP_TC5400C];
        }
    }

    [Serializable]
    public class SNvIP_TDN3400H : SHuntDevice
    {
        public SNvIP_TDN3400H()
        {
            Type = DeviceType.NvIP_TDN3400H;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NvIP_TDN3400H];
        }
    }

    [Serializable]
    public class NvIP_TC5401C_MPX2 : SHuntDevice
    {
        public NvIP_TC5401C_MPX2()
        {
            Type = DeviceType.NvIP_TC5401C_MPX2;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NvIP_TC5401C_MPX2];
        }
    }

    [Serializable]
    public class NvIP_TDN4401V_IR_MPX2 : SHuntDevice
    {
        public NvIP_TDN4401V_IR_MPX2()
        {
            Type = DeviceType.NvIP_TDN4401V_IR_MPX2;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NvIP_TDN4401V_IR_MPX2];
        }
    }

    [Serializable]
    public class NvIP_TDN3401H_IR_MPX2 : SHuntDevice
    {
        public NvIP_TDN3401H_IR_MPX2()
        {
            Type = DeviceType.NvIP_TDN3401H_IR_MPX2;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NvIP_TDN3401H_IR_MPX2];
        }
    }

    [Serializable]
    public class NVIP_TC2401D_MPX1_0 : SHuntDevice
    {
        public NVIP_TC2401D_MPX1_0()
        {
            Type = DeviceType.NVIP_TC2401D_MPX1_0;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NVIP_TC2401D_MPX1_0];
        }
    }

    [Serializable]
    public class NVIP_TDN5410CMPX1_0 : SHuntDevice
    {
        public NVIP_TDN5410CMPX1_0()
        {
            Type = DeviceType.NVIP_TDN5410CMPX1_0;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NVIP_TDN5410CMPX1_0];
        }
    }

    [Serializable]
    public class NVIP_ATM200 : SHuntDevice
    {
        public NVIP_ATM200()
        {
            Type = DeviceType.NVIP_ATM200;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.NVIP_ATM200];
        }
    }
}
