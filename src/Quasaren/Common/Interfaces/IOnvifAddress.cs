/*
 * Combines RTSP, web and event ports with an ONVIF service port.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IOnvifAddress : IRtspAddress, IWebAddress, IEventsPort
    {
        int PortOnvifService { get; set; }

    }
}
