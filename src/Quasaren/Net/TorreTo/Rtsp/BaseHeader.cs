using System;

namespace Quasaren.Net.TorreTo.Rtsp
{
    /// <summary>
    /// One RTSP/HTTP header line "Name: value". The HF* classes derive from it and read their
    /// own fields in Parse, which takes the text after "Name:"; a plain BaseHeader keeps that text
    /// as its value, as for the fixed lines of the HTTP tunnel response.
    /// </summary>
    public class BaseHeader
    {
        private HeaderFieldTypes headerType = HeaderFieldTypes.Unknown;
        private string headerName;
        private string headerValue;

        public BaseHeader()
        {
        }

        public BaseHeader(HeaderFieldTypes type, string value)
        {
            headerType = type;
            headerName = GetHeaderName(type);
            headerValue = value;
        }

        public BaseHeader(string name, string value)
        {
            headerName = name;
            headerValue = value;
        }

        public HeaderFieldTypes HeaderType
        {
            get { return headerType; }
            set { headerType = value; }
        }

        public string HeaderName
        {
            get { return headerName ?? GetHeaderName(headerType); }
            set { headerName = value; }
        }

        public string HeaderValue
        {
            get { return headerValue; }
            set { headerValue = value; }
        }

        public virtual bool Parse(string line)
        {
            headerValue = ParserHelper.StripStringFromTerminationCharacters(line);
            return true;
        }

        public override string ToString()
        {
            return String.Format("{0}: {1}{2}", HeaderName, headerValue, ParserHelper.CarriageReturnLineFeed);
        }

        /// <summary>
        /// The name a header kind has on the wire.
        /// </summary>
        public static string GetHeaderName(HeaderFieldTypes type)
        {
            switch (type)
            {
                case HeaderFieldTypes.CacheControl: return "Cache-Control";
                case HeaderFieldTypes.ContentBase: return "Content-Base";
                case HeaderFieldTypes.ContentEncoding: return "Content-Encoding";
                case HeaderFieldTypes.ContentLanguage: return "Content-Language";
                case HeaderFieldTypes.ContentLength: return "Content-Length";
                case HeaderFieldTypes.ContentType: return "Content-Type";
                case HeaderFieldTypes.LastModified: return "Last-Modified";
                case HeaderFieldTypes.UserAgent: return "User-Agent";
                case HeaderFieldTypes.WWWAuthenticate: return "WWW-Authenticate";
            }
            return type.ToString();
        }
    }
}
