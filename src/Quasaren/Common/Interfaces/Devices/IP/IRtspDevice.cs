/*
 * Adds a settable RtspPort to the IDeviceIP contract.
 */
namespace Quasaren.Common.Interfaces.Devices.IP
{
    public interface IRtspDevice : IDeviceIP
    {
        int RtspPort { get; set; }

    }

}
