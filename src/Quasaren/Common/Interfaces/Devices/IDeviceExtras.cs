namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Marks a device whose camera analytics are set up by the program (the analytics recorder
    /// page and the channel's analytics start).
    /// </summary>
    public interface IAnalyticsExtras
    {
    }

    /// <summary>
    /// Marks a device with thermal analytics.
    /// </summary>
    public interface IThermalExtras
    {
    }

    /// <summary>
    /// Marks a device with number-plate recognition.
    /// </summary>
    public interface ILprExtras
    {
    }

    /// <summary>
    /// Marks a device or channel that can produce a VCA report.
    /// </summary>
    public interface IVcaExtras
    {
    }

    /// <summary>
    /// Marks a device with a web (WWW) port of its own.
    /// </summary>
    public interface IDeviceWeb
    {
    }
}
