/*
 * Parses and rebuilds an RTSP request: the request line, its headers and, for methods other than
 * POST, an SDP body. Parse returns the number of characters it consumed, which RtspMessage adds to
 * its byte offset, or 0 on any failure. Header storage, the line list and Content come from
 * BaseMessage.
 */
using System;
using System.Text;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtsp
{
    public class RtspRequest : BaseMessage
    {
        private MethodTypes methodType;
        private HFRequest requestLine;
        protected HFCSeq cseq;
        SdpMessage sdpMsg;
        /// <summary>
        /// Stamped when the object is constructed, both for a parsed request and for one built to
        /// send.
        /// </summary>
        DateTime timestampCreated = DateTime.Now;

        public RtspRequest()
        {
            try
            {
                base.MessageType = MessageTypes.REQUEST;
                this.Sdp = null; 
            }
            finally { }
        }

        public DateTime TimestampCreated
        {
            get
            {
                return timestampCreated;
            }
        }
        public MethodTypes MethodType
        {
            get
            {
                return methodType;
            }
            set
            {
                methodType = value;
            }
        }
        public HFRequest RequestLine
        {
            get
            {
                return requestLine;
            }
            set
            {
                requestLine = value;
            }
        }
        /// <summary>
        /// A non-null SDP marks the message as having content; assigning null leaves HasContent as
        /// it was.
        /// </summary>
        public SdpMessage Sdp
        {
            get
            {
                return sdpMsg;
            }
            set
            {
                sdpMsg = value;
                if (value != null)
                    base.HasContent = true;
            }
        }
        /// <summary>
        /// Existing CSeq headers are removed first, and the AddBaseHeader override below keeps the
        /// cseq field in step.
        /// </summary>
        public HFCSeq Cseq
        {
            get
            {
                return cseq;
            }
            set
            {
                base.DeleteHeader(HeaderFieldTypes.CSeq);
                this.AddBaseHeader(value);
            }
        }
        /// <summary>
        /// Each line counts as its length plus one. For example, a 30-character request line, a
        /// 10-character header and a blank line give 31 + 11 + 1 = 43. If the request line does not
        /// parse, RequestLine is cleared and 0 is returned.
        /// </summary>
        public override int Parse(ref string stringToparse)
        {
            int i;
            String stringHeader = null;
            BaseHeader header = null;

            if (stringToparse != null)
            {
                stringToparse = ParserHelper.RemoveEmptyChars(stringToparse);
            }
            ParseHeaderStringList(ref stringToparse);
            int lineCount = StringHeaderCount;

            if (lineCount == 0)
            {
                return 0;
            }

            int index = 0;
            String str = GetStringHeaders(0);
            HFRequest lineParser = new HFRequest();
            if (lineParser.Parse(str))
            {
                index += str.Length + 1;
                bool isEmptyLine = false;
                this.RequestLine = lineParser;
                MethodType = GetMethodType(this.RequestLine.MethodName);

                // A blank line ends the header block, and the loop stops at the next non-blank
                // line after it.
                for (i = 1; i < lineCount; i++)
                {
                    stringHeader = GetStringHeaders(i);
                    header = ParseHeader(ref stringHeader);
                    if (header != null)
                    {
                        // A Content-Length header sets contentInMessage.
                        if (header.HeaderType == HeaderFieldTypes.ContentLength)
                            contentInMessage = true;
                        base.AddBaseHeader(header);
                        if (header.HeaderType == HeaderFieldTypes.CSeq)
                        {
                            cseq = header as HFCSeq;
                        }
                    }
                    index += stringHeader.Length + 1;
                    if (String.IsNullOrWhiteSpace(stringHeader))
                    {
                        isEmptyLine = true;
                    }
                    else if(isEmptyLine)
                    {
                        break;
                    }
                }//for
                if(HasContent == false)
                {
                    return index;
                }
                // If the body does not parse as SDP, control falls through to return 0, so the
                // request becomes an Error. POST bodies are not parsed, and only the header
                // characters are counted.
                if (MethodType != MethodTypes.POST)
                {
                    this.Sdp = new SdpMessage();
                    if (Sdp.Parse(this.Content))
                        return index + this.Content.Length;
                }
                else
                    return index;
            }
            this.RequestLine = null;
            return 0;
        }
        /// <summary>
        /// RequestLine must be set. The output is the request line, the headers, the generic
        /// headers and an empty line, then the SDP when there is content.
        /// </summary>
        public override string ToString()
        {
            int i;
            StringBuilder sb = new StringBuilder("");
            StringBuilder stringBuilder = sb.AppendFormat("{0}", RequestLine.ToString());
            int headerCount = HeaderCount;
            i = 0;
            while (i < headerCount)
            {
                stringBuilder = sb.AppendFormat("{0}", GetHeaders(i));
                i++;
            }
            int generageHeaderCount = GenericHeaderCount;
            i = 0;
            while (i < generageHeaderCount)
            {
                stringBuilder = sb.AppendFormat("{0}", GetGenericHeaders(i));
                i++;
            }
            stringBuilder = sb.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
            if (HasContent && this.Sdp != null)
            {
                stringBuilder = sb.AppendFormat("{0}",
                    this.Sdp.ToString());
            }
            return sb.ToString();
        }
        public override void AddBaseHeader(BaseHeader bh)
        {
            if (bh is HFCSeq)
                this.cseq = (HFCSeq)bh;
            base.AddBaseHeader(bh);
        }

        /// <summary>
        /// The enum parse ignores case, so "setup" and "SETUP" both give SETUP. Anything that does
        /// not parse gives Unknown.
        /// </summary>
        public static MethodTypes GetMethodType(String str)
        {
            try
            {
                if (Enum.TryParse<MethodTypes>(str, true, out var result))
                    return result;
            }
            catch
            {
                return MethodTypes.Unknown;
            }
            return MethodTypes.Unknown;
        }
    }
}
