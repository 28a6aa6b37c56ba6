namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// s=&lt;session name&gt;. RFC 4566 wants a non-empty name, so an empty one is written as "-".
    /// </summary>
    public class SdpSession : BaseField
    {
        public SdpSession() : base('s')
        {
        }

        public string Name
        {
            get { return Value; }
            set { Value = value; }
        }

        public override string ToString()
        {
            return type + "=" + (Name.Length > 0 ? Name : "-") + CRLF;
        }
    }
}
