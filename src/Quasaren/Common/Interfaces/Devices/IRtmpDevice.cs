/*
 * Exposes one settable RtmpPort and, unlike IRtspDevice, extends no other interface.
 */
namespace Quasaren.Common.Interfaces.Devices
{
    public interface IRtmpDevice
    {
        int RtmpPort { get; set; }

    }
}
