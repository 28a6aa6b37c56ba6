/*
 * Contract for a camera or recorder found on the network: its addressing, name, model and
 * firmware, and its found type from QuasarenDeviceType. Media port, channel count, DHCP and DNS
 * can only be read.
 */
using SearcherDevices.Enums;
using System.Net;

namespace SearcherDevices.Interfaces
{
    public interface IFoundedCameraDevice
    {
        string DeviceName { get; set; }
        string Firmware { get; set; }
        string Gateway { get; set; }
        IPAddress IPAddress { get; set; }
        byte[] Mac { get; set; }
        string Mask { get; set; }
        uint MediaPort { get; }
        string Model { get; set; }
        QuasarenDeviceType QuasarenFoundedDeviceType { get; set; }
        string NumberChannels { get; }
        bool Dhcp { get; }
        public string Dns { get; }
    }
}
