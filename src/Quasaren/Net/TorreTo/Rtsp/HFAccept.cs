/*
 * Holds the Accept header value, which starts as application/sdp until Parse or the setter
 * replaces it.
 */
namespace Quasaren.Net.TorreTo.Rtsp{
    /// <summary>
    /// HFAccept is the RTSP accept header
    /// </summary>
    public class HFAccept : BaseHeader {
        
        private string content;

        public HFAccept() {
            this.HeaderType = HeaderFieldTypes.Accept;
            this.Content = "application/sdp";
        }

        public string Content {
            get {
                return content;
            }
            set {
                content = value;
            }
        }

        /// <summary>
        /// Takes the token before the first carriage return as the value, replacing the default,
        /// and reports success for any line.
        /// </summary>
        public override bool Parse(string line){
            int pos = 0;
            Content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }
        
        public override string ToString()
        {
            return string.Format("Accept: {0}{1}", Content, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
