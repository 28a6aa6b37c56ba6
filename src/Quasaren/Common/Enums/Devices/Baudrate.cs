namespace Quasaren.Common.Enums.Devices
{
    /// <summary>
    /// Serial port speeds (bits per second) the SMS modem can be set to; the value is the speed.
    /// </summary>
    public enum Baudrate
    {
        B1200 = 1200,
        B2400 = 2400,
        B4800 = 4800,
        B9600 = 9600,
        B19200 = 19200,
        B38400 = 38400,
        B57600 = 57600,
        B115200 = 115200
    }
}
