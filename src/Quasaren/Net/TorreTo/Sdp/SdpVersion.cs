namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// v=0, the only SDP version there is.
    /// </summary>
    public class SdpVersion : BaseField
    {
        public SdpVersion() : base('v')
        {
            value = "0";
        }
    }
}
