/*
 * Plain holder for a device's model, firmware, serial number and hardware identifiers.
 */
namespace Quasaren.Devices.OnvifDevice
{
    public class DeviceInformation
    {
        public string model;
        public string firmwareVerion;
        public string serialnumber;
        public string hardwareId;
    }
}
