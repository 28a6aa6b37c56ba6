namespace Quasaren.Net.TorreTo.Rtsp;

///<summary>
/// Header class for REQUEST
///</summary>
public class HFRequest : BaseHeader
{
    /// <summary>
    /// Requested method type
    /// </summary>
    private string methodType ;
    /// <summary>
    /// Requested URL
    /// </summary>
    private URL requestURL ;

    /// <summary>
    /// Version
    /// </summary>
    private string version ;

    public HFRequest()
    {
        HeaderType = HeaderFieldTypes.Request;
    }

    ///<summary>
    /// Method Name. Such as DESCRIBE
    ///</summary>
    public string MethodName
    {
        get { return methodType; }
        set { methodType = value; }
    }

    ///<summary>
    /// the request url
    ///</summary>
    public URL RequestURL
    {
        get { return requestURL; }
        set { requestURL = value; }
    }

    ///<summary>
    /// RTSP protocal version such as 1.0
    ///</summary>
    public string Version
    {
        get { return version; }
        set { version = value; }
    }

    /// <summary>
    /// Parse a REQUEST message.
    /// </summary>
    /// <param name="line">
    /// The input line of the message.
    /// </param>
    /// <returns>
    /// True if the method name and the version were found; otherwise false.
    /// </returns>
    public override bool Parse(string line)
    {
        // Only the text before the first line terminator is parsed, so a trailing CRLF never ends
        // up inside the version token.
        line = ParserHelper.StripStringFromTerminationCharacters(line);	// Strip termination chars
        int offset = 0;
        // The three parts are taken in order off one shared offset, which each call leaves just
        // past the single space it stopped at. Two spaces in a row therefore yield an empty next
        // token.
        MethodName = ParserHelper.NextStringByToken(line, ref offset, " " );	// Get Method Name
        if (string.IsNullOrEmpty(MethodName))
            return false;
        
        // The URL token is never checked, so a line with only a method and no further text returns
        // false at the version step, not here.
        RequestURL = new URL(ParserHelper.NextStringByToken(line, ref offset, " "));	// Get URL
        Version = ParserHelper.NextStringByToken(line, ref offset, " ");		// Get Version
        if (string.IsNullOrEmpty(Version))
            return false;
        
        return true;
    }

    /// <summary>
    /// Compose message line. Such as "DESCRIBE / RTSP/1.0\r\n"
    /// </summary>
    /// <returns>
    /// The textual representation of the object.
    /// </returns>
    public override string ToString()
    {
        // A null RequestURL is written as "//" so the line always has three space-separated parts.
        // For example: "DESCRIBE // RTSP/1.0\r\n".
        return string.Format("{0} {1} {2}{3}", new object[] { MethodName, (null == RequestURL) ? "//" : RequestURL, Version, ParserHelper.CarriageReturnLineFeed });
    }
}

public class HFRequire : BaseHeader
{
    private string mess ;

    public HFRequire(string message)
    {
        HeaderType = HeaderFieldTypes.Require;
        Message = message;
    }

    public HFRequire()
    {
        HeaderType = HeaderFieldTypes.Require;
    }

    public string Message
    {
        get { return mess; }
        set { mess = value; }
    }

    /// <summary>
    /// Parse the specified line.
    /// </summary>
    /// <param name="line">The line.</param>
    public override bool Parse(string line)
    {
        // The whole line is kept as it is, terminators included, and ToString adds its own CRLF. A
        // value parsed with "\r\n" would therefore be written back with the terminator twice.
        Message = line;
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
        return string.Format("Require: {0}{1}", Message, ParserHelper.CarriageReturnLineFeed);
    }

} //HFRequire
