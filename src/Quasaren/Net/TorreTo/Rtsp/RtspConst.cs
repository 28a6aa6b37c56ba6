namespace Quasaren.Net.TorreTo.Rtsp;

/// <summary>
/// Wrappered Rtsp Constant
/// </summary>
internal class RtspConst
{
    public const string RTSP_VERSION = "RTSP/1.0";
}
