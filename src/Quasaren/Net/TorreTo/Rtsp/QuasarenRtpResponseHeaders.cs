namespace Quasaren.Net.TorreTo.Rtsp;

///<summary>
/// Header class for RESPONSE
///</summary>
public class HFResponse : BaseHeader
{
    /// <summary>
    /// Response code
    /// </summary>
    private StatusCode responseCode ;

    /// <summary>
    /// Response string
    /// </summary>
    private string responseString ;

    /// <summary>
    /// Version
    /// </summary>
    private string version ;

    public HFResponse()
    {
        HeaderType = HeaderFieldTypes.Response;
        responseCode = StatusCode.Unknown;
    }

    public StatusCode ResponseCode
    {
        get { return responseCode; }
        set
        {
            responseCode = value;
            // Reset response string if need
            if (string.IsNullOrEmpty(ResponseString))
                ResponseString = StatusCodeText.GetText(value);
        }
    }

    public string ResponseString
    {
        get { return responseString; }
        set { responseString = value; }
    }

    ///<summary>
    ///RTSP version such 1.0
    ///</summary>
    public string Version
    {
        get { return version; }
        set { version = value; }
    }

    public void SetResponseCode(StatusCode code)
    {
        ResponseCode = code;
        // This overwrites the text that the ResponseCode setter may have kept, so the code and the
        // text always agree after this call.
        ResponseString = StatusCodeText.GetText(code);
    }

    /// <summary>
    /// Parse a RESPONSE message line. Such as "RTSP/1.0 200 OK"
    /// </summary>
    public override bool Parse(string line)
    {
        // This writes the field directly, so the setter's default-text logic does not run. The
        // text comes only from the line itself.
        int offset = 0;
        int code = 0;

        Version = ParserHelper.NextStringByToken(line, ref offset, " ");	// Get Protocol Version

        string cs = ParserHelper.NextStringByToken(line, ref offset, " ");	// Get Response Code

        // The Unknown assigned here is overwritten at once by the cast below, so a code that fails
        // to parse ends up as (StatusCode)0, not Unknown.
        if (!int.TryParse(cs, out code))
        {
            responseCode = StatusCode.Unknown;
        }
        responseCode = (StatusCode) code;

        // The reason phrase runs up to the carriage return, or to the end of the line if there is
        // none, so it may contain spaces. For example: "Not Found".
        ResponseString = ParserHelper.NextStringByToken(line, ref offset, ParserHelper.CarriageReturn);	// Get response code text
		
        // Always true, even when the version or the code is missing.
        return true;
    }

    /// <summary>
    /// Compose message line. Such as "RTSP/1.0 200 OK\r\n"
    /// </summary>
    public override string ToString()
    {
        object[] oa = new object[] { Version, (int)ResponseCode, ResponseString, ParserHelper.CarriageReturnLineFeed };
        return string.Format("{0} {1} {2}{3}", oa);

    }

} // HFResponse

///<summary>
/// RTSP/1.0 protocal Scale header
///</summary>
public class HFScale : BaseHeader
{
    private string factor;

    public string Factor
    {
        get { return factor; }
        set { factor = value; }
    }

    public HFScale()
    {
        HeaderType = HeaderFieldTypes.Scale;
        // "1.0" is the value written when no Scale value has been parsed or set.
        Factor = "1.0";
    }

    public HFScale(string Factor) : this()
    {
        this.Factor = Factor;
    }

    /// <summary>
    /// Parse a Scale header value. Such as "1.0\r\n".
    /// </summary>
    public override bool Parse(string line)
    {
        int offset = 0;								// Offset
        string tmpStr;								// Temporary string holder

        tmpStr = ParserHelper.StripStringFromTerminationCharacters( line );
        // The input is already cut at the first terminator, so searching for CR here only returns
        // the rest of the stripped line.
        Factor = ParserHelper.NextStringByToken(tmpStr, ref offset, ParserHelper.CarriageReturn);
        return true;
    }

    public override string ToString()
    {
        return string.Format("Scale: {0}{1}", Factor, ParserHelper.CarriageReturnLineFeed);
    }

} //HFScale

///<summary>
/// RTSP/1.0 protocal Server header
///</summary>
public class HFServer : BaseHeader
{
    // ignore any web server for now so
    // this is only version information
    private string content;

    public HFServer()
    {
        HeaderType = HeaderFieldTypes.Server;
    }

    public string Content
    {
        get { return content; }
        set { content = value; }
    }

    /// <summary>
    /// Parse a Server header value up to the carriage return.
    /// </summary>
    public override bool Parse(string line)
    {
        int offset = 0;								// Offset
        // Unlike the other headers, the line is not stripped first. A value ending in a bare "\n"
        // keeps that LF.
        content = ParserHelper.NextStringByToken(line, ref offset, ParserHelper.CarriageReturn);

        return true;
    }

    public override string ToString()
    {
        return string.Format("Server: {0}{1}", content,  ParserHelper.CarriageReturnLineFeed);
    }

} //HFServer

/// <summary>
/// RTSP/1.0 protocal Session header
/// </summary>
public class HFSession : BaseHeader
{
    private string sessionID;
    private int timeoutSeconds = 0;

    public HFSession()
    {
        HeaderType = HeaderFieldTypes.Session;
    }

    public string SessionID
    {
        get { return sessionID; }
        set { sessionID = value; }
    }

    public int TimeoutSeconds
    {
        get { return timeoutSeconds; }
        set { timeoutSeconds = value; }
    }

    /// <summary>
    /// Parse a SESSION message. Such as "Session: 1D001234;timeout=60\r\n".
    /// </summary>
    public override bool Parse(string line)
    {
        string tmpStr = ParserHelper.StripStringFromTerminationCharacters( line );
        int offset = 0;
		
        // The session id is the text before the first ';', or the whole line when there are no
        // parameters.
        SessionID = ParserHelper.NextStringByToken(tmpStr, ref offset, ";");

        // The search starts after the id, so a "timeout" substring inside the id itself is not
        // matched.
        string timeout = ParserHelper.FindKeyValue(tmpStr, ref offset, "timeout");
        // TryParse writes 0 into the field when it fails, so a missing or malformed timeout leaves
        // 0, which ToString then omits.
        if (!int.TryParse(timeout, out timeoutSeconds))
        {
            TimeoutSeconds = 0;
        }
        return true;
    }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
        // A zero timeout means "none", so ";timeout=0" is never written.
        if (timeoutSeconds == 0)
        {
            return string.Format("Session: {0}{1}", SessionID, ParserHelper.CarriageReturnLineFeed);
        }
        else
        {
            return string.Format
                (
                    "Session: {0};timeout={1}{2}",
                    SessionID,
                    timeoutSeconds,
                    ParserHelper.CarriageReturnLineFeed
                );
        }
    }

} //HFSession

public class HFSpeed : BaseHeader
{
    private string factor;

    public HFSpeed()
    {
        HeaderType = HeaderFieldTypes.Speed;
        Factor = "1.0";
    }

    public string Factor
    {
        get { return factor; }
        set { factor = value; }
    }

    /// <summary>
    /// Parse a Speed header value. Such as "1.0\r\n".
    /// </summary>
    public override bool Parse(string line)
    {
        int offset = 0;								// Offset
        string tmpStr;								// Temporary string holder

        tmpStr = ParserHelper.StripStringFromTerminationCharacters( line );
        Factor = ParserHelper.NextStringByToken(tmpStr, ref offset, ParserHelper.CarriageReturn);

        return true;
    }

    public override string ToString()
    {
        return string.Format("Speed: {0}{1}", Factor, ParserHelper.CarriageReturnLineFeed);
    }

} //HFSpeed

///<summary>
/// RTSP/1.0 protocal Supported header
///</summary>
public class HFSupported : BaseHeader
{
    private string content;

    public string Content
    {
        get { return content; }
        set { content = value; }
    }

    public HFSupported()
    {
        HeaderType = HeaderFieldTypes.Supported;
    }

    /// <summary>
    /// Parse a Supported header value up to the carriage return.
    /// </summary>
    public override bool Parse(string line)
    {
        int offset = 0;								// Offset

        // The line is not stripped of terminators first; only text up to the first CR is kept.
        content =
            ParserHelper.NextStringByToken(line, ref offset, ParserHelper.CarriageReturn);
        return true;
    }

    public override string ToString()
    {
        return string.Format("Supported: {0}{1}", content,  ParserHelper.CarriageReturnLineFeed);
    }

} //HFSupported

/// <summary>
/// Transport header
/// </summary>
public class HFTransport : BaseHeader
{
    private string client_port;
    private string destination;
    private string interleaved;
    private string mode;
    private string port;
    private string scheme;
    private string server_port;
    private string source;
    private string ssrc;
    private string transportProtocol;
    private string ttl;

    public HFTransport()
    {
        HeaderType = HeaderFieldTypes.Transport;
        Scheme = "unicast";
        transportProtocol = "RTP/AVP";
        Mode = "";
        ServerPort = "";
        Source = "";
        Ssrc = "";
        Port = "";
        Destination = "";
        Interleaved = "";
        ClientPort = "";
    }

    public string ClientPort
    {
        get { return client_port; }
        set { client_port = value; }
    }

    public string Destination
    {
        get { return destination; }
        set { destination = value; }
    }

    public string Interleaved
    {
        get { return interleaved; }
        set { interleaved = value; }
    }

    public string Mode
    {
        get { return mode; }
        set { mode = value; }
    }

    public string Port
    {
        get { return port; }
        set { port = value; }
    }

    public string Scheme
    {
        get { return scheme; }
        set { scheme = value; }
    }

    public string ServerPort
    {
        get { return server_port; }
        set { server_port = value; }
    }

    public int ServerRtpPort
    {
        get
        {
            // This is the first number of a "low-high" pair. For example: "5000-5001" gives 5000.
            // When there is no '-', the result is -1.
            return GetRangeValue(0, server_port);
        }
    }

    public int ServerRtcpPort
    {
        get
        {
            return GetRangeValue(1, server_port);
        }
    }

    public int InterleavedRtp
    {
        get
        {
            return GetRangeValue(0, interleaved);
        }
    }

    public int InterleavedRtcp
    {
        get
        {
            return GetRangeValue(1, interleaved);
        }
    }

    public string Source
    {
        get { return source; }
        set { source = value; }
    }

    public string Ssrc
    {
        get { return ssrc; }
        set { ssrc = value; }
    }

    public string TransportProtocol
    {
        get { return transportProtocol; }
        set { transportProtocol = value; }
    }

    public string Ttl
    {
        get { return ttl; }
        set { ttl = value; }
    }

    /// <summary>
    /// Get one end of a "low-high" range. -1 if not found.
    /// </summary>
    ///<param name="id">0-rtp port. 1-rtcp port</param>
    ///<param name="str">client_port or server_port</param>
    protected int GetRangeValue(int id, string str)
    {
        int ret = -1;
        if (str != null)
        {
            int pos = str.IndexOf('-');
            // pos > 0 rejects a leading '-', so a value such as "-5" gives -1. A single port with
            // no range also gives -1 for both ends.
            if (pos > 0)
            {
                if (id == 0)
                    int.TryParse(str.Substring(0, pos), out ret);
                else if (id == 1)
                    int.TryParse(str.Substring(pos + 1), out ret);
            }
        }
        return ret;
    }

    /// <summary>
    /// Calls the virtual parse method.
    /// </summary>
    /// <param name="line">
    /// The string to be passed to 'Parse'.
    /// </param>
    /// <returns>
    /// True is successfully parsed.
    /// </returns>
    /// <remarks>
    /// This 'Parse' method is used for parsing a dynamic or generic header string.
    /// </remarks>
    public override bool Parse(string line)
    {
        int offset = 0;
        
        string tmpStr = ParserHelper.StripStringFromTerminationCharacters( line );
        // The first ';'-separated field is the protocol. For example: "RTP/AVP/TCP".
        transportProtocol = ParserHelper.NextStringByToken(tmpStr, ref offset, ";");
		
        // Check if multicast
        if (tmpStr.IndexOf("multicast") != -1)
        {
            Scheme = "multicast";
        }
        else
        {
            Scheme = "unicast";
        }

        // client_port
        ClientPort = ParserHelper.FindKeyValue(tmpStr, "client_port");
        // server_port
        ServerPort = ParserHelper.FindKeyValue(tmpStr, "server_port");
        // mode
        Mode = ParserHelper.FindKeyValue(tmpStr, "mode");
        // source
        Source = ParserHelper.FindKeyValue(tmpStr, "source");
        // ssrc
        Ssrc = ParserHelper.FindKeyValue(tmpStr, "ssrc");
        // port
        Port = ParserHelper.FindKeyValue(tmpStr, ";port");
        // destination
        Destination = ParserHelper.FindKeyValue(tmpStr, "destination");
        // interleaved
        Interleaved = ParserHelper.FindKeyValue(tmpStr, "interleaved");
       
        return true;
    }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
        System.Text.StringBuilder ret = new System.Text.StringBuilder("Transport: ");
        ret.AppendFormat("{0};{1}", transportProtocol, Scheme);
        // Every optional field is written only when it is non-empty, so the constructor's ""
        // defaults must stay non-null or this throws.
        if (ClientPort.Length != 0)
        {
            ret.AppendFormat(";client_port={0}", ClientPort);
        }
        if (ServerPort.Length != 0)
        {
            ret.AppendFormat(";server_port={0}", ServerPort);
        }
        if (Mode.Length != 0)
        {
            ret.AppendFormat(";mode={0}", Mode);
        }
        if (Source.Length != 0)
        {
            ret.AppendFormat(";source={0}", Source);
        }
        if (Ssrc.Length != 0)
        {
            ret.AppendFormat(";ssrc={0}", Ssrc);
        }
        if (Port.Length != 0)
        {
            ret.AppendFormat(";port={0}", Port);
        }
        if (Destination.Length != 0)
        {
            ret.AppendFormat(";destination={0}", Destination);
        }
        if (Interleaved.Length != 0)
        {
            ret.AppendFormat(";interleaved={0}", Interleaved);
        }

        ret.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
        return ret.ToString();
    }

} //HFTransport

/// <summary>
/// RTSP/1.0 protocal User-Agent header
/// </summary>
public class HFUserAgent : BaseHeader
{
    private string name;

    public HFUserAgent()
    {
        HeaderType = HeaderFieldTypes.UserAgent;
        Name = "Calsavex RTSP";
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    /// <summary>
    /// Parse a User-Agent header value. Such as "9.4.0.6791 (B)\r\n".<BR/>
    /// </summary>
    public override bool Parse(string line)
    {
        int offset = 0;								// Offset
        string tmpStr;								// Temporary string holder

        tmpStr = ParserHelper.StripStringFromTerminationCharacters( line );
        Name = ParserHelper.NextStringByToken(tmpStr, ref offset, ParserHelper.CarriageReturn);

        return true;
    }

    public override string ToString()
    {
        return string.Format("User-Agent: {0}{1}", Name, ParserHelper.CarriageReturnLineFeed);
    }

} //HFUserAgent

/// <summary>
/// WWW-Authenticate header
/// </summary>
public class HFWwwAuth : BaseHeader
{
    private AuthenticationType authType ;

    private string nonce ;

    private string realm ;

    public HFWwwAuth()
    {
        HeaderType = HeaderFieldTypes.WWWAuthenticate;
        // RFC 2068 
        AuthenticationType = Quasaren.Net.TorreTo.Rtsp.AuthenticationType.BASIC;
        Nonce = "";
    }

    public AuthenticationType AuthenticationType
    {
        get { return authType; }
        set { authType = value; }
    }

    public string Nonce
    {
        get { return nonce; }
        set { nonce = value; }
    }

    public string Realm
    {
        get
        {
            // An empty or null realm reads as "/", so the null check in Parse never fails once
            // this getter is used.
            if ( string.IsNullOrEmpty(realm) )
                return "/";
            return realm;
        }
        set { realm = value; }
    }

    /// <summary>
    /// Parse a WWW-Authenticate message. Such as 
    /// WWW-Authenticate: BASIC realm="testcontent"\r\n
    /// Or
    ///	WWW-Authenticate: DIGEST realm="testcontent", nonce="9e79e8f9104b3ccadaf9ba6122b28abb"\r\n
    /// </summary>
    public override bool Parse(string line)
    {
        // Remove //r/n or /n
        string entireorg = ParserHelper.StripStringFromTerminationCharacters( line );
        // Trimming removes leading spaces, so the scheme name is the first token. The scheme is
        // matched without regard to case, using a fixed culture.
        string entire = entireorg.Trim();
			
        int offset = 0;
        string methodType = ParserHelper.NextStringByToken(entire, ref offset, " ");
        switch(methodType.ToUpper(ParserHelper.CultureUS))
        {
            case "BASIC":
            {
                authType = Quasaren.Net.TorreTo.Rtsp.AuthenticationType.BASIC;
                break;
            }
            case "DIGEST":
            {
                authType = Quasaren.Net.TorreTo.Rtsp.AuthenticationType.DIGEST;
                break;
            }
            default:
            {	
                authType = Quasaren.Net.TorreTo.Rtsp.AuthenticationType.UNKNOWN;
                return false;
            }

        }
		
        // Offset is reset so the realm key is searched from the start of the whole line, not from
        // after the scheme.
        offset = 0;
        Realm = ParserHelper.FindKeyValue(entire, ref offset, "realm", ",");

        // Fail
        if (Realm == null)
        {
            return false;
        }
        // Remove possible quote(\")
        Realm = ParserHelper.TrimBy(Realm, "\"");

        // Basic has only realm specified
        if (AuthenticationType == Quasaren.Net.TorreTo.Rtsp.AuthenticationType.BASIC)
        {
            return true;
        }

		// The nonce search also restarts at zero, so realm and nonce may come in either order.
		offset = 0;
		Nonce = ParserHelper.FindKeyValue(entire, ref offset, "nonce", ",");

		// Fail on nonce
		if (Nonce == null)
		{
			return false;
		}
		// Remove possible quote(\")
		Nonce = ParserHelper.TrimBy(Nonce, "\"");
		return true;
	}

    /// <summary>
    /// Compose authenticated header into string. Such as 
    /// 	WWW-Authenticate: Basic realm=\"test-rtsp\""\r\n
    /// or
    ///      WWW-Authenticate: Digest realm=\"test-rtsp\", nonce=\"20202020202020202020202020202020\"\r\n
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder ret = new System.Text.StringBuilder("WWW-Authenticate: ");
        // BASIC
        if (AuthenticationType == Quasaren.Net.TorreTo.Rtsp.AuthenticationType.BASIC)
        {
            // The realm is quoted here because Parse stripped the quotes. This makes a
            // parse-and-compose round trip keep the quotes.
            ret.AppendFormat("Basic realm={0}{1}", ParserHelper.Quote(Realm), ParserHelper.CarriageReturnLineFeed);
            return ret.ToString();
        }

        // DIGEST
        ret.AppendFormat("Digest realm={0}, nonce={1}{2}", ParserHelper.Quote(Realm), ParserHelper.Quote(Nonce), ParserHelper.CarriageReturnLineFeed);
        return ret.ToString();
    }

} //HFWwwAuth
