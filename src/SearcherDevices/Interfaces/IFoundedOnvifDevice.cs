/*
 * Settable name and firmware strings for a device found through ONVIF.
 */
namespace SearcherDevices.Interfaces
{
    public interface IFoundedOnvifDevice
    {
        string DeviceName { get; set; }
        string Firmware { get; set; }
    }
}
