using System;
using System.Text;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtsp{
    /// <summary>
    /// GenericHeader class wraps anonymous RTSP headers
    /// </summary>
    public class GenericHeader{
        
        private String headerName;
		
        private String headerValue;

        public GenericHeader() {
        }
        
        /// <summary>
        /// Name and value are stored as given. No colon or line ending is added until ToString.
        /// </summary>
        public GenericHeader(String name, String val) {
            this.headerName = name;
            this.headerValue= val;
        }

        /// <summary>
        /// gets/sets the header name
        /// </summary>
        public String HeaderName {
            get {
                return headerName;
            }
            set {
                headerName = value;
            }
        }


        /// <summary>
        /// gets/sets the header value (if any)
        /// </summary>
        public String HeaderValue {
            get {
                return headerValue;
            }
            set {
                headerValue = value;
            }
        }
		
        /// <summary>
        /// Parse a string line into a header class.
        /// </summary>
        /// <param name="stringToParse"></param>
        public virtual bool Parse(String stringToParse) {
            // first get everything into one row
            String s = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            // The name is the text before the first colon, and the value runs up to a carriage
            // return. Neither is trimmed, and this always returns true.
            int pos = 0;
            // get the header type
            HeaderName = ParserHelper.NextStringByToken(s , ref pos, ":");
            // get the header value
            HeaderValue = ParserHelper.NextStringByToken(s , ref pos, ParserHelper.CarriageReturn);
            return true;
        }
		
        /// <summary>
        /// Generate a string from the GH
        /// </summary>
        /// <returns></returns>
        override public String ToString(){
            StringBuilder sb = new StringBuilder("");
            // No space is written after the colon, so any leading space must already be in
            // HeaderValue. A parsed value keeps its own and is written back unchanged.
            sb = sb.AppendFormat("{0}:{1}{2}" , HeaderName, HeaderValue, ParserHelper.CarriageReturnLineFeed);
            return sb.ToString();
        }	
    }
}
