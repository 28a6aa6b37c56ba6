/*
 * Parses and rebuilds an RTSP status response with its headers and an optional SDP body. Besides
 * returning the number of consumed characters, Parse sets ParsingState. The state is Ready when
 * the header block ended with a blank line and any announced body is present, and Uncompleted
 * otherwise. RtspMessage uses that state to decide whether to cache the text and wait for more
 * bytes.
 */
using System;
using System.Text;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtsp
{
    public class RtspResponse : BaseMessage
    {
        protected HFResponse responseLine;
        protected HFCSeq cseq;
        protected SdpMessage sdp;
        protected RtspRequest reletedRequest;

        public RtspResponse()
        {
            try
            {
                base.MessageType = MessageTypes.RESPONSE;
                // An empty status line is set up front so the object can be filled in and
                // serialized without parsing.
                ResponseLine = new HFResponse();
            }
            finally { }
        }

        public HFResponse ResponseLine
        {
            get
            {
                return responseLine;
            }
            set
            {
                responseLine = value;
            }
        }
        public SdpMessage Sdp
        {
            get
            {
                return sdp;
            }
            set
            {
                sdp = value;
                if (value != null)
                    HasContent = true;
            }
        }
        public HFCSeq Cseq
        {
            get
            {
                return cseq;
            }
            set
            {
                DeleteHeader(HeaderFieldTypes.CSeq);
                AddBaseHeader(value);
            }
        }
        /// <summary>
        /// Held for callers only; Parse and ToString do not use it.
        /// </summary>
        public RtspRequest RelatedRequest
        {
            get
            {
                return reletedRequest;
            }
            set
            {
                reletedRequest = value;
            }
        }
        /// <summary>
        /// Unlike the request parser, this one strips no empty characters. It returns 0 when there
        /// are no lines or the first line is not a status line; otherwise each line counts as its
        /// length plus one.
        /// </summary>
        public override int Parse(ref String stringToparse)
        {
            int i;
            String str = null;
            BaseHeader header = null;

            ParseHeaderStringList(ref stringToparse);
            int lineCount = StringHeaderCount;
            bool isEmptyLine = false;
            
            if (lineCount == 0)
            {
                return 0;
            }
            int index = 0;
            String stringHeader = GetStringHeaders(0);
            HFResponse lineParser = new HFResponse();
            if(!lineParser.Parse(stringHeader))
            {
                return 0;
            }
            index += stringHeader.Length + 1;

            ResponseLine = lineParser;
            for (i = 1; i < lineCount; i++)
            {
                str = GetStringHeaders(i);
                header = ParseHeader(ref str);
                if (header != null)
                {
                    base.AddBaseHeader(header);
                    if (header.HeaderType == HeaderFieldTypes.CSeq)
                    {
                        cseq = header as HFCSeq;
                    }
                    if (header.HeaderType == HeaderFieldTypes.ContentLength)
                    {
                        // Only a positive Content-Length marks a body, so "Content-Length: 0"
                        // leaves HasContent false.
                        if (((HFContentLength)header).Length > 0)
                        {
                            HasContent = true;
                        }
                    }
                }
                index += str.Length + 1;
                if (String.IsNullOrWhiteSpace(str))
                {
                    isEmptyLine = true;
                } else if (isEmptyLine) {
                    break;
                }
            }
            // Without a blank line the header block may still be arriving, so the response is
            // marked Uncompleted.
            if (isEmptyLine)
                ParsingState = ParserState.Ready;
            else
                ParsingState = ParserState.Uncompleted;

            if (HasContent)
            {
                // A body that is announced but empty has not arrived yet, so the response is
                // Uncompleted even though its headers ended.
                if(!string.IsNullOrEmpty(Content))
                {
                    Sdp = new SdpMessage();
                    // A body that fails SDP parsing is not counted, but ParsingState stays Ready,
                    // so RtspMessage still reports Success when the headers were read.
                    if (Sdp.Parse(this.Content))
                        return index + this.Content.Length;
                    else
                        return index;
                }
                else
                {
                    ParsingState = ParserState.Uncompleted;
                    return index;
                }
            }
            else
            {
                return index;
            }
        }
        /// <summary>
        /// Same layout as a request: status line, headers, generic headers and an empty line, then
        /// the SDP when present.
        /// </summary>
        public override string ToString()
        {
            BaseHeader baseHeader = null;
            StringBuilder sb = new StringBuilder("");
            sb.AppendFormat("{0}", ResponseLine.ToString());
            int headerCount = HeaderCount;
            for (int i = 0; i < headerCount; i++)
            {
                baseHeader = GetHeaders(i);
                sb.AppendFormat("{0}", baseHeader.ToString());
            }
            int generageHeaderCount = GenericHeaderCount;
            for (int i = 0; i < generageHeaderCount; i++)
            {
                sb.AppendFormat("{0}", GetGenericHeaders(i));
            }
            sb.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
            if (HasContent && Sdp != null)
            {
                sb.AppendFormat("{0}", Sdp.ToString());
            }
            return sb.ToString();
        }
        /// <summary>
        /// Keeps cseq pointing at the latest CSeq header added, whether it came from parsing or
        /// from the Cseq setter.
        /// </summary>
        public override void AddBaseHeader(BaseHeader bh)
        {
            if (bh is HFCSeq)
                this.cseq = (HFCSeq)bh;
            base.AddBaseHeader(bh);
        }
    }
}
