namespace Quasaren.Net.Onvif
{
    /// <summary>
    /// ONVIF device roles; OnvifClient builds the service clients of the role it is given
    /// (transmitter, storage, display, analytics, or every service with Any).
    /// </summary>
    public enum OnvifDeviceType
    {
        NVT,
        NVS,
        NVD,
        NVA,
        Any
    }

    /// <summary>
    /// The ONVIF services OnvifClient keeps a client for.
    /// </summary>
    public enum OnvifServiceType
    {
        Device,
        Events,
        Media,
        PTZ,
        Imaging,
        DeviceIO,
        Analytics,
        AnalyticsDevice,
        RecordingControl,
        RecordingSearch,
        ReplayControl,
        Receiver,
        Display
    }
}
