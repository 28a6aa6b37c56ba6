namespace Quasaren.Net.TorreTo.Rtsp
{
    /// <summary>
    /// Kinds of header line; some callers write the upper-case or older name of the same header.
    /// </summary>
    public enum HeaderFieldTypes
    {
        Unknown,
        Request,
        Response,
        Accept,
        Allow,
        Authorization,
        CacheControl,
        Connection,
        ContentBase,
        ContentEncoding,
        ContentLanguage,
        ContentLength,
        ContentType,
        CSeq,
        Date,
        Expires,
        LastModified,
        Public,
        Range,
        Require,
        Scale,
        Server,
        Session,
        Speed,
        Supported,
        Transport,
        E_TRANSPORT = Transport,
        UserAgent,
        WWWAuthenticate,
        WwwAuthenticate = WWWAuthenticate,
    }

    /// <summary>
    /// What arrived on an RTSP connection: a request, a response or an interleaved ($) data block.
    /// </summary>
    public enum MessageTypes
    {
        Unknown,
        REQUEST,
        Request = REQUEST,
        RESPONSE,
        Response = RESPONSE,
        INTERLEAVED,
    }

    /// <summary>
    /// RTSP methods (RFC 2326, 10) and the HTTP GET/POST of the RTSP-over-HTTP tunnel. The names
    /// are those of the request line, read by RtspRequest.GetMethodType with case ignored.
    /// </summary>
    public enum MethodTypes
    {
        Unknown,
        OPTIONS,
        DESCRIBE,
        Describe = DESCRIBE,
        ANNOUNCE,
        SETUP,
        Setup = SETUP,
        PLAY,
        Play = PLAY,
        PAUSE,
        TEARDOWN,
        GET_PARAMETER,
        SET_PARAMETER,
        REDIRECT,
        RECORD,
        PING,
        GET,
        POST,
    }

    /// <summary>
    /// Authentication scheme of an Authorization or WWW-Authenticate header.
    /// </summary>
    public enum AuthenticationType
    {
        UNKNOWN,
        BASIC,
        DIGEST,
    }

    /// <summary>
    /// How far a message has been read: nothing yet, waiting for the rest, or whole.
    /// </summary>
    public enum ParserState
    {
        None,
        Uncompleted,
        Ready,
    }

    /// <summary>
    /// RTSP status codes (RFC 2326, 7.1.1); the value is the number on the status line.
    /// </summary>
    public enum StatusCode
    {
        Unknown = 0,
        Continue = 100,
        OK = 200,
        Created = 201,
        LowOnStorageSpace = 250,
        MultipleChoices = 300,
        MovedPermanently = 301,
        Found = 302,
        SeeOther = 303,
        NotModified = 304,
        UseProxy = 305,
        GoingAway = 350,
        LoadBalancing = 351,
        BadRequest = 400,
        Unauthorized = 401,
        PaymentRequired = 402,
        Forbidden = 403,
        NotFound = 404,
        MethodNotAllowed = 405,
        NotAcceptable = 406,
        ProxyAuthenticationRequired = 407,
        RequestTimeout = 408,
        Gone = 410,
        LengthRequired = 411,
        PreconditionFailed = 412,
        RequestEntityTooLarge = 413,
        RequestURITooLong = 414,
        UnsupportedMediaType = 415,
        ParameterNotUnderstood = 451,
        reserved = 452,
        NotEnoughBandwidth = 453,
        SessionNotFound = 454,
        MethodNotValidInThisState = 455,
        HeaderFieldNotValid = 456,
        InvalidRange = 457,
        ParameterIsReadOnly = 458,
        AggregateOperationNotAllowed = 459,
        OnlyAggregateOperationAllowed = 460,
        UnsupportedTransport = 461,
        DestinationUnreachable = 462,
        InternalServerError = 500,
        NotImplemented = 501,
        BadGateway = 502,
        ServiceUnavailable = 503,
        GatewayTimeout = 504,
        RTSPVersionNotSupported = 505,
        OptionNotSupport = 551,
    }
}

namespace Quasaren.Net.TorreTo.Rtsp
{
    /// <summary>
    /// State of an RTSP session's control connection.
    /// </summary>
    public enum RtspState
    {
        None,
        Init,
        Connected,
    }

    /// <summary>
    /// How the media of a session travel: interleaved on the RTSP TCP connection, as RTP over
    /// UDP, as multicast, or tunnelled over HTTP. Callers name the same mode in several spellings.
    /// </summary>
    public enum StreamingMode
    {
        OverTCP,
        TCP = OverTCP,
        Tcp = OverTCP,
        UDP,
        Udp = UDP,
        Multicasting,
        Multicast = Multicasting,
        RtpUdpMulticast = Multicasting,
        Http,
    }
}
