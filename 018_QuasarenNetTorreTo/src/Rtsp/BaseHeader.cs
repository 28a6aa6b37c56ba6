using System;

namespace Quasaren.Net.TorreTo.Rtsp
{
    /// <summary>
    /// Base of every typed RTSP header line (HF* classes). Parse takes the text after
    /// "Name:"; ToString writes the whole line with its CRLF.
    /// </summary>
    public abstract class BaseHeader
    {
        private HeaderFieldTypes headerType = HeaderFieldTypes.Unknown;

        public HeaderFieldTypes HeaderType
        {
            get { return headerType; }
            set { headerType = value; }
        }

        public abstract bool Parse(string line);
    }
}
