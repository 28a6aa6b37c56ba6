/*
 * Runs the client side of an RTSP session over a TCP connection to a server. Init resets the
 * session state and connects. The Create methods build each request with a fresh CSeq, a
 * User-Agent header and, once the server has sent a challenge, an Authorization header. Send keeps
 * each outgoing request in requestList until ProcessMessage matches a response to it by CSeq.
 * ProcessMessage then parses DESCRIBE replies into sessionURL and trackList, and SETUP replies
 * into sessionID and Timeout. DoSendReceive sends a keep-alive shortly before the negotiated
 * timeout runs out, then hands over to the base loop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;
using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Net.RtspClient
{
    public class ClientSession : RtspSession
    {
        #region [ Properties ]
        protected int authenticationAttempts = 0;
        /// <summary>
        /// Holds the WWW-Authenticate header from the most recent 401 reply. AddAuthorization needs
        /// it to answer the challenge, and Init sets it back to null.
        /// </summary>
        protected HFWwwAuth authenticationHeader = null;
        protected bool autoAuthenticate = true;
        /// <summary>
        /// Set only by SetCredentials. Until then AddAuthorization adds nothing, so the default
        /// username and password set in the constructor are never sent.
        /// </summary>
        protected bool credentialsAvailable = false;
        /// <summary>
        /// Gets or sets if the class must automatically attempt to provide system with credentials in case they are required.
        /// </summary>
        public bool AutomaticAuthentication
        {
            get
            {
                return autoAuthenticate;
            }
            set
            {
                autoAuthenticate = value;
            }
        }
        /// <summary>
        /// Gets the ammount of unsuccessful authentication attempt.
        /// </summary>
        public int AuthenticationAttempts => authenticationAttempts; 
        /// <summary>
        /// Gets or sets the maximum ammount of unsuccessful authentication attempts before quitting.
        /// </summary>
        public int MaximumAuthenticationAttempts { get => maxAuthenticationAttempts; set => maxAuthenticationAttempts = value; }

        protected string username;
        /// <summary>
        /// Gets or sets whether to disable RTSP keep-alive mechanism.
        /// </summary>
        public bool DisableKeepAlive { get => disableKeepAlive; set => disableKeepAlive = value; }
        bool disableKeepAlive = false;          // When true RTSP keep-alive mechanism is not used.
        /// <summary>
        /// Holds requests that have been sent and are still waiting for a response. Send adds to
        /// it, FindRequest removes matched entries, and CleanOldReqest removes stale ones. Every
        /// access is made under a lock on the list itself.
        /// </summary>
        protected List<RtspRequest> requestList;
        /// <summary>
        /// Chooses the keep-alive request: OPTIONS when true, GET_PARAMETER when false.
        /// </summary>
        public bool OptionsAsKeepAlive { get; set; }
        protected string userAgent;

        /// <summary>
        /// Session timeout in seconds. ParseSetupReply replaces it with the server's value, and
        /// DoSendReceive uses it to schedule keep-alives.
        /// </summary>
        int timeout = 60;
        public int Timeout { get => timeout; set => timeout = value; }
        /// <summary>
        /// Time of the last keep-alive attempt. Only Init and SendKeepAlive reset it, so other
        /// traffic does not postpone the next keep-alive.
        /// </summary>
        DateTime timeKeepAlive = DateTime.Now;
        #endregion
        public event EventHandler AuthenticationFailed;
        /// <summary>
        /// Fills in a default username and password but leaves credentialsAvailable false, so no
        /// Authorization header is produced until SetCredentials is called.
        /// </summary>
        public ClientSession()
        {
            this.userAgent = "Calsavex RTSP Client 1.0";
            this.username = "root";
            this.password = "pass";
            this.credentialsAvailable = false;
            this.autoAuthenticate = true;
            
            this.authenticationAttempts = 0;
            this.MaximumAuthenticationAttempts = 2;
            requestList = new List<RtspRequest>();
        }
        #region "Properties"
        public string UserAgentName { get => userAgent; set => userAgent = value; }
        /// <summary>
        /// Reports false until Init has created the TCP socket.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (tcpSocket != null)
                    return tcpSocket.IsConnected;
                else
                    return false;
            }
        }
        /// <summary>
        /// When true, CreateDescribe and CreatePlay add a Require header for the ONVIF backchannel.
        /// </summary>
        public bool IsOnvif2WayAudio = false;
        #endregion
        #region "RTSP Dataset"

        /// <summary>
        /// Initialize RTSP with specified IP addresses, ports, and remote URL.
        /// </summary>
        /// <param name="localAddress">Local IP address.</param>
        /// <param name="localPort">Local port.</param>
        /// <param name="remoteURL">Remote end point to connect to.</param>
        /// <returns>Returns true if the session was initialized.</returns>
        public virtual bool Init(string localAddress, int localPort, string remoteURL)
        {
            // Clears the state of any earlier session, so one instance can be initialised again.
            // interleavedChannels goes back to zero so that TCP interleaved numbering restarts at
            // 0-1.
            logs.Clear();
            trackList.Clear();
            interleavedChannels = 0;

            this.localAddress = localAddress;
            this.localPort = localPort;
            this.remoteAddress = remoteURL;
            this.remoteURL = new URL(remoteURL);
            // The scheme is forced to rtsp before isTcpConnection is computed from it.
            this.remoteURL.UriScheme = "rtsp";
            sessionID = "";
            seqNum = 1;

            // A URL without a port, reported as -1 or 0, gets the RTSP default port 554.
            if (this.remoteURL.Port == -1 || this.remoteURL.Port == 0) this.remoteURL.Port = 554;
            isTcpConnection = (this.remoteURL.UriScheme == "rtsp");
            sessionURL = this.remoteURL;

            // IPAddress.Parse runs outside the try block, so a local address that cannot be parsed
            // throws instead of making Init return false.
            localEndpoint = new IPEndPoint(IPAddress.Parse(localAddress), localPort);

            requestList.Clear();
            authenticationHeader = null;
            timeKeepAlive = DateTime.Now;
            // URL.AddressIP resolves a host name; a URL without a host clears remoteEndpoint, so no
            // endpoint of an earlier call is reused.
            if (sessionURL.AddressIP != null)
                remoteEndpoint = new IPEndPoint(sessionURL.AddressIP, sessionURL.Port);
            else
                remoteEndpoint = null;
            // A failed connect or an exception from creating a socket makes Init return false.
            try
            {
                if (isTcpConnection)
                {
                    tcpSocket = new TCPSocket(localEndpoint);
                    bool isConnect = tcpSocket.Connect(remoteEndpoint);
                    if (!isConnect)
                    {
                        return false;
                    }
                }
                else
                {
                    udpSocket = new UDPSocket(localEndpoint);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region "Request Generators"
        /// <summary>
        /// Serialises keep-alive sends, so only one keep-alive is built and sent at a time.
        /// </summary>
        internal object lockSend = new object();
        public CmdDescribe CreateDescribe()
        {
            CmdDescribe CD = new CmdDescribe(remoteURL);
            AddBaseHeaders(CD);
            HFAccept hfA = new HFAccept();
            CD.AddBaseHeader(hfA);
            if (IsOnvif2WayAudio)
            {
                var hfRequire = new HFRequire("www.onvif.org/ver20/backchannel");
                CD.AddBaseHeader(hfRequire);
            }
            // AddAuthorization comes last because the Authorization header is computed from the
            // request line.
            AddAuthorization(CD);
            return CD;
        }

        public CmdOptions CreateOptions()
        {
            CmdOptions CO = new CmdOptions(remoteURL);
            AddBaseHeaders(CO);
            AddAuthorization(CO);
            return CO;
        }

        /// <summary>
        /// Builds PLAY against sessionURL, which a DESCRIBE reply may have replaced with its
        /// Content-Base or session control URL.
        /// </summary>
        public CmdPlay CreatePlay(double timeFrom = 0.0, double timeTo = 0.0)
        {
            CmdPlay CP = new CmdPlay(sessionURL);
            AddBaseHeaders(CP);

            HFRange hfRange = new HFRange();

            // A timeTo of zero means an open-ended range: the defaults give npt "0-", while
            // timeFrom 10.5 and timeTo 20 give "10.5-20". The invariant culture keeps the decimal
            // point a dot whatever the locale.
            if (timeTo == 0.0)
                hfRange.Npt = string.Format(CultureInfo.InvariantCulture, "{0}-", timeFrom);
            else
                hfRange.Npt = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", timeFrom, timeTo);

            CP.AddBaseHeader(hfRange);
            if (IsOnvif2WayAudio)
            {
                var hfRequire = new HFRequire("www.onvif.org/ver20/backchannel");
                CP.AddBaseHeader(hfRequire);
            }
            AddAuthorization(CP);
            return CP;
        }

        /// <summary>
        /// Builds the SETUP for one track. Each call in TCP mode takes the next pair of interleaved
        /// channels, so tracks should be set up in a fixed order after each Init.
        /// </summary>
        public CmdSetup CreateSetup(TrackInfo ti, uint mediaport, bool isBackchannel = false)
        {
            URL trackURL = ti.AggreateURL;
            var setupDefaultPrefix = $"{ti.AggreateURL}";
            // A control value that is already an absolute rtsp URL, or that contains the aggregate
            // URL, is used as the track URL as it is. Any other value, such as "trackID=1", is
            // appended to the aggregate URL as a path element.
            if (ti.TrackID != null && (ti.TrackID.ToLower().StartsWith("rtsp://") || ti.TrackID.Contains(setupDefaultPrefix)))
                trackURL = new URL(ti.TrackID);
            else
                trackURL.AddPathElement(ti.TrackID);

            CmdSetup CS = new CmdSetup(trackURL);
            AddBaseHeaders(CS);

            HFTransport hfT = new HFTransport();
            // Gives an RTP/RTCP port pair: mediaport 5000 yields "5000-5001".
            string portString = String.Format($"{mediaport}-{mediaport + 1}");
            
            // The first TCP track gets interleaved "0-1", the second "2-3", and so on. In TCP and
            // multicast mode no client_port is sent, because the else below covers only the
            // ClientPort line.
            if (StreamingMode == StreamingMode.TCP)
            {
                interleavedChannels++;
                hfT.TransportProtocol = "RTP/AVP/TCP";
                hfT.Interleaved = String.Format($"{interleavedChannels * 2 - 2}-{interleavedChannels * 2 - 1}");
            }
            else if (StreamingMode == StreamingMode.Multicasting)
            {
                hfT.TransportProtocol = "RTP/AVP";
                hfT.Scheme = "multicast";
                hfT.Mode = "";
            }
            else
            hfT.ClientPort = portString;
            if (isBackchannel)
            {
                var hfRequire = new HFRequire("www.onvif.org/ver20/backchannel");
                CS.AddBaseHeader(hfRequire);
            }
            CS.AddBaseHeader(hfT);
            AddAuthorization(CS);
            return CS;

        }

        public CmdTeardown CreateTeardown()
        {
            CmdTeardown CT = new CmdTeardown(sessionURL);
            AddBaseHeaders(CT);
            AddAuthorization(CT);
            return CT;
        }
        public CmdPause CreatePause(TrackInfo ti)
        {
            // Without a track the PAUSE targets the whole session URL; with a track it targets
            // that track's aggregate URL.
            URL trackURL = sessionURL;
            if(ti != null)
                trackURL = ti.AggreateURL;
            CmdPause CP = new CmdPause(trackURL);
            AddBaseHeaders(CP);
            AddAuthorization(CP);
            return CP;
        }
        public CmdSetParameter CreateSetParameter()
        {
            CmdSetParameter CSP = new CmdSetParameter(remoteURL);
            AddBaseHeaders(CSP);
            AddAuthorization(CSP);
            return CSP;
        }

        public CmdGetParameter CreateGetParameter()
        {
            CmdGetParameter CGP = new CmdGetParameter(remoteURL);
            AddBaseHeaders(CGP);
            AddAuthorization(CGP);
            return CGP;
        }

        #endregion

        #region "RTSP Interaction"
        /// <summary>
        /// Sends RTSP OPTIONS or GET_PARAMETER message in order to keep session alive.
        /// </summary>
        public bool SendKeepAlive()
        {
            // Holds lockSend for the whole build-and-send, so two keep-alives cannot take
            // interleaved sequence numbers and sends.
            lock(lockSend)
            {
                if (IsConnected)
                {
                    try
                    {
                        if (OptionsAsKeepAlive)
                            return Send(CreateOptions());
                        else
                            return Send(CreateGetParameter());
                    }
                    finally
                    {
                        // The timer restarts even if Send throws, so a failing send is retried
                        // only after the next full interval rather than on every loop pass.
                        timeKeepAlive = DateTime.Now;
                    }
                }
                // When disconnected the timer is left unchanged, so DoSendReceive tries again on
                // its next pass.
                return false;
            }
        }

        /// <summary>
        /// Sends RTSP DESCRIBE message.
        /// </summary>
        public void SendDescribe()
        {
            var message = CreateDescribe();
            // The result of Send is not returned. The reply arrives later through ProcessMessage,
            // which fills trackList and sessionURL.
            var start = Send(message);
        }

        /// <summary>
        /// Sends RTSP OPTIONS message.
        /// </summary>
        public void SendOptions()
        {
            var message = CreateOptions();
            var start = Send(message);
        }
        /// <summary>
        /// Sets credentials for authentication.
        /// </summary>
        /// <param name="Username">Username.</param>
        /// <param name="Password">Password.</param>
        public void SetCredentials(string Username, string Password)
        {
            // Credentials take effect on requests built after the server has sent a 401 challenge.
            // UpdateRequest can add them to a request that has already been built.
            credentialsAvailable = true;
            username = Username;
            password = Password;
        }
        #endregion
        #region "RTSP Housekeeping"
        /// <summary>
        /// Pairs a response with the pending request that has the same CSeq and removes that
        /// request from the list. A second response with the same CSeq therefore finds nothing.
        /// </summary>
        protected RtspRequest FindRequest(RtspResponse msg)
        {
            RtspRequest outMsgReq = null;
            HFCSeq msgSeq = null;
            HFCSeq outSeq = msg.GetCSeq();
            lock (requestList)
            {
                // A response without a CSeq is paired with the oldest pending request, or with
                // null when none are pending.
                if (outSeq == null)
                {
                    outMsgReq = requestList.FirstOrDefault();
                }
                else
                {
                    if (outMsgReq == null)
                        foreach (RtspRequest outReq in requestList)
                        {
                            msgSeq = outReq.GetCSeq();
                            if (msgSeq != null && msgSeq.SequenceNumber == outSeq.SequenceNumber)
                            {
                                outMsgReq = outReq;
                                break;
                            }
                        }
                }
                if (outMsgReq != null)
                    requestList.Remove(outMsgReq);
            }
            return outMsgReq;
        }
        // Clean old requests.
        protected int CleanOldReqest()
        {
            // Drops pending requests more than six seconds old. A response that arrives later is
            // not paired, so its DESCRIBE or SETUP data is not parsed.
            DateTime timeNow = DateTime.Now;
            int iCleaned = 0;
            if (requestList == null)
                return iCleaned;
            lock (requestList)
            {
                for (int i = 0; i < requestList.Count; i++)
                {
                    RtspRequest outCmd = requestList[i];
                    // Stops at the first null entry and returns the number removed so far.
                    if (outCmd == null)
                        return iCleaned;
                    if (outCmd.TimestampCreated.AddSeconds(6) < timeNow)
                    {
                        requestList.Remove(outCmd);
                        // Stepping the index back after a removal keeps the element that moved
                        // into slot i from being skipped.
                        i--;
                        iCleaned++;
                    }
                }
            }

            return iCleaned;
        }


        /// <summary>
        /// Adds the name from UserAgentName; subclasses may override this to change the header.
        /// </summary>
        protected virtual void AddUserAgent(BaseMessage msg)
        {
            HFUserAgent userAgentHfield = new HFUserAgent();
            userAgentHfield.Name = UserAgentName;
            msg.AddBaseHeader(userAgentHfield);
        }
        #endregion
        /// <summary>
        /// Each call uses up one sequence number, starting from 1 after Init. A request that is
        /// built but never sent still leaves a gap in the numbering.
        /// </summary>
        protected HFCSeq GetNewSequence()
        {
            HFCSeq newSeq = new HFCSeq();
            newSeq.SequenceNumber = (int)seqNum;
            seqNum++;
            return newSeq;
        }
        // DESCRIBE returns with Track ID's and a sdp-formatted description of each track.
        protected void ParseDescribeReply(RtspResponse response)
        {
            URL aSessionURL = null;
            TrackInfo trackInfo = null;

            // A Content-Base header becomes the session URL, which sets the base used for the
            // tracks below.
            HFContentBase contentBase = (HFContentBase)response.FindHeader(HeaderFieldTypes.ContentBase);
            if (contentBase != null) 
                sessionURL = contentBase.Url.Clone();
            // A reply without a body leaves trackList untouched and has changed at most
            // sessionURL.
            if (!response.HasContent)
                return;
            SdpMessage sdp = response.Sdp;
            // Session URL.
            SdpAttribute control = sdp.FindAttribute("control");
            // The session-level control replaces sessionURL only when it is an absolute URL, one
            // containing "//". A value of "*", an empty value or a relative value leaves it as it
            // was.
            if (control != null && control.KeyValue.Value != "*" && control.KeyValue.Value != "" && control.KeyValue.Value.IndexOf("//") != -1)
            {
                // Control String is a URL
                aSessionURL = new URL(control.KeyValue.Value);
                sessionURL = aSessionURL;
            }
            // Adds one TrackInfo for each media section that has a control attribute and skips the
            // others. Tracks are added to trackList, which only Init clears.
            foreach(BaseField bf in sdp.Fields)
            {
                if(bf.FieldType == FieldTypes.Media)
                {
                    SdpMedia media = (SdpMedia)bf;
                    control = media.FindAttribute("control");
                    if(control != null)
                    {
                        trackInfo = new TrackInfo();
                        trackInfo.MediaAttribute = media;
                        trackInfo.TrackID = control.KeyValue.Value;
                        // Each track gets its own copy of the session URL, so appending a track
                        // path during SETUP does not change sessionURL.
                        trackInfo.AggreateURL = sessionURL.Clone();
                        trackList.Add(trackInfo);
                    }
                }
            }
        }
        // SETUP returns with a Session ID and Transport parameters which define how data is to be sent to the client.
        protected void ParseSetupReply(RtspResponse response)
        {
            // Stores the Session ID used by later requests. A positive timeout in the header
            // replaces Timeout; otherwise the earlier value, 60 by default, stays.
            HFSession hfSession = (HFSession)response.FindHeader(HeaderFieldTypes.Session);
            if (hfSession != null)
            {
                sessionID = hfSession.SessionID;
                if (hfSession.TimeoutSeconds > 0) Timeout = hfSession.TimeoutSeconds;
            }
        }
        // PLAY does not return anything we need to track or report on
        protected virtual void ParsePlayReply(RtspResponse response)
        { }
        /// <summary>
        /// Adds an Authorization header only when there are both credentials and a stored
        /// WWW-Authenticate challenge. Otherwise the request goes out without one.
        /// </summary>
        protected void AddAuthorization(RtspRequest request)
        {
            if (!credentialsAvailable || authenticationHeader == null)
                return;
            HFAuthorization hfAuthorization = new HFAuthorization(authenticationHeader, request.RequestLine, username, password);
            request.AddBaseHeader(hfAuthorization);
        }

        /// <summary>
        /// Raises AuthenticationFailed; it does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnAuthenticationFailed(EventArgs e)
        {
            if (AuthenticationFailed != null)
                AuthenticationFailed(this, e);
        }

        protected override void ProcessMessage(RtspMessage msg)
        {
            // Anything that is not a response, such as a request from the server, goes straight to
            // the base handler.
            if (msg.MessageType != MessageTypes.Response)
            {
                base.ProcessMessage(msg);
                return;
            }
            // The lookup removes the request from requestList, so each request is paired with at
            // most one response.
            RtspRequest requestFound = FindRequest(msg.Response);
            if (requestFound != null)
            {
                msg.Response.RelatedRequest = requestFound;
                if (msg.Response.ResponseLine.ResponseCode == StatusCode.Unauthorized)
                {
                    // Stores the challenge from a 401 reply so that requests built afterwards
                    // carry Authorization. This is null when the reply has no WWW-Authenticate
                    // header.
                    authenticationHeader = (HFWwwAuth)msg.Response.FindHeader(HeaderFieldTypes.WwwAuthenticate);
                }

                // Look for a describe reply
                if (requestFound.MethodType == MethodTypes.Describe)
                    ParseDescribeReply(msg.Response);
                // Look for a setup reply
                if (requestFound.MethodType == MethodTypes.Setup)
                    ParseSetupReply(msg.Response);
                // Look for a play reply
                if (requestFound.MethodType == MethodTypes.Play)
                    ParsePlayReply(msg.Response);
            }
            // Every response reaches the base handler, whether or not it was paired, and a paired
            // one arrives with RelatedRequest already set.
            base.ProcessMessage(msg);
        }
        /// <summary>
        /// Adds the CSeq first, then User-Agent, then whatever headers the base class adds. Each
        /// call takes a new sequence number.
        /// </summary>
        public override void AddBaseHeaders(BaseMessage msg)
        {
            msg.AddBaseHeader(GetNewSequence());
            AddUserAgent(msg);
            base.AddBaseHeaders(msg);
        }
        #region [ Commands ]
        /// <summary>
        /// Prepares an already built request to be sent again, for example after a 401 reply. It
        /// swaps in a new CSeq and adds Authorization if a challenge and credentials are now known.
        /// It returns false only for null.
        /// </summary>
        public bool UpdateRequest(ref RtspRequest req)
        {
            RtspRequest cmd = req;
            if (cmd != null)
            {
                cmd.DeleteHeader(HeaderFieldTypes.CSeq);
                cmd.AddBaseHeader(GetNewSequence());
                AddAuthorization(cmd);
                return true;
            }
            return false;
        }

        #endregion
        /// <summary>
        /// A request is recorded before it goes out, so a response that comes back quickly can
        /// still be paired. Each send also prunes stale entries.
        /// </summary>
        public override bool Send(BaseMessage msg)
        {
            if (msg == null)
                return false;
            if (msg.MessageType == MessageTypes.Request)
            {
                lock (requestList)
                {
                    requestList.Add((RtspRequest)msg);
                    CleanOldReqest();
                }
            }
            return base.Send(msg);
        }
        /// <summary>
        /// With Timeout 60 the keep-alive goes out once 55 seconds have passed since the last one.
        /// Any Timeout of 5 or less gives a one-second interval.
        /// </summary>
        protected override bool DoSendReceive()
        {

            if (!DisableKeepAlive && Timeout > 0)
            {
                int timeout = Timeout - 5;
                if (timeout <= 0)
                    timeout = 1;
                // A keep-alive time in the future, as happens when the system clock is set back,
                // also triggers an immediate send and a reset of the timer.
                if (timeKeepAlive.AddSeconds(timeout) < DateTime.Now || timeKeepAlive > DateTime.Now)
                    SendKeepAlive();
            }
     
            return base.DoSendReceive();
        }
        private static List<TcpClient> clients = new List<TcpClient>();
    }
}
