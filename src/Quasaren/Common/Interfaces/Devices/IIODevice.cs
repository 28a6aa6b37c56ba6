namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Marks an input/output device (a LAN controller): its logs belong to the device as a whole,
    /// not to channels, so the log filter lists it as one row.
    /// </summary>
    public interface IIODevice
    {
    }
}
