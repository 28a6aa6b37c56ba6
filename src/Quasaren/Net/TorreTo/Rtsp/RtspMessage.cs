/*
 * Turns raw bytes or text from an RTSP connection into one typed message: a request, an RTSP or
 * HTTP response, or an interleaved binary frame. The first Parse call on an instance reads the
 * first byte or the first token, picks the kind of message and creates the matching message
 * object. Later calls reuse that choice and feed more bytes into the same object. Response text
 * that arrives split across calls is cached and joined with the next chunk, so one instance must
 * see the chunks of one message in order. Subclasses can change the created types through the
 * virtual type members.
 */
using System;
using System.Text;
using Seldelor.Utilities.Threading;
using Quasaren.Net.TorreTo.Sdp;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtsp
{
    public class RtspMessage : IBinaryReader
    {
        /// <summary>
        /// ASCII gives one char per byte, so the character counts the text parsers return can also
        /// serve as byte offsets into the receive buffer.
        /// </summary>
        private static ASCIIEncoding asciiEnc = new ASCIIEncoding();
        /// <summary>
        /// Holds whichever message was parsed or assigned. Request, Response and Interleaved below
        /// are typed views of this one field, so at most one of them is non-null, and setting any
        /// of them replaces the others.
        /// </summary>
        private BaseMessage message;
        /// <summary>
        /// Last text handed to the request or response parser, including any cached prefix.
        /// </summary>
        private String source;
        private MessageTypes messageType = MessageTypes.Unknown;
        private bool isComplete = false;

        /// <summary>
        /// Text of a response whose header block was not yet complete. It is put in front of the
        /// next chunk, and it is cleared once the response is Ready or a request is parsed.
        /// </summary>
        private String cacheUncompleted = "";

        public RtspMessage() { }
        /// <summary>
        /// Type created when the first token equals Constants.RTSPVersion; override it to get a
        /// derived response class.
        /// </summary>
        protected virtual Type ResponseType
        {
            get
            {
                return typeof(RtspResponse);
            }
        }
        protected virtual Type RequestType
        {
            get
            {
                return typeof(RtspRequest);
            }
        }
        public bool IsComplete
        {
            get
            {
                return isComplete;
            }
            protected set
            {
                isComplete = value;
            }
        }

        public MessageTypes MessageType
        {
            get
            {
                return messageType;
            }
            set
            {
                messageType = value;
            }
        }
        
        public RtspRequest Request
        {
            get
            {
                return message as RtspRequest;
            }
            set
            {
                message = value;
            }
        }
        public RtspResponse Response
        {
            get
            {
                return message as RtspResponse;
            }
            set
            {
                message = value;
            }
        }
        public RtspInterleaved Interleaved
        {
            get
            {
                return message as RtspInterleaved;
            }
            set
            {
                message = value;
            }
        }
        public CmdHttp HttpMessage
        {
            get
            {
                return message as CmdHttp;
            }
        }
        public bool IsHttpMessage
        {
            get
            {
                if (message is CmdHttp)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Copies the message by serializing it with ToString and parsing that text into a new
        /// RtspMessage. Returns null when the text does not parse to Success.
        /// </summary>
        public virtual RtspMessage Clone()
        {
            var message = new RtspMessage();
            if (message.Parse(this.ToString()))
                return message;
            else
                return null;
        }
        /// <summary>
        /// Maps a method name to the command class to create. The lookup is case-insensitive
        /// through RtspRequest.GetMethodType, so "play" gives CmdPlay. Any method not listed,
        /// Unknown included, gives null, which Parse turns into Error.
        /// </summary>
        protected virtual Type GetMethodType(String name)
        {
            MethodTypes type = RtspRequest.GetMethodType(name);
            switch (type)
            {
                case MethodTypes.OPTIONS:
                    return typeof(CmdOptions);
                case MethodTypes.PLAY:
                    return typeof(CmdPlay);
                case MethodTypes.PAUSE:
                    return typeof(CmdPause);
                case MethodTypes.RECORD:
                    return typeof(CmdRecord);
                case MethodTypes.DESCRIBE:
                    return typeof(CmdDescribe);
                case MethodTypes.ANNOUNCE:
                    return typeof(CmdAnnounce);
                case MethodTypes.TEARDOWN:
                    return typeof(CmdTeardown);
                case MethodTypes.SETUP:
                    return typeof(CmdSetup);
                case MethodTypes.PING:
                    return typeof(CmdPing);
                case MethodTypes.GET_PARAMETER:
                    return typeof(CmdGetParameter);
                case MethodTypes.SET_PARAMETER:
                    return typeof(CmdSetParameter);
                case MethodTypes.GET:
                    return typeof(CmdHttpGet);
                case MethodTypes.POST:
                    return typeof(CmdHttpPost);
                    
            }
            return null;
        }
        /// <summary>
        /// Entry point for a whole message held in a string. It strips empty characters, encodes as
        /// ASCII and parses the full buffer with base64 off. MoreDataRequired counts as failure, so
        /// a partial message returns false. Null or empty input returns false without touching the
        /// instance.
        /// </summary>
        public bool Parse(String stringToParse)
        {
            if (!String.IsNullOrEmpty(stringToParse))
            {
                stringToParse = ParserHelper.RemoveEmptyChars(stringToParse);
                var data = asciiEnc.GetBytes(stringToParse);
                int index = 0;
                if (Parse(data, ref index, data.Length, false) == ReadResult.Success)
                    return true;
                else
                    return false;
            }
            else
                return false;

        }
        /// <summary>
        /// The first non-null typed view wins. An interleaved frame is shown only as a length
        /// summary, and an empty instance gives "".
        /// </summary>
        public override string ToString()
        {
            if (Request != null)
                return Request.ToString();
            else if (Response != null)
                return Response.ToString();
            else if (Interleaved != null)
                return "Interleaved length=" + Interleaved.Data.Length;
            else
                return "";
        }
        /// <summary>
        /// Used as the predicate for Array.FindIndex when a response is followed by an interleaved
        /// frame in the same buffer.
        /// </summary>
        public static bool IsStartInterleaved(byte b)
        {
            if (b == Constants.dollar)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Byte-level entry point with base64 decoding off.
        /// </summary>
        public ReadResult Parse(byte[] array, ref int offset, int length)
        {
            return Parse(array, ref offset, length, false);
        }
        /// <summary>
        /// length is an end position in array, not a count: the readable range runs from offset up
        /// to length, and offset is moved past what was consumed. Returns Success when a whole
        /// message was read. Returns MoreDataRequired when a response needs more bytes, and the
        /// following bytes must then go to this same instance. Returns Error otherwise.
        /// </summary>
        public ReadResult Parse(byte[] array, ref int offset, int length, bool base64)
        {
            ReadResult result = ReadResult.MoreDataRequired;
            bool bDecodedBase64 = false;
            string str = null;
            int ret = 0;

            // Detection runs only on the first call; after MoreDataRequired the type and the
            // message object are already set.
            if (MessageType == MessageTypes.Unknown)
            {
                Type type = null;
                {
                    int index = 0;

                    // A leading '$' byte marks an interleaved frame, and no text is read for it.
                    if (array[offset] == Constants.dollar)
                    {
                        type = typeof(RtspInterleaved);
                        MessageType = MessageTypes.INTERLEAVED;
                    }
                    else
                    {
                        // The start line is recognised from a fixed 32-byte peek, so fewer than 32
                        // bytes from offset to the end of the array fails at once.
                        if ((array.Length - offset) < 32)
                            return ReadResult.Error;
                        // In base64 mode the whole range is decoded here, and the request branch
                        // later parses this decoded text.
                        if (base64)
                        {
                            str = asciiEnc.GetString(array, offset, length - offset);
                            str = ParserHelper.DecodeFrom64(str);
                        }
                        else
                            str = asciiEnc.GetString(array, offset, 32);
                        if (str.Length == 0)
                            return ReadResult.Error;

                        var stripped = ParserHelper.StripStringFromTerminationCharacters(str).Trim();
                        index = 0;
                        // Only the first space-separated token decides the kind of message.
                        var s = ParserHelper.NextStringByToken(stripped, ref index, " ");
                        if (s == Constants.RTSPVersion)
                        {
                            MessageType = MessageTypes.RESPONSE;
                            type = ResponseType;
                        }
                        else if (s != null && s.Contains("HTTP"))
                        {
                            MessageType = MessageTypes.RESPONSE;
                            type = typeof(HttpResponse);
                        }
                        else
                        {
                            // Tokens longer than 20 characters are rejected without a lookup.
                            if (s == null || s.Length > 20)
                                type = null;
                            else
                                type = GetMethodType(s);
                            if (type != null)
                            {
                                MessageType = MessageTypes.REQUEST;
                            }
                        }
                    }

                    if (type == null)
                    {
                        result = ReadResult.Error;
                    }
                    else
                    {
                        // Each chosen type needs a public parameterless constructor for
                        // Activator.CreateInstance.
                        message = (BaseMessage)Activator.CreateInstance(type);
                    }
                }
            }
            if (result != ReadResult.Error)
            {
                switch (MessageType)
                {
                    case MessageTypes.INTERLEAVED:
                        {
                            // The interleaved message moves offset itself.
                            result = Interleaved.Parse(array, ref offset, length);
                            break;
                        }
                    case MessageTypes.REQUEST:
                        {
                            // In plain mode the request text is any cached text followed by the
                            // bytes from offset to length.
                            if(!base64)
                                str = cacheUncompleted + asciiEnc.GetString(array, offset, length - offset);
                            source = str;
                            ret = Request.Parse(ref str);
                            cacheUncompleted = "";
                            // Request.Parse returns the number of characters it consumed. A
                            // request never waits for more data here: it ends as Success or Error.
                            if (ret < 1)
                            {
                                // Decoded base64 text does not line up with its encoded bytes, so
                                // in base64 mode the whole range counts as consumed instead of
                                // mapping characters back to bytes.
                                offset = base64 ? length : offset + str.Length;
                                result = ReadResult.Error;
                            }
                            else
                            {
                                offset = base64 ? length : offset + ret;
                                result = ReadResult.Success;
                            }

                            break;
                        }
                    case MessageTypes.RESPONSE:
                        {
                            // A '$' inside the range means an interleaved frame follows. The
                            // response text is cut there so that frame bytes are not parsed as
                            // headers.
                            int interleavedIdx = Array.FindIndex(array, offset, length-offset, IsStartInterleaved);
                            int cachedLength = cacheUncompleted.Length;
                            // The joined text is parsed again from its start, so a fresh response
                            // takes it; the old one still holds the lines of the cached text.
                            if (cachedLength > 0)
                                message = (BaseMessage)Activator.CreateInstance(message.GetType());
                            
                            if (interleavedIdx > -1)
                                str = cacheUncompleted + asciiEnc.GetString(array, offset, interleavedIdx-offset);
                            else
                                str = cacheUncompleted + asciiEnc.GetString(array, offset, length-offset);

                            source = str;
                            ret = Response.Parse(ref str);
                            // A response cut at a '$' is marked Ready, so it completes with the
                            // text before the frame.
                            if(interleavedIdx > -1)
                                Response.ParsingState = ParserState.Ready;

                            if (Response.ParsingState == ParserState.Uncompleted)
                            {
                                // The whole joined text is cached, and the caller must pass the
                                // following bytes to this same instance.
                                cacheUncompleted = str;
                                result = ReadResult.MoreDataRequired;
                            }
                            else if (Response.ParsingState == ParserState.Ready)
                            {
                                cacheUncompleted = "";
                                if (ret > 0)
                                    result = ReadResult.Success;
                                else
                                    result = ReadResult.Error;
                            }
                            else
                                result = ReadResult.Error;

                            // ret counts characters of the joined text, which begins with cached
                            // characters from an earlier buffer, so those are subtracted. For
                            // example, 40 cached characters plus 60 new bytes with ret 100 gives
                            // offset += 60.
                            if (ret > 0)
                                offset += ret - cachedLength;
                            else
                                offset += str.Length;
                            break;
                        }
                    default:
                        result = ReadResult.Error;
                        break;
                }
            }
            return result;
        }
    }
}
