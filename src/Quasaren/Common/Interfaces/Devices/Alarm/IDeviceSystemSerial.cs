namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    /// <summary>
    /// Alarm system device connected over a serial line.
    /// </summary>
    public interface IDeviceSystemSerial
    {
    }
}
