using Quasaren.Net.TorreTo.Common;
using System;
using System.Collections.Generic;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// BaseMessage is a class which is a blue print for all RTSP messages
    /// it has methods which all the derived classes will use.
    /// </summary>
    public abstract class BaseMessage: IDisposable, IMessageParser {

        /// <summary>
        /// Contains data that will follow once the RTSP headers are through (not needed for response classes etc..)
        /// </summary>
        private String content;

        /// <summary>
        /// true if content is inside the message (used for > rtsp 1.0).
        /// </summary>
        protected bool contentInMessage = false;
        
        /// <summary>
        /// List of the General Headers which could be part of this message, but do not exist in the headerList, due to 
        /// the predefined HeaderFieldType.
        /// </summary>
        protected readonly List<GenericHeader> genericHeaderList;

        /// <summary>
        /// List of headers which were parsed and built from the string.  has to be initialized at construction.
        /// </summary>
        protected readonly List<BaseHeader> headerList;

        /// <summary>
        /// List of all the headers in the message, as is. has to be initialized at construction.
        /// </summary>
        protected readonly List<string> headerStringList;

        /// <summary>
        /// Remembers the current parser state.
        /// </summary>
        private ParserState parsingState = ParserState.None;

        /// <summary>
        /// the message types (Request or Response)
        /// </summary>
        private MessageTypes messageType;

        /// <summary>
        /// Parse a message out of a string.
        /// </summary>
        /// <param name="stringToparse"></param>
        /// <returns></returns>
        public abstract int Parse(ref String stringToparse);

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseMessage() {
            // All three lists are created here and are readonly, so parsing code can append to
            // them without null checks and they are never replaced.
            headerList = new List<BaseHeader>();          
            headerStringList = new List<string>();
            genericHeaderList = new List<GenericHeader>();
        }

        /// <summary>
        /// Get/Set Message Content (if this is an RTSP response
        /// which carries a description).
        /// </summary>
        protected String Content {
            get {
                return content;
            }
            set {
                content = value;
            }
        }

        /// <summary>
        /// Get the number of generic headers which were added.
        /// </summary>
        public int GenericHeaderCount {
            get {
                return genericHeaderList.Count;
            }
        }

        /// <summary>
        /// Get/Set the content in message flag.
        /// </summary>
        public bool HasContent {
            get {
                return contentInMessage;
            }
            set {
                contentInMessage = value;
            }
        }

        /// <summary>
        /// Get the number of recognized headers (which have a HeaderFieldType)
        /// </summary>
        public int HeaderCount {
            get {
                return headerList.Count;
            }
        }

        /// <summary>
        /// Get/Set the type of message
        /// </summary>
        public MessageTypes MessageType {
            get {
                return messageType;
            }
            set {
                messageType = value;
            }
        }

        /// <summary>
        /// Get the number of rows of headers parsed.
        /// </summary>
        public int StringHeaderCount {
            get {
                return headerStringList.Count;
            }
        }

        /// <summary>
        /// Get String header
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public String GetStringHeaders(int index) {
            return headerStringList[index];
        }

        /// <summary>
        /// Get RTSP Header (enforced)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BaseHeader GetHeaders(int index) {
            return headerList[index];
        }

        /// <summary>
        /// Get a general header
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public GenericHeader GetGenericHeaders(int index) {
            return genericHeaderList[index];
        }

        /// <summary>
        /// Add a known Header
        /// </summary>
        /// <param name="bh"></param>
        public virtual void AddBaseHeader(BaseHeader bh) {            
            // A null header is dropped silently, so HeaderCount only counts real headers.
            // Duplicates of one type are kept, and FindHeader and GetCSeq return the first one
            // added.
            if (bh != null)
                headerList.Add(bh);
    }

        /// <summary>
        /// Add a general header
        /// </summary>
        /// <param name="gh"></param>
        public void AddGenericHeader(GenericHeader gh) {
            // Unlike AddBaseHeader, this makes no null or duplicate check.
            genericHeaderList.Add(gh);
        }

        /// <summary>
        /// Delete a generic header if exists
        /// </summary>
        /// <param name="gh"></param>
        /// <returns></returns>
        public bool DeleteGenericHeader(GenericHeader gh) {
            // Matching is by reference, since GenericHeader does not overload ==, so an
            // equal-looking copy is not found. Only the first occurrence is removed.
            foreach (GenericHeader g in genericHeaderList) {
                if (g == gh) {
                    // Returning straight after Remove stops the foreach from resuming over a
                    // changed list, which would throw InvalidOperationException.
                    genericHeaderList.Remove(gh);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes a specific header form the message header list
        /// </summary>
        /// <param name="htype"></param>
        /// <returns></returns>
        public bool DeleteHeader(HeaderFieldTypes htype) {
            // Only the first header of the given type is removed. Call again to remove further
            // duplicates.
            BaseHeader bf = null;
            foreach (BaseHeader g in headerList) {
                bf = g;
                if (bf.HeaderType == htype) {
                    // Returning right after Remove keeps the enumeration from continuing over the
                    // changed list.
                    headerList.Remove(bf);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Disposable interface
        /// </summary>
        public virtual void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the RTSP message.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) {
            // Nothing is held at this level. Overrides release what derived messages own.
            if (disposing) {
            }
        }

        /// <summary>
        /// Find a header by its type
        /// </summary>
        /// <param name="hType"></param>
        /// <returns></returns>
        public BaseHeader FindHeader(HeaderFieldTypes hType) {
            // Returns the first header of that type, or null when none was added.
            BaseHeader bf = null;
            foreach (BaseHeader g in headerList) {
                bf = g;
                if (bf.HeaderType == hType) {
                    return bf;
                }
            }
            return null;
        }

        /// <summary>
        /// Local access method for cseq
        /// </summary>
        /// <returns></returns>
        public HFCSeq GetCSeq() {
            // Returns the first CSeq header, or null. The cast relies on every header carrying the
            // CSeq type being an HFCSeq.
            BaseHeader bf = null;
            foreach (BaseHeader g in headerList) {
                bf = g;
                if (bf.HeaderType == HeaderFieldTypes.CSeq) {
                    return (HFCSeq)bf;
                }
            }
            return null;
        }

        /// <summary>
        /// Return a header type by its type string
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual Type GetHeaderByType(String name) {
            // Keys must be upper case, because ParseHeader upper-cases the name with the US
            // culture before the lookup. A null result turns the line into a generic header.
            // Header classes not listed here, such as HFConnection, are never created by parsing.
            switch (name) {
                case "CSEQ":
                    return typeof(HFCSeq);
                case "ACCEPT":
                    return typeof(HFAccept);
                case "PUBLIC":
                    return typeof(HFPublic);
                case "SESSION":
                    return typeof(HFSession);
                case "TRANSPORT":
                    return typeof(HFTransport);
                case "RANGE":
                    return typeof(HFRange);
                case "USER-AGENT":
                    return typeof(HFUserAgent);
                case "SERVER":
                    return typeof(HFServer);
                case "CONTENT-LENGTH":
                    return typeof(HFContentLength);
                case "CONTENT-TYPE":
                    return typeof(HFContentType);
                case "CONTENT-BASE":
                    return typeof(HFContentBase);
                case "DATE":
                    return typeof(HFDate);
                case "EXPIRES":
                    return typeof(HFExpires);
                case "LAST-MODIFIED":
                    return typeof(HFLastModified);
                case "CACHE-CONTROL":
                    return typeof(HFCacheControl);
                case "ALLOW":
                    return typeof(HFAllow);
                case "SPEED":
                    return typeof(HFSpeed);
                case "SCALE":
                    return typeof(HFScale);
                case "WWW-AUTHENTICATE":
                    return typeof(HFWwwAuth);
                case "AUTHORIZATION":
                    return typeof(HFAuthorization);
                case "REQUIRE":
                    return typeof(HFRequire);
                default: return null;
            }
        }
        
        /// <summary>
        /// Get the current parser state..
        /// </summary>
        public ParserState ParsingState {
            get {
                return parsingState;
            }
            // Only code in this assembly can move the parser state.
            internal set {
                parsingState = value;
            }
        }

        /// <summary>
        /// Parse header calls its derived header.  derived headers can override GetHeaderByType.
        /// </summary>
        /// <param name="stringToParse"></param>
        public BaseHeader ParseHeader(ref String stringToParse) {
            String headerType, sp;
            // remove all the termination
            sp = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            // A line that is null or empty after stripping yields no header and is stored nowhere.
            if (sp == null)
                return null;
            if (sp.Length == 0)
                return null;
            int pos = 0;
            // Get the header type
            headerType = ParserHelper.NextStringByToken(sp, ref pos, ":");
            // An empty name, as in a line starting with a colon, yields nothing.
            if (headerType.Length == 0)
                return null;

            // get the header type class for this header
            Type anonType = GetHeaderByType(headerType.ToUpper(ParserHelper.CultureUS));

            // if class was not found return a null
            if (anonType == null) {
                // The unstripped original line is handed over, and null is returned. A caller
                // therefore cannot tell an unknown header from one that failed to parse, but the
                // unknown one is kept in genericHeaderList.
                ParseGenericHeader(ref stringToParse);
                return null;
            }

            // create a new instance
            BaseHeader bh = (BaseHeader)Activator.CreateInstance(anonType);
            // check that we are at the end of the string
            if (pos < sp.Length) {
                // start the parsing after the colon
                string restOfString = sp.Substring(pos + 1);
                // Only a line with text after the name gets here. The value starts past the
                // separator and is trimmed. A header whose own Parse returns false is discarded
                // and stored nowhere, unlike an unknown one.
                if (bh.Parse(restOfString.Trim())) {
                    return bh;
                }
            }
            return null;
        }

        /// <summary>
        /// Create a general header
        /// </summary>
        /// <param name="stringToParse"></param>
        /// <returns></returns>
        protected virtual GenericHeader ParseGenericHeader(ref String stringToParse) {
            // The line is stored whatever Parse returns, in the same list AddGenericHeader uses.
            GenericHeader bh = new GenericHeader();
            bool r = bh.Parse(stringToParse);
            genericHeaderList.Add(bh);
            return bh;
        }

        /// <summary>
        /// Parse a string list, extracts all the headers and stores them in internal list.
        /// This is the default method!!
        /// </summary>
        /// <param name="stringToParse"></param>
        public void ParseHeaderStringList(ref String stringToParse) {

            String headerline;

            // Lines are split on line feed alone, so the blank line ending a CRLF-terminated
            // header block starts with a carriage return, which the check below tests for.
            int startPos = 0;
            bool foundEmpty = false;
            // The scan stops at the first of these: an empty line, a blank line with content after
            // it, a line starting with '$' (not stored), or the line after a whitespace-only line.
            while (startPos < stringToParse.Length) {
                headerline = ParserHelper.NextStringByToken(stringToParse, ref startPos, ParserHelper.LineFeed);

                // An empty line, as from two line feeds in a row, ends the header list without
                // capturing content.
                if (String.IsNullOrEmpty(headerline))
                    return;

                // Content is captured only when more than two characters remain past startPos.
                // Otherwise a carriage-return line is handled like any other line.
                if ((headerline[0] == ParserHelper.CarriageReturnChar) &&(startPos + 2 < stringToParse.Length)) {
                    // remember are we done yet?
                    headerStringList.Add(headerline);
                    // is there content after?
                    Content = stringToParse.Substring(startPos);
                    return;
                }
                else if (headerline[0] == '$')
                    return;
                else {
                    // add as of now to the collection..
                    headerStringList.Add(headerline);
                    // After a whitespace-only line, one further line is still stored before the
                    // scan stops.
                    if (foundEmpty)
                        return;
                    if (string.IsNullOrWhiteSpace(headerline))
                        foundEmpty = true;
                }
            }
            return;
        }

        /// <summary>		
        /// Returns an empty string; derived messages provide their own text.
        /// </summary>
        /// <returns></returns>
        override public String ToString() {
            // Derived messages override this to produce their text. CmdHttp appends its encoded
            // body to this value.
            return "";
        }
    }
}
