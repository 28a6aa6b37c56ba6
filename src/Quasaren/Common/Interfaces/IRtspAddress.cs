/*
 * A web address that adds an RTSP port.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IRtspAddress : IWebAddress
    {
        int PortRTSP { get; set; }

    }
}
