/*
 * Builds a device object for a DeviceType. CreateDevice picks the concrete class in a switch,
 * creates it and assigns it the address returned by Clone, with port 0 replaced by 80. Any type
 * without a case yields null, so callers must check the result, and Dispose does nothing.
 */
using System;

using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Devices.Hunt.HuntIP
{
  public class HuntCreator : IDisposable
  {
    /// <summary>
    /// Each of the ten cases repeats the same two steps with a different class, so adding a type
    /// means adding one more case of that shape.
    /// </summary>
    public static IDeviceIP CreateDevice(AddressIP address, DeviceType dt)
    {
      DeviceIP device = null;
      AddressIP addr = address.Clone();
      // Port 0 is read as unset: an address with port 0 ends up on 80, while 8080 is kept as it
      // is.
      if (addr.Port == 0)
        addr.Port = 80;

      switch (dt)
      {
        case DeviceType.NvIP_TC2400D:
          device = new SNvIP_TC2400D();
          device.Address = addr;
          break;

        case DeviceType.NvIP_TC5400C:
          device = new SNvIP_TC5400C();
          device.Address = addr;
          break;

        case DeviceType.NvIP_TDN3400H:
          device = new SNvIP_TDN3400H();
          device.Address = addr;
          break;
        case DeviceType.NvIP_TC5401C_MPX2:
          device = new NvIP_TC5401C_MPX2();
          device.Address = addr;
          break;
        case DeviceType.NvIP_TDN4401V_IR_MPX2:
          device = new NvIP_TDN4401V_IR_MPX2();
          device.Address = addr;
          break;
        case DeviceType.NvIP_Hunt:
          device = new SHuntDevice();
          device.Address = addr;
          break;
        case DeviceType.NvIP_TDN3401H_IR_MPX2:
          device = new NvIP_TDN3401H_IR_MPX2();
          device.Address = addr;
          break;
        case DeviceType.NVIP_TC2401D_MPX1_0:
          device = new NVIP_TC2401D_MPX1_0();
          device.Address = addr;
          break;
        case DeviceType.NVIP_TDN5410CMPX1_0:
          device = new NVIP_TDN5410CMPX1_0();
          device.Address = addr;
          break;
        case DeviceType.NVIP_ATM200:
          device = new NVIP_ATM200();
          device.Address = addr;
          break;
      }
      // Still null when dt matched no case.
      return device;
    }

    public void Dispose() { }
  }
}
