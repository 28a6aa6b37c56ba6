/*
 * Describes a device to create: address, type, credentials and two flags. Credentials start as an
 * empty object rather than null.
 */
using System.Security.Cryptography;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;

namespace Quasaren.Devices.CommonBase
{
    public class DeviceInfoForFactory
    {
        public AddressIP Address;
        public DeviceType TypeOfDevice;
        public DeviceAuthorization Authentication = new DeviceAuthorization();
        public bool IsManual;
        public bool IsRunChannels;
    }
}
