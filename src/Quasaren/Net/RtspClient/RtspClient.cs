/*
 * Drives an RTSP client session from connection to playback and routes the media it receives.
 * InitSession resolves the local and remote addresses, reserves UDP port pairs for five fixed
 * tracks and starts a ClientSession. InitSetup then sends OPTIONS, DESCRIBE and one SETUP per
 * accepted media, and Start sends PLAY, so these must be called in that order. Each request goes
 * through SendAndGetResponse, which blocks on the session's lockSend monitor until
 * OnResponseReceived stores the matching reply in lastResponse and pulses it. SETUP replies are
 * matched to tracks by CSeq, and interleaved frames go to the track whose RTP or RTCP channel they
 * carry.
 */
using System;
using System.Collections.Generic;
using Quasaren.Net.RtspServer;
using Quasaren.Net.RtspClient;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.TorreTo.Sdp;
using System.Net;
using System.Net.Sockets;
using Quasaren.Net.TorreTo.Common;
using System.Net.NetworkInformation;
using Quasaren.Net.TorreTo.Rtp.Tracks;
using System.Linq;
using Seldelor.Utilities.Date;

namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// Owns one ClientSession and five track objects for its whole life. A session can be ended
    /// with Close and a new one begun with InitSession, because Close leaves State at NONE and
    /// InitSession requires it.
    /// </summary>
    public class RtspClient : IDisposable
    {
        /// <summary>
        /// Combined by bitwise OR. InitSetup only tests Audio, Video and BackAudio, and InitSession
        /// turns on two-way audio on the session when BackAudio is set.
        /// </summary>
        [Flags]
        public enum RtspClientSetup
        {
            Audio = 1,
            Video = 2,
            BackAudio = 4,
            // Metadata tracks are set up whatever the flags; the flag only names the wish.
            MetaData = 8,
            /// <summary>
            /// These aliases share the values above, so NeedAudio tests exactly like Audio.
            /// MediaAVWithDisableLiveSec equals Audio | Video, which is 3 and the constructor's
            /// default.
            /// </summary>
            NeedAudio = Audio,
            NeedVideo = Video,
            RtspSetupWithBackwardAudio = BackAudio,
            MediaAVWithDisableLiveSec = Audio | Video
        }
        private RtspClientSetup _clientSetup;
        public RtspClientSetup ClientSetup
        {
            get
            {
                return _clientSetup;
            }
            set
            {
                _clientSetup = value;
            }
        }

        /// <summary>
        /// Milliseconds. Every request in this class uses it in SendAndGetResponse, both as the
        /// deadline counted from sending and as the length of each single wait.
        /// </summary>
        private int timeoutRequest = 5000;
        public int TimeoutRequest
        {
            get
            {
                return timeoutRequest;
            }
            set
            {
                timeoutRequest = value;
            }
        }
        /// <summary>
        /// Time of the last keep-alive sent through KeepAlive; it holds the default DateTime until
        /// the first send.
        /// </summary>
        private DateTime timeKeepAlive;

        /// <summary>
        /// Stati im Protokoll
        /// </summary>
        public enum States
        {
            /// <summary>
            /// Within this class the state is set to NONE, INIT, OPTIONS, DESCRIBE, SETUP, PLAY,
            /// TEARDOWN, WAIT_TEARDOWN_REPLY, FORBIDDEN and AUTHENTICATION_FAILED. InitSession only
            /// starts from NONE, so a client left in any other state needs Close before it can
            /// connect again.
            /// </summary>
            NONE,
            ERROR,
            INIT,
            OPTIONS,
            WAIT_OPTIONS_REPLY,
            DESCRIBE,
            WAIT_DESCRIBE_REPLY,
            SETUP,
            WAIT_SETUP_REPLY,
            PLAY,
            WAIT_PLAY_REPLY,
            WAIT_TERMINATION,
            TEARDOWN,
            WAIT_TEARDOWN_REPLY,
            ENDSESSION,
            KEEPALIVE,
            WAIT_KEEPALIVE_REPLY,
            AUTHENTICATION_FAILED,
            FORBIDDEN,
            // Names the cameras use for the same states: no session, set up but not playing,
            // playing, and the credentials refused.
            NotConnected = NONE,
            /// <summary>
            /// Each alias equals the state it names, so comparing State with Live is the same as
            /// comparing it with PLAY, and ToString on such a value may yield either name.
            /// </summary>
            Stop = SETUP,
            Live = PLAY,
            DefaultPasswordRequired = AUTHENTICATION_FAILED,
		};

        /// <summary>
        /// Created once in the constructor by CreateRtspSession and never replaced. Its lockSend
        /// object is the monitor that pairs each request sent by SendAndGetResponse with the reply
        /// stored by OnResponseReceived.
        /// </summary>
        internal ClientSession rtspSession;
        /// <summary>
        /// The five track objects are built once in the constructor and reused for every session;
        /// InitTracks resets their buffers, ports and audio info before each new session.
        /// </summary>
        internal RtspTrackAudio audioTrack;
        /// <summary>
        /// Receives the second audio media of a DESCRIBE, or the sendonly one used for talkback, as
        /// chosen in ParseMediaDescribe.
        /// </summary>
        internal RtspTrackAudio backAudioTrack;
        internal RtspTrackVideo videoTrack;
        internal RtspTrackEvent eventTrack;
        internal RtspTrackMetadata metadataTrack;
        /// <summary>
        /// Keys are the TrackInfo entries of the last DESCRIBE, which CreateSendSetup fills with
        /// null values. ParseMediaDescribe then points each known media at one of the five tracks,
        /// and several keys may point at the same track. Unknown media types keep null and never
        /// get a SETUP.
        /// </summary>
        private Dictionary<TrackInfo, RtspTrack> tracks = new Dictionary<TrackInfo, RtspTrack>();
        /// <summary>
        /// When true, ParseMediaDescribe still maps audio media to a track but forces its codec to
        /// None, so this code does not mark them supported.
        /// </summary>
        private bool isAudioDisabled;
        public bool IsAudioDisabled
        {
            get
            {
                return isAudioDisabled;
            }
            set
            {
                isAudioDisabled = value;
            }
        }
        private bool quasarenClientMode = false;
        public bool QuasarenClientMode
        {
            get
            {
                return quasarenClientMode;
            }
            set
            {
                quasarenClientMode = value;
            }
        }

        /// <summary>
        /// The constructor assigns it before creating the session, so CreateRtspSession hands that
        /// value to the session. Assigning Owner later does not change the session's Owner here.
        /// </summary>
        public object Owner { get; set; }

        protected States state = States.NONE;
        /// <summary>
        /// OnResponseReceived writes it under rtspSession.lockSend, and SendAndGetResponse reads it
        /// under the same lock. It holds the newest reply, whatever request that reply answers.
        /// </summary>
        protected RtspResponse lastResponse = null;
        /// <summary>
        /// Both are set by InitSession. The remote address comes from the URL; the local one is the
        /// address on the same subnet, or IPAddress.Any when none matches.
        /// </summary>
        protected System.Net.IPAddress localIP = null;
        protected System.Net.IPAddress remoteIP = null;

        /// <summary>
        /// Search window for RTP port pairs. GetFreePortPair moves portRangeBegin past each pair it
        /// reserves, and InitTracks sets it back to 49152. The loop stops below portRangeEnd, so
        /// 65535 itself is never tried.
        /// </summary>
        protected int portRangeBegin = 49152;
        protected int portRangeEnd = 65535;

        // event handlers
        public event EventHandler ReplyOptions;
        public event EventHandler ReplyDescribe;
        public event EventHandler ReplySetup;
        public event EventHandler ReplyPlay;
        public event EventHandler ReplyTeardown;
        /// <summary>
        /// Raised with a null stream when the session connection closes, and with the stream's
        /// owner when a server BYE arrives. Both paths then close the client on the thread pool.
        /// </summary>
        public event MediaStreamEventHandler Bye;

        public event RtspSession.ResponseReceivedCallback ResponseReceived;
        public event RtspSession.RequestReceivedCallback RequestSending;

        /// <summary>
        /// When false, eventRtp and application media still get a track in the dictionary but are
        /// not marked supported here and receive no codec.
        /// </summary>
        protected bool enableMetadataStreams = true;

        public event EventHandler AuthorizationFailed;

        private System.Threading.Semaphore replySemaphore = new System.Threading.Semaphore(0, 32000);

        private List<string> stateHistory = new List<string>();

        /// <summary>
        /// Owner and ClientSetup are set before CreateRtspSession so an override can use them. The
        /// callbacks are wired before anything is sent, because SendAndGetResponse only wakes when
        /// OnResponseReceived runs.
        /// </summary>
        public RtspClient(object owner = null, RtspClientSetup setup = RtspClientSetup.Audio | RtspClientSetup.Video)
        {
            Owner = owner;
            ClientSetup = setup;
            rtspSession = CreateRtspSession();
            rtspSession.OnRequestSend = new RtspSession.RequestReceivedCallback(RtspRequestSendCallback);
            rtspSession.OnRequestReceived = new RtspSession.RequestReceivedCallback(RtspRequestReceivedCallback);
            rtspSession.OnResponseReceived = new RtspSession.ResponseReceivedCallback(RtspResponseReceivedCallback);
            rtspSession.OnInterleavedReceived = new RtspSession.InterleavedFrameReceivedCallback(RtspInterleavedFrameReceivedCallback);
            // Connection loss is reported through sess_ConnectionClosed, which raises Bye and then
            // closes this client.
            rtspSession.ConnectionClosed += new EventHandler(sess_ConnectionClosed);

            videoTrack = new RtspTrackVideo(this);
            audioTrack = new RtspTrackAudio(this);
            backAudioTrack = new RtspTrackAudio(this);
            eventTrack = new RtspTrackEvent(this);
            metadataTrack = new RtspTrackMetadata(this);
        }

        /// <summary>
        /// Runs from SendAndGetResponse while rtspSession.lockSend is held, so AuthorizationFailed
        /// handlers execute inside that lock.
        /// </summary>
        protected void OnAuthorizationFailed(EventArgs e)
        {
            State = States.AUTHENTICATION_FAILED;
            if (AuthorizationFailed != null)
                AuthorizationFailed(this, e);
        }

        /// <summary>
        /// Sums the received-packet counters of all five tracks. For example, 1200 video and 300
        /// audio packets with nothing on the others gives 1500.
        /// </summary>
        public long TotalRtpPacketsReceived 
        { 
            get 
            {
                long c = 0;
                if (AudioTrack != null)
                    c += AudioTrack.CountReceivedPackets;
                if (BackAudioTrack != null)
                    c += BackAudioTrack.CountReceivedPackets;
                if (VideoTrack != null)
                    c += VideoTrack.CountReceivedPackets;
                if (EventTrack != null)
                    c += EventTrack.CountReceivedPackets;
                if (MetadataTrack != null)
                    c += MetadataTrack.CountReceivedPackets;
                return c;
            } 
        }

        public RtspTrackAudio AudioTrack
        {
            get { return audioTrack; }
        }

        public RtspTrackAudio BackAudioTrack
        {
            get { return backAudioTrack; }
        }

        public RtspTrackVideo VideoTrack 
        {
            get { return videoTrack; }
        }

        public RtspTrackEvent EventTrack
        {
            get { return eventTrack; }
        }

        public RtspTrackMetadata MetadataTrack
        {
            get { return metadataTrack; }
        }

        public bool EnableMetadataStreams
        {
            get { return enableMetadataStreams; }
            set { enableMetadataStreams = value; }
        }
        public RtspResponse LastResponse
        {
            get { return lastResponse; }
        }
        internal IPAddress LocalIP
        {
            get { return localIP; }
        }
        internal IPAddress RemoteIP
        {
            get
            {
                return remoteIP;
            }
        }
        /// <summary>
        /// Assigning an equal value does nothing. Several methods write the state field directly,
        /// which has the same effect because the setter does nothing else.
        /// </summary>
        public States State
        {
            get
            {
                return state;
            }
            protected set
            {
                if (value != state)
                {
                    state = value;
                }
            }
        }

        /// <summary>
        /// Forwards to the session. It must be chosen before InitSession, because InitTracks only
        /// reserves UDP port pairs when the mode is UDP at that moment.
        /// </summary>
        public StreamingMode ConnectionType
        {
            get
            {
                return rtspSession.StreamingMode;
            }
            set
            {
                rtspSession.StreamingMode = value;
            }
        }
        public ClientSession RtspSession
        {
            get { return rtspSession; }
        }

        /// <summary>
        /// Called from the constructor, so an override in a derived class runs before that class's
        /// constructor body. It copies Owner into the new session.
        /// </summary>
        protected virtual ClientSession CreateRtspSession()
        {
            ClientSession s = new ClientSession();
            s.Owner = Owner;
            return s;
        }

        /// <summary>
        /// Raises Bye without a stream, then runs Close on the thread pool rather than inside the
        /// session's own event. This keeps rtspSession.Stop from being called within the
        /// ConnectionClosed handler.
        /// </summary>
        private void sess_ConnectionClosed(object sender, EventArgs e)
        {
            OnBye(new MediaStreamEventArgs(null));
            System.Threading.Tasks.Task.Run(() => Close());
        }

        /// <summary>
        /// Verbindungsaufbau zur Gegenstelle
        /// in zwei Schritten: 1.Session, 2.Stream setup
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool Init(string url)
        {
            // InitSetup is attempted only when the session started. If it then fails, the session
            // keeps running and State stays where the handshake stopped, so Close is needed before
            // another Init.
            bool ret = InitSession(url);
            // request stream setup configuration
            if (ret)
                ret = InitSetup();
            return ret;
        }

        public bool InitSession(string url)
        {
            // Only a client in NONE may start. INIT is set at once, so a second call made during
            // this one returns false.
            if (State != States.NONE)
                return false;
            State = States.INIT;

            URL u = new URL(url);
            remoteIP = u.AddressIP;
            // A URL whose host gives no address puts the state back to NONE, so the call can be
            // retried.
            if (remoteIP == null)
            {
                State = States.NONE;
                return false;
            }

            // Prefers the local IPv4 address that shares a subnet with the remote host; with no
            // match, IPAddress.Any is passed to the session instead.
            localIP = GetLocalIP(remoteIP);
            if (localIP == null)
            {
                localIP = IPAddress.Any;
            }
            // Tracks are reset and their UDP ports reserved before the session starts, so every
            // track has its RTP port ready when CreateSetupTrack builds SETUP.
            InitTracks();

            bool ret = rtspSession.Init(localIP.ToString(), 0, url);
            if (ret)
            {
                // The two-way audio flag is set before Start. A failed Init resets the state to
                // NONE.
                if (ClientSetup.HasFlag(RtspClientSetup.BackAudio))
                    rtspSession.IsOnvif2WayAudio = true;
                rtspSession.Start();
            }
            else
            {
                State = States.NONE;
            }
            return ret;
        }

        public bool InitSetup()
        {
            // Only valid right after InitSession. Each OnReply handler advances State, so on
            // failure the state shows the last step that got a reply.
            if (State != States.INIT)
                return false;
            RtspResponse sr;
            bool ret = false;
            //
            // OPTIONS 
            //
            sr = SendAndGetResponse(RtspSession.CreateOptions(), timeoutRequest);
            // OnReplyOptions runs before the status check, so a refused OPTIONS passes through
            // OPTIONS and ends at FORBIDDEN. A null reply leaves State at INIT.
            if (sr != null)
            {
                OnReplyOptions(new EventArgs());
                if (sr.ResponseLine.ResponseCode == StatusCode.Forbidden)
                {
                    // Zugriff verweigert
                    state = States.FORBIDDEN;
                    return false;
                }
                else
                {
                    // The whole reply text is searched. For example, a Public header listing only
                    // OPTIONS, DESCRIBE, SETUP, PLAY and TEARDOWN makes the session use OPTIONS
                    // for keep-alive.
                    if (!sr.ToString().Contains("GET_PARAMETER"))
                        rtspSession.OptionsAsKeepAlive = true;
                }
            }
            else
                return false;

            //
            // DESCRIBE, den verwendeten Codec herausfinden
            // jetzt haben wir Video und/oder Audio herausgefunden
            //
            sr = SendAndGetResponse(RtspSession.CreateDescribe(), timeoutRequest);
            if (sr != null)
            {
                // An Unauthorized reply returns before OnReplyDescribe, so State stays OPTIONS and
                // the track list is not rebuilt.
                if (sr.ResponseLine.ResponseCode == StatusCode.Unauthorized)
                    return false;

                // OnReplyDescribe rebuilds the tracks dictionary through CreateSendSetup, and this
                // must happen before the keys are walked below. A reply for another method, or
                // with a status other than OK or Unauthorized, then ends the setup.
                OnReplyDescribe(new EventArgs());
                if (sr.ResponseLine.ResponseCode == StatusCode.Forbidden)
                {
                    // Zugriff verweigert
                    state = States.FORBIDDEN;
                    return false;
                }
                ret = CheckResponseAgainstRequest(sr, MethodTypes.DESCRIBE);
                // The keys are copied with ToList because ParseMediaDescribe writes values into
                // the same dictionary while the loop walks it.
                if (!ret)
                    return false;

                // request channel codecs
                foreach (var ti in tracks.Keys.ToList())
                    ParseMediaDescribe(ti);
            }
            else
                return false;
            //
            // SETUP
            //
            int cResponses = 0;
            // cResponses counts SETUP replies that carried a Transport header. Any exception in
            // this loop ends the setup with false and leaves State at DESCRIBE.
            try
            {
                foreach (TrackInfo key in tracks.Keys)
                {
                    tracks.TryGetValue(key, out RtspTrack t);
                    // Tracks with no case here, such as event and metadata tracks or unmapped
                    // media, fall through to the setup below. A continue inside the switch skips
                    // to the next track, not just out of the switch.
                    switch (t?.StreamType)
                    {
                        case TrackType.Audio:
                            {
                                // Talkback audio needs BackAudio in ClientSetup and ordinary audio
                                // needs Audio. For example, with the default Audio | Video a
                                // sendonly audio media is skipped.
                                if (((RtspTrackAudio)t).AudioInfo.Talkback &&
                                    (ClientSetup & RtspClientSetup.BackAudio) == 0)
                                    continue;
                                if (!((RtspTrackAudio)t).AudioInfo.Talkback &&
                                    (ClientSetup & RtspClientSetup.Audio) == 0)
                                    continue;
                            }
                            break;
                        case TrackType.Video:
                            {
                                // Video is set up only when ClientSetup contains Video.
                                if ((ClientSetup & RtspClientSetup.Video) == 0)
                                    continue;
                            }
                            break;
                    }

                    // Unsupported media and media without a track yield null and are skipped
                    // without sending anything.
                    CmdSetup cmdSetup = ProcessSetupTrack(key);
                    if (cmdSetup != null)
                    {
                        sr = SendAndGetResponse(cmdSetup, timeoutRequest);
                        if (sr != null)
                        {
                            if (sr.ResponseLine.ResponseCode == StatusCode.Forbidden)
                            {
                                // Zugriff verweigert
                                state = States.FORBIDDEN;
                                return false;
                            }
                            ret = CheckResponseAgainstRequest(sr, MethodTypes.SETUP);
                            // A failed check aborts only while the video track is not yet
                            // initialised. Once video is prepared, later SETUP replies that fail
                            // the check still go on to the Transport handling.
                            if (!ret && !VideoTrack.IsInitialized)
                                return false;

                            // create Port-Info for Stream Data
                            HFTransport hfTransport = sr.FindHeader(HeaderFieldTypes.E_TRANSPORT) as HFTransport;
                            if (hfTransport != null)
                            {
                                // The reply's CSeq, or -1 when it has none, selects the track in
                                // PrepareStream. It is compared with the CSeq stored when that
                                // track's SETUP was built.
                                int cseq = -1;
                                var cseqHdr = sr.GetCSeq();
                                if (cseqHdr != null)
                                    cseq = cseqHdr.SequenceNumber;
                                PrepareStream(cseq, hfTransport);
                                cResponses++;
                            }
                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            // With no usable Transport reply, OnReplySetup is not raised and State stays DESCRIBE.
            // Otherwise State becomes SETUP and Start may follow.
            if (cResponses > 0)
                OnReplySetup(new EventArgs());
            else
                return false;

            return true;
        }

        /// <summary>
        /// Runs once per session from InitSession. It drops the talkback packetiser and restarts
        /// the port search at 49152. In UDP mode it then reserves one RTP/RTCP pair per track, in
        /// the order video, audio, back audio, event, metadata.
        /// </summary>
        protected virtual void InitTracks()
        {
            trackTalkback = null;
            portRangeBegin = 49152;
            if (ConnectionType == StreamingMode.UDP)
            {
                // Each pair starts after the previous one because GetFreePortPair advances
                // portRangeBegin. For example, if 49152 to 49155 are free, video gets 49152/49153
                // and audio gets 49154/49155.
                videoTrack.MediaPorts = GetFreePortPair(System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                audioTrack.MediaPorts = GetFreePortPair(System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                backAudioTrack.MediaPorts = GetFreePortPair(System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                eventTrack.MediaPorts = GetFreePortPair(System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                metadataTrack.MediaPorts = GetFreePortPair(System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
            }

            // Fresh AudioInfo objects matter because ParseMediaDescribe sends an audio media to
            // the back-audio track when AudioTrack.AudioInfo already has Bits above zero.
            AudioTrack.AudioInfo = new AudioInfo();
            BackAudioTrack.AudioInfo = new AudioInfo();
            videoTrack.ClearBuffer();
            audioTrack.ClearBuffer();
            backAudioTrack.ClearBuffer();
            eventTrack.ClearBuffer();
            metadataTrack.ClearBuffer();
        }

        public bool Start()
        {
            // Already playing counts as success, and any state other than SETUP is refused. Only a
            // reply that passes CheckResponseAgainstRequest moves State to PLAY.
            if (State == States.PLAY)
                return true;
            if (State != States.SETUP)
                return false;

            CmdPlay cmdPlay = rtspSession.CreatePlay();
            RtspResponse response = SendAndGetResponse(cmdPlay, timeoutRequest);
            if (response != null)
            {
                if (response.ResponseLine.ResponseCode == StatusCode.Forbidden)
                {
                    // Zugriff verweigert
                    state = States.FORBIDDEN;
                    return false;
                }
                if (!CheckResponseAgainstRequest(response, MethodTypes.PLAY))
                    return false;
                OnReplyPlay(new EventArgs());
                return true;
            }
            return false;
        }

        public bool PlayNoAV()
        {
            // Allowed from SETUP or PLAY. PLAY is sent to the AggreateURL of the eventRtp media
            // instead of the session URL.
            if (State != States.SETUP && State != States.PLAY)
                return false;

            var ti = GetEventTrackInfo();
            CmdPlay cmdPlay = rtspSession.CreatePlay();
            cmdPlay.RequestLine.RequestURL = ti.AggreateURL;
            RtspResponse response = SendAndGetResponse(cmdPlay, timeoutRequest);
            if (response != null)
            {
                if (response.ResponseLine.ResponseCode == StatusCode.Forbidden)
                {
                    // Zugriff verweigert
                    state = States.FORBIDDEN;
                    return false;
                }
                if (!CheckResponseAgainstRequest(response, MethodTypes.PLAY))
                    return false;
                OnReplyPlay(new EventArgs());
                return true;
            }
            return false;
        }

        public bool Pause()
        {
            if (State != States.PLAY)
                return false;

            // CreatePauseCmd is given no TrackInfo here. State becomes INIT on any reply other
            // than Forbidden, whatever its status, and Start accepts only SETUP or PLAY.
            CmdPause cmd = CreatePauseCmd(null);
            RtspResponse response = SendAndGetResponse(cmd, timeoutRequest);
            if (response != null)
            {
                if (response.ResponseLine.ResponseCode == StatusCode.Forbidden)
                {
                    // Zugriff verweigert
                    state = States.FORBIDDEN;
                    return false;
                }
                                    
                State = States.INIT;
                return true;
            }
            return false;
        }

        public bool PauseAV()
        {
            // Sends one PAUSE per video and audio media found, in that order, and leaves State at
            // PLAY. It fails when neither media exists, on the first missing reply, or on
            // Forbidden; other status codes are not checked.
            if (State != States.PLAY)
                return false;

            TrackInfo ti;
            List<CmdPause> cmdl = new List<CmdPause>();
            ti = GetVideoTrackInfo();
            if (ti != null)
                cmdl.Add(CreatePauseCmd(ti));
            ti = GetAudioTrackInfo();
            if (ti != null)
                cmdl.Add(CreatePauseCmd(ti));

            if (cmdl.Count > 0)
            {
                foreach (CmdPause cmd in cmdl)
                {
                    RtspResponse response = SendAndGetResponse(cmd, timeoutRequest);
                    if (response != null)
                    {
                        if (response.ResponseLine.ResponseCode == StatusCode.Forbidden)
                        {
                            // Zugriff verweigert
                            state = States.FORBIDDEN;
                            return false;
                        }
                    }
                    else return false;
                }
            }
            else
                return false;

            return true;
        }

        public bool KeepAlive()
        {
            // Sends at most one keep-alive per 3000 ms; calls in between return true without
            // sending.
            if (timeKeepAlive.IsTimeout(3000))
            {
                timeKeepAlive = DateTime.Now;
                return RtspSession?.SendKeepAlive() == true;
            }
            return true;
        }

        /// <summary>
        /// RTP packetiser for outgoing talkback audio. It is kept while the codec stays the same
        /// and is cleared by InitTracks.
        /// </summary>
        private TrackPlaying trackTalkback = null;
        
        private bool NeedNewTalkbackTrack(Codec c)
        {
            // For example, a first G711_ALAW frame creates a packetiser, further G711_ALAW frames
            // reuse it, and a G711_ULAW frame replaces it.
            if (trackTalkback == null || trackTalkback.Track.Codec != c)
                return true;
            return false;
        }

        private DateTime timeTalkback = DateTime.Now;

        /// <summary>
        /// Talkback goes over the back-audio track when it has a media stream, otherwise over the
        /// main audio track.
        /// </summary>
        public RtspTrackAudio GetActiveTalkbacTrack()
        {
            // Onvif RTSP streaming?
            if (BackAudioTrack.mediaStream == null)
                return AudioTrack;
            return BackAudioTrack;
        }

        /// <summary>
        /// Queues one encoded frame on the talkback packetiser and sends its RTP packets
        /// interleaved on the track's RTP channel. Returns true if any send succeeded, and false
        /// when the track has no stream or an exception occurs before the first send.
        /// </summary>
        public bool SendAudio(Codec compression, byte[] audioBytes)
        {
            bool sent = false;
            try
            {
                RtspInterleaved ri = null;
                RtpPacket rp = null;
                // Caps the packets taken per call at five; a frame that packetises into seven
                // packets sends five here.
                int cRtp = 5;
                RtspTrackAudio ta = GetActiveTalkbacTrack();
                if (ta.mediaStream != null)
                {
                    if (NeedNewTalkbackTrack(compression))
                    {
                        RtpMediaTrack trk = RtpMediaTrack.CreateMediaTrack(compression);
                        trk.ClearOldFrames = false;
                        // The packetiser is bound to the interleaved RTP channel of the stream
                        // chosen above, and ClearOldFrames is turned off before the first frame is
                        // added.
                        trackTalkback = new TrackPlaying(trk, ta.mediaStream.interleavedRTP);
                    }

                    trackTalkback.Track.AddFrame(audioBytes, DateTime.MinValue, true);
                    do
                    {
                        rp = trackTalkback.GetNextPacket();
                        if (rp != null)
                        {
                            cRtp--;
                            int ch = ta.mediaStream.interleavedRTP;
                            ri = new RtspInterleaved(ch, rp.ToBinary());

                            sent |= rtspSession.Send(ri);
                        }
                        if (cRtp < 1)
                            break;
                    } while (rp != null);
                }
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                s = s ?? "";
            }
            return sent;
        }

        #region Events
        protected virtual void OnBye(MediaStreamEventArgs e)
        {
            if (Bye != null)
                Bye(this, e);
        }

        protected virtual void OnReplyOptions(EventArgs e)
        {
            // Each OnReply handler sets State before raising its event, so subscribers already see
            // the new state.
            State = States.OPTIONS;
            if (ReplyOptions != null)
                ReplyOptions(this, e);
        }

        protected virtual void OnReplyDescribe(EventArgs e)
        {
            State = States.DESCRIBE;
            if (ReplyDescribe != null)
                ReplyDescribe(this, e);

            // Runs after the ReplyDescribe subscribers, so they see the tracks dictionary before
            // it is rebuilt.
            CreateSendSetup(); // prepare tracks
        }

        protected virtual void OnReplySetup(EventArgs e)
        {
            State = States.SETUP;
            // The session is marked Connected once SETUP has succeeded, and again on PLAY.
            RtspSession.State = RtspState.Connected;
            if (ReplySetup != null)
                ReplySetup(this, e);
        }

        protected virtual void OnReplyPlay(EventArgs e)
        {
            State = States.PLAY;
            RtspSession.State = RtspState.Connected;
            if (ReplyPlay != null)
                ReplyPlay(this, e);
        }

        protected virtual void OnReplyTeardown(EventArgs e)
        {
            // Unlike the other handlers, this one runs its subscribers before State changes to
            // TEARDOWN.
            if (ReplyTeardown != null)
                ReplyTeardown(this, e);
            State = States.TEARDOWN;
            RtspSession.State = RtspState.None;
        }

        protected virtual void OnResponseReceived(RtspResponse response)
        {
            if (ResponseReceived != null)
                ResponseReceived(response);
            // ResponseReceived subscribers run before the reply is stored. If a SendAndGetResponse
            // call is waiting, the lock is free only while it sits in Monitor.Wait, and PulseAll
            // then wakes it to examine lastResponse.
            lock (rtspSession.lockSend)
            {
                lastResponse = response;
                System.Threading.Monitor.PulseAll(rtspSession.lockSend);
            }
        }

        protected virtual void OnRequestSending(RtspRequest request)
        {
            if (RequestSending != null)
                RequestSending(request);
        }

        #endregion

        /// <summary>
        /// Gets a free port
        /// </summary>
        /// <param name="st"></param>
        /// <param name="pt"></param>
        /// <param name="rangeBegin"></param>
        /// <param name="rangeEnd"></param>
        /// <returns>Port number or 0 on error</returns>
        public static int GetFreePort(System.Net.Sockets.SocketType st, System.Net.Sockets.ProtocolType pt, int rangeBegin, int rangeEnd)
        {
            // Tries to bind an IPv4 socket to each port from rangeBegin up to rangeEnd - 1 and
            // returns the first that binds. The socket is closed at once, so the port is not held;
            // 0 means no port bound.
            int port = 0;
            for (int i = rangeBegin; i < rangeEnd; i++)
            {
                IPEndPoint u_ipep = new IPEndPoint(IPAddress.Any, i);
                System.Net.Sockets.Socket u_newsock = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, st, pt);
                try
                {
                    u_newsock.Bind(u_ipep);
                    port = i;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    continue;
                }
                finally
                {
                    u_newsock.Close();
                }
                break;
            }
            return port;
        }
        public PortPair GetFreePortPair(System.Net.Sockets.SocketType st, System.Net.Sockets.ProtocolType pt)
        {
            // The static reserved set is locked for the whole search, so clients on other threads
            // cannot pick the same pair at the same time.
            PortPair pp = new PortPair();
            lock (RtspTrack.RESEVERD_UDP_PORTS)
            {
                bool found = false;
                int rtcp = 0;
                // Looks for an even port whose odd successor also binds. rtcp holds the pending
                // even port, or 0 while none is pending, and hitting a reserved port clears it.
                for (int i = portRangeBegin; i < portRangeEnd; i++)
                {
                    if (RtspTrack.RESEVERD_UDP_PORTS.Contains(i))
                    {
                        rtcp = 0;
                        continue;
                    }

                    // With a pending even port only odd ports are tried, otherwise only even ones.
                    // For example, from 49152 a bind on 49152 makes it pending and a bind on 49153
                    // completes the pair; a failure on 49153 clears it and the search restarts at
                    // 49154.
                    if (rtcp > 0)
                    {
                        if (i % 2 == 0)
                            continue;
                    }
                    else if (i % 2 != 0)
                        continue;

                    IPEndPoint u_ipep = new IPEndPoint(IPAddress.Any, i);
                    System.Net.Sockets.Socket u_newsock = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, st, pt);
                    try
                    {
                        u_newsock.Bind(u_ipep);
                        if (rtcp + 1 == i)
                        {
                            pp.rtp = rtcp;
                            pp.rtcp = i;
                            found = true;
                            break;
                        }
                        else
                            rtcp = i;
                    }
                    catch (System.Net.Sockets.SocketException)
                    {
                        // A port that fails to bind also drops the pending even port, so a pair is
                        // never split across a gap.
                        rtcp = 0;
                        continue;
                    }
                    finally
                    {
                        u_newsock.Close();
                    }
                }
                // When a pair was found, the search start moves past it and both ports enter the
                // shared reserved set. The test sockets are closed, so only the set keeps other
                // clients off these ports. If nothing was found, pp is returned as created and
                // nothing is reserved.
                if (pp.rtcp > 0)
                {
                    portRangeBegin = pp.rtcp + 1;
                    RtspTrack.RESEVERD_UDP_PORTS.Add(pp.rtp);
                    RtspTrack.RESEVERD_UDP_PORTS.Add(pp.rtcp);
                }

            }
            return pp;
        }

        /// <summary>
        /// Shared by all clients. The interface list is fetched again when it is missing, or once
        /// IsTimeout reports 15000 ms since the last fetch.
        /// </summary>
        private static DateTime timeRefreshNIC;
        private static NetworkInterface[] nics;
        private static NetworkInterface[] NetworkInterfaces
        {
            get
            {
                if (nics == null ||
                    timeRefreshNIC.IsTimeout(15000))
                {
                    nics = NetworkInterface.GetAllNetworkInterfaces();
                    timeRefreshNIC = DateTime.Now;
                }
                return nics;
            }
        }
        private IPAddress GetLocalIP(IPAddress remoteIP)
        {
            NetworkInterface[] nics = NetworkInterfaces;
            var byteRemoteIP = remoteIP.GetAddressBytes();

            foreach (NetworkInterface adapter in nics)
            {
                foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork &&
                        ip.IPv4Mask != null)
                    {
                        byte[] mask = ip.IPv4Mask.GetAddressBytes();
                        byte[] sameNetwork = ip.Address.GetAddressBytes();

                        bool found = true;
                        for (int i = 0; i < mask.Length; i++)
                            if ((mask[i] & sameNetwork[i]) != (mask[i] & byteRemoteIP[i]))
                            {
                                found = false;
                                break;
                            }
                        if (found)
                            return ip.Address;
                    }
                }
            }
            return null;
        }
        private bool isState(States purportedState)
        {
            return state == purportedState;
        }
        protected virtual void CreateSendSetup()
        {
            // Rebuilds the tracks dictionary from the session's track list, with each key starting
            // without a track. With zero tracks the dictionary stays empty, and InitSetup later
            // fails because cResponses stays 0.
            uint num = rtspSession.GetTrackCount();
            if (num == 0)
            {
                // error: zero tracks
            }
            tracks.Clear();
            for (uint trun = 0; trun < num; trun++)
            {
                TrackInfo ti = rtspSession.GetTrackInfo(trun);
                tracks[ti] = null;
                

                // State ERROR stops the rebuild early, leaving only the tracks added so far.
                if (state == States.ERROR)
                    return;
            }
        }
        private CmdSetup ProcessSetupTrack(TrackInfo ti)
        {
            // Media not marked supported get no SETUP.
            if (!ti.IsSupported)
                return null;
            return CreateSetupTrack(ti);
        }

        protected virtual CmdSetup CreateSetupTrack(TrackInfo ti)
        {
            CmdSetup cmd = null;
            RtspTrack t;
            // Builds a SETUP only for media mapped to a track, using that track's RTP port. The
            // last argument is true only for an audio track whose ReceiveOnly is false; for other
            // tracks the null-conditional yields null, which is not equal to false.
            if (tracks.TryGetValue(ti, out t) && t != null)
            {
                cmd = rtspSession.CreateSetup(ti, (uint)t.MediaPorts.rtp, (t as RtspTrackAudio)?.ReceiveOnly == false);
                // The CSeq is stored on the track so PrepareStream can match the SETUP reply to
                // it.
                t.cSeqSetupReq = cmd.GetCSeq().SequenceNumber;
            }
            return cmd;
        }

        protected virtual CmdPause CreatePauseCmd(TrackInfo ti)
        {
            return rtspSession.CreatePause(ti);
        }

        protected TrackInfo GetTrackInfo(string media)
        {
            // Returns the first session track whose SDP media name equals the given string
            // exactly, or null.
            uint anzahltracks = rtspSession.GetTrackCount();
            for (uint i = 0; i < anzahltracks; i++)
            {
                TrackInfo ti = rtspSession.GetTrackInfo(i);
                if (ti.MediaAttribute.Media == media)
                    return ti;
            }
            return null;
        }
        protected TrackInfo GetVideoTrackInfo()
        {
            return GetTrackInfo("video");
        }
        protected TrackInfo GetAudioTrackInfo()
        {
            return GetTrackInfo("audio");
        }
        protected TrackInfo GetEventTrackInfo()
        {
            return GetTrackInfo("eventRtp");
        }
        public RtspResponse SendAndGetResponse(RtspRequest request, int timeout)
        {
            // c counts the sends allowed. Each Unauthorized reply to this request lets
            // UpdateRequest rework the request, which is then sent again until c reaches zero.
            int c = RtspSession.MaximumAuthenticationAttempts;
            do
            {
                // The lock is held for the whole exchange, so concurrent callers run one at a
                // time. Monitor.Wait releases it while waiting, which lets OnResponseReceived
                // store the reply.
                lock (rtspSession.lockSend)
                {
                    DateTime dt = DateTime.Now;
                    bool sent = rtspSession.Send(request);
                    if (!sent)
                        return null;
                    // wait
                    while (true)
                    {
                        // The deadline is checked before each wait, and each wait may take the
                        // full timeout again. Unrelated replies can therefore stretch one exchange
                        // beyond timeout.
                        if (dt.AddMilliseconds(timeout) < DateTime.Now)
                            return null;
                        bool received = System.Threading.Monitor.Wait(rtspSession.lockSend, timeout);
                        if (received)
                        {
                            RtspResponse response = lastResponse;
                            if (response != null)
                            {
                                // Replies are matched to the request by reference. A reply for
                                // another request is discarded and the wait goes on.
                                if (response.RelatedRequest == request)
                                {
                                    if (response.ResponseLine.ResponseCode == StatusCode.Unauthorized)
                                    {
                                        // With MaximumAuthenticationAttempts of 3, a first
                                        // Unauthorized leaves c at 2 and resends, and a second
                                        // leaves 1 and resends. A third leaves 0, raises
                                        // AuthorizationFailed and waits again, returning null once
                                        // a wait times out.
                                        if (--c > 0)
                                        {
                                            rtspSession.UpdateRequest(ref request);
                                            break;
                                        }
                                        else
                                            OnAuthorizationFailed(new EventArgs());
                                    }
                                    else
                                        return lastResponse;
                                }
                                else
                                    lastResponse = null;
                            }
                        }
                        else
                            return null;
                    }
                }
            } while (c > 0);

            return null;
        }

        internal void OnServerSendBYE(object sender, EventArgs e)
        {
            // Only BYEs from an RtpStream act here. Bye is raised with the stream's owner, then
            // Close and a reset to NONE run on the thread pool.
            RtpStream sender_stream = sender as RtpStream;
            if (sender_stream != null)
            {
                OnBye(new MediaStreamEventArgs(sender_stream.owner));
                System.Threading.Tasks.Task.Run(() =>
                    {
                        Close();
                        State = States.NONE;
                    }
                );
            }
        }
        protected bool CheckResponseAgainstRequest(RtspResponse response, MethodTypes expectedRequestMethod)
        {
            // Accepts OK or Unauthorized only when the reply is tied to a request of the expected
            // method. For example, a 200 OK whose related request is SETUP fails a DESCRIBE check.
            StatusCode sc = response.ResponseLine.ResponseCode;
            if (sc != StatusCode.OK &&
                sc != StatusCode.Unauthorized)
                return false;
            RtspRequest request = response.RelatedRequest;
            if (request == null ||
                request.MethodType != expectedRequestMethod)
                return false;
            return true;
        }
        // Callbacks on sending and receiving rtsp requests (Methods)
        protected virtual void RtspRequestSendCallback(RtspRequest request)
        {
            OnRequestSending(request);
        }

        protected virtual void RtspRequestReceivedCallback(RtspRequest request)
        {

        }

        protected virtual void RtspResponseReceivedCallback(RtspResponse response)
        {
            OnResponseReceived(response);
        }

        protected virtual bool PrepareStream(int cseq, HFTransport trans)
        {
            // Tracks are tried in the order video, audio, back audio, event, metadata. The first
            // whose stored SETUP CSeq equals the reply's takes the Transport header; no match
            // returns false, which InitSetup does not check.
            if (cseq == videoTrack.cSeqSetupReq)
                return videoTrack.PrepareStream(trans);
            if (cseq == audioTrack.cSeqSetupReq)
                return audioTrack.PrepareStream(trans);
            if (cseq == backAudioTrack.cSeqSetupReq)
                return backAudioTrack.PrepareStream(trans);
            if (cseq == eventTrack.cSeqSetupReq)
                return eventTrack.PrepareStream(trans);
            if (cseq == metadataTrack.cSeqSetupReq)
                return metadataTrack.PrepareStream(trans);
            return false;
        }

        protected void RtspInterleavedFrameReceivedCallback(RtspInterleaved interleaved)
        {
            // Null and empty frames are dropped before dispatch.
            if (interleaved == null)
                return;
            if (interleaved.Length == 0)
                return;
            RtspInterleavedFrameReceived(interleaved);
        }

        protected virtual bool RtspInterleavedFrameReceived(RtspInterleaved interleaved)
        {
            // All RTP channels are checked before any RTCP channel, and the first initialised
            // track whose channel matches receives the data. For example, with video on channels 0
            // and 1, a frame on channel 1 reaches video's AddRtcpData. Frames on any other channel
            // return false.
            if (videoTrack.IsInitialized && interleaved.Channel == videoTrack.mediaStream.interleavedRTP)
            {
                if (videoTrack.mediaStream.Participiant != null)
                    videoTrack.mediaStream.Participiant.AddRtpData(interleaved.Data);
                return true;
            }
            if (audioTrack.IsInitialized && interleaved.Channel == audioTrack.mediaStream.interleavedRTP)
            {
                if (audioTrack.mediaStream.Participiant != null)
                    audioTrack.mediaStream.Participiant.AddRtpData(interleaved.Data);
                return true;
            }
            if (backAudioTrack.IsInitialized && interleaved.Channel == backAudioTrack.mediaStream.interleavedRTP)
            {
                if (backAudioTrack.mediaStream.Participiant != null)
                    backAudioTrack.mediaStream.Participiant.AddRtpData(interleaved.Data);
                return true;
            }
            if (eventTrack.IsInitialized && interleaved.Channel == eventTrack.mediaStream.interleavedRTP)
            {
                if (eventTrack.mediaStream.Participiant != null)
                    eventTrack.mediaStream.Participiant.AddRtpData(interleaved.Data);
                return true;
            }
            if (metadataTrack.IsInitialized && interleaved.Channel == metadataTrack.mediaStream.interleavedRTP)
            {
                if (metadataTrack.mediaStream.Participiant != null)
                    metadataTrack.mediaStream.Participiant.AddRtpData(interleaved.Data);
                return true;
            }

            // RTCP frames go to the participant's AddRtcpData. A track with no participant still
            // claims the frame and returns true without passing it on.
            if (videoTrack.IsInitialized && interleaved.Channel == videoTrack.mediaStream.InterleavedRTCP)
            {
                if (videoTrack.mediaStream.Participiant != null)
                    videoTrack.mediaStream.Participiant.AddRtcpData(interleaved.Data);
                return true;
            }
            if (audioTrack.IsInitialized && interleaved.Channel == audioTrack.mediaStream.InterleavedRTCP)
            {
                if (audioTrack.mediaStream.Participiant != null)
                    audioTrack.mediaStream.Participiant.AddRtcpData(interleaved.Data);
                return true;
            }
            if (backAudioTrack.IsInitialized && interleaved.Channel == backAudioTrack.mediaStream.InterleavedRTCP)
            {
                if (backAudioTrack.mediaStream.Participiant != null)
                    backAudioTrack.mediaStream.Participiant.AddRtcpData(interleaved.Data);
                return true;
            }
            if (eventTrack.IsInitialized && interleaved.Channel == eventTrack.mediaStream.InterleavedRTCP)
            {
                if (eventTrack.mediaStream.Participiant != null)
                    eventTrack.mediaStream.Participiant.AddRtcpData(interleaved.Data);
                return true;
            }
            if (metadataTrack.IsInitialized && interleaved.Channel == metadataTrack.mediaStream.InterleavedRTCP)
            {
                if (metadataTrack.mediaStream.Participiant != null)
                    metadataTrack.mediaStream.Participiant.AddRtcpData(interleaved.Data);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Determines the codecs and assigns the tracks for setup.
        /// </summary>
        protected virtual void ParseMediaDescribe(TrackInfo ti)
        {
            // Every media type this code knows is mapped to a track, even when its codec is not
            // supported. IsSupported is set only when a codec was found, or for event and metadata
            // media when those are enabled.
            Codec cc = Codec.None;

            if (ti.MediaAttribute.Media == "video")
            {
                tracks[ti] = videoTrack;

                SdpMedia media = ti.MediaAttribute;
                var vi = VideoTrack.VideoInfo;
                vi.Height = 0;
                vi.Width = 0;
                // The custom header is cleared before parsing so only parameter sets from this
                // DESCRIBE are kept. An unsupported codec leaves the media unmarked.
                videoTrack.CustomHeader = null;
                cc = ParseVideoTrack(media, VideoTrack.VideoInfo);
                videoTrack.Codec = cc;
                if (cc != Codec.None)
                    ti.IsSupported = true;
            }
            else if (ti.MediaAttribute.Media == "audio")
            {
                cc = Codec.None;                
                SdpMedia media = ti.MediaAttribute;
                RtspTrackAudio at = AudioTrack;
                AudioInfo ai = new AudioInfo();
                cc = ParseAudioTrack(media, ai);
                // Disabling audio keeps the mapping and the parsed AudioInfo but clears the codec,
                // so the media is not marked supported.
                if (IsAudioDisabled)
                    cc = Codec.None;
                // A sendonly media goes to the back-audio track, and so does any audio media that
                // comes after AudioTrack already got an AudioInfo with Bits above zero. For
                // example, a PCMA receive media followed by a sendonly PCMU media fill AudioTrack
                // and then BackAudioTrack.
                if (ai.Talkback || AudioTrack.AudioInfo.Bits > 0)
                    at = BackAudioTrack;
                tracks[ti] = at;
                at.AudioInfo = ai;
                at.Codec = cc;
                if (cc != Codec.None)
                    ti.IsSupported = true;
            }
            else if (ti.MediaAttribute.Media == "eventRtp")
            {
                tracks[ti] = EventTrack;

                // With metadata streams disabled, the event media stays mapped but is not marked
                // supported here.
                if (!EnableMetadataStreams)
                    return;

                Event(ti);
                EventTrack.Codec = Codec.EventRtp;
            }
            else if (ti.MediaAttribute.Media == "application")
            {
                tracks[ti] = MetadataTrack;

                if (!EnableMetadataStreams)
                    return;

                ti.IsSupported = true;
                MetadataTrack.Codec = Codec.MetadataRtp;
            }
        }
        private Codec ParseVideoTrack(SdpMedia videoMedia, VideoInfo vi)
        {
            // Only the first format with an rtpmap is examined, since the loop breaks after it.
            // Formats without an rtpmap count only when their number maps to PayloadType.JPEG, and
            // a later rtpmap format can replace that choice.
            Codec codec = Codec.None;
            //
            // RFC 2327: <media> <port> <transport> <fmt list>
            // 
            // Bsp: m=video 20000 RTP/AVP 31
            if (videoMedia == null)
                return codec;

            if (videoMedia.MediaFormats != null)
            {
                int cfm = 0;
                string[] fmts = new string[videoMedia.MediaFormats.Count];
                foreach (string fmt in videoMedia.MediaFormats)
                {
                    fmts[cfm] = fmt;
                    cfm++;
                }
                string sMedia;
                for (int k = 0; k < cfm; k++)
                {
                    SdpAttribute rtpmap = videoMedia.FindRtpMap(fmts[k]);
                    if (rtpmap == null)
                    {
                        int payloadNum = -1;

                        if (int.TryParse(fmts[k], out payloadNum))
                        {
                            PayloadType pt = (PayloadType)payloadNum;
                            if ((int)pt != payloadNum)
                                continue;

                            switch (pt)
                            {
                                case PayloadType.JPEG:
                                    codec = Codec.JPEG;
                                    break;
                            }
                        }
                        continue;
                    }
                    if (rtpmap.KeyValueList.Count <= 0)
                        continue;

                    AttributeKeyValue akv = rtpmap.KeyValueList[0];

                    // The rtpmap key is matched as given, so the tests below are case-sensitive.
                    // For example, 'H264/90000' matches the H264 branch.
                    string sUppercase = akv.Key;
                    if (sUppercase.IndexOf("H263") != -1)
                    {
                        // H263/90000
                        // Hardcoremaessig ohne Sprop
                        SdpAttribute attrFramesize = videoMedia.FindAttribute("framesize");
                        if (attrFramesize != null)
                        {
                            if (attrFramesize.KeyValueList.Count > 0)
                            {
                                string s = attrFramesize.KeyValueList[0].Key;
                                int n = s.IndexOf('-');
                                if (n != -1)
                                {
                                }
                            }
                        }
                    }
                    else if (sUppercase.IndexOf("H263-1998/") != -1 ||
                             sUppercase.IndexOf("H263-2000/") != -1)
                    {
                        // siehe RFC 2429: H263+
                        codec = Codec.H263P;
                    }
                    else if (sUppercase.IndexOf("MP4V-ES/") != -1)
                    {
                        // MPEG-4 Part 2 gets its size from the hex config in fmtp. Without a
                        // readable VOL the size is zero, and the size check after the loop drops
                        // the codec.
                        codec = Codec.MPEG4P2;
                        SdpAttribute attrFmtp = videoMedia.FindAttribute("fmtp");
                        if (attrFmtp != null)
                        {
                            AttributeKeyValue fmtAttrToken = attrFmtp.FindKeyValue("config");
                            if (fmtAttrToken != null)
                            {
                                sMedia = fmtAttrToken.Value;
                                byte[] MPEG4Media = HexString.HexStringToBytes(sMedia);
                                MPEG4Headers.VOL vol = MPEG4Headers.GetVideoObjectLayer(MPEG4Media, 0);
                                if (vol != null)
                                {
                                    vi.Height = (int)vol.video_object_layer_height;
                                    vi.Width = (int)vol.video_object_layer_width;
                                }
                                else
                                {
                                    vi.Height = 0;
                                    vi.Width = 0;
                                }
                            }
                        }
                    }
                    else if (sUppercase.IndexOf("H264/") != -1)
                    {
                        // H264/90000
                        // Hex-SPS und Hex-PPS in der Fmtp-Zeile
                        // 16 Bit Laenge + Inhalt + 16 Bit Laenge + Inhalt
                        // SPS und PPS reinschreiben (ohne 0,0,0,1)
                        codec = Codec.H264;
                        // The size is reset, then taken from an SPS in sprop-parameter-sets, a
                        // comma-separated list of base64 parameter sets. An empty entry ends the
                        // list, so 'a,,b' reads only 'a'.
                        vi.Width = 0;
                        vi.Height = 0;
                        SdpAttribute attrFmtp = videoMedia.FindAttribute("fmtp");
                        if (attrFmtp != null)
                        {
                            AttributeKeyValue fmtAttrToken = attrFmtp.FindKeyValue("sprop-parameter-sets");
                            if (fmtAttrToken != null)
                            {
                                var list = new System.Collections.Generic.List<byte>();
                                var arrs = fmtAttrToken.Value.Split(',');
                                foreach (var s in arrs)
                                {
                                    if (string.IsNullOrEmpty(s))
                                        break;

                                    byte[] bSps = Convert.FromBase64String(s);
                                    byte[] bit = null;
                                    int indexSps = 0;
                                    // searchSps is true when the decoded set lacks
                                    // AvcParser.NAL_INDICATOR. Only such sets are copied into
                                    // CustomHeader, each prefixed with that indicator.
                                    bool searchSps = !BitStream.FindBytes(bSps, 0, bSps.Length, AvcParser.NAL_INDICATOR, out indexSps);
                                    if (!searchSps)
                                        indexSps += 3;
                                    if (indexSps < 0 || indexSps >= bSps.Length)
                                        continue;

                                    byte nalu_type = 0;
                                    // The NAL type is the low five bits of the header byte, so
                                    // 0x67 gives 7 (SPS) and 0x68 gives 8 (PPS). Sets of other
                                    // types are not copied.
                                    nalu_type = (byte)(bSps[indexSps] & 0x1f);
                                    if (nalu_type == 0x7) // SPS?
                                    {
                                        // The SPS is parsed from the byte after its header byte to
                                        // fill width and height. A null result leaves them at
                                        // zero, which H264 tolerates in the size check.
                                        var m = AvcParser.H264_SPS.FromBinary(bSps, indexSps + 1);
                                        if (m != null)
                                        {
                                            vi.Width = m.Width;
                                            vi.Height = m.Height;
                                        }
                                        bit = new byte[bSps.Length - indexSps];
                                        System.Array.Copy(bSps, indexSps, bit, 0, bit.Length);
                                    }
                                    else if(nalu_type == 0x8) // PPS?
                                    {
                                        bit = new byte[bSps.Length - indexSps];
                                        System.Array.Copy(bSps, indexSps, bit, 0, bit.Length);
                                    }
                                    if (searchSps && bit != null)
                                    {
                                        list.AddRange(AvcParser.NAL_INDICATOR);
                                        list.AddRange(bit);
                                    }
                                }
                                if (list.Count > 0)
                                    videoTrack.CustomHeader = list.ToArray();
                            }
                        }
                    }
                    else if (sUppercase.IndexOf("H265/") != -1)
                    {
                        // H265/90000
                        List<byte> list = new List<byte>();

                        // HEVC parameter sets come from sprop-parameter-sets, or from separate
                        // sprop-sps, sprop-pps and sprop-vps values when that key is missing.
                        // Without any fmtp the size may come from a cliprect attribute instead.
                        codec = Codec.HVEC;
                        vi.Width = 0;
                        vi.Height = 0;
                        SdpAttribute attrFmtp = videoMedia.FindAttribute("fmtp");
                        if (attrFmtp != null)
                        {
                            AttributeKeyValue fmtAttrToken = attrFmtp.FindKeyValue("sprop-parameter-sets");
                            byte[] bSps = null;
                            byte[] bVps = null;
                            byte[] bPps = null;

                            if (fmtAttrToken != null)
                            {
                                var arrs = fmtAttrToken.Value.Split(',');
                                foreach (var s in arrs)
                                {
                                    if (string.IsNullOrEmpty(s))
                                        break;

                                    byte[] bSSp = Convert.FromBase64String(s);
                                    int indexSps = 0;
                                    bool searchSps = !BitStream.FindBytes(bSSp, 0, bSSp.Length, AvcParser.NAL_INDICATOR, out indexSps);
                                    if (!searchSps)
                                        indexSps += 3;
                                    if (indexSps < 0 || indexSps >= bSSp.Length)
                                        continue;

                                    byte nalu_type = 0;
                                    // The type is read from the header byte through
                                    // HevcFrame.NAL_MASK and a right shift of one. In a standard
                                    // HEVC header, 0x40 gives 32 (VPS) and 0x42 gives 33 (SPS); a
                                    // later set of the same type replaces an earlier one.
                                    nalu_type = (byte)((bSSp[indexSps] & HevcFrame.NAL_MASK) >> 1);
                                    if (nalu_type == HevcFrame.NAL_VPS)
                                    {// VPS?
                                        bVps = new byte[bSSp.Length - indexSps];
                                        System.Array.Copy(bSSp, indexSps, bVps, 0, bVps.Length);
                                    }
                                    else
                                    if (nalu_type == HevcFrame.NAL_SPS)
                                    {// SPS?
                                        bSps = new byte[bSSp.Length - indexSps];
                                        System.Array.Copy(bSSp, indexSps, bSps, 0, bSps.Length);
                                    }
                                    else
                                    if (nalu_type == HevcFrame.NAL_PPS)
                                    { // PPS?
                                        bPps = new byte[bSSp.Length - indexSps];
                                        System.Array.Copy(bSSp, indexSps, bPps, 0, bPps.Length);
                                    }
                                }
                            }
                            else
                            {
                                fmtAttrToken = attrFmtp.FindKeyValue("sprop-sps");
                                if (fmtAttrToken != null)
                                    bSps = Convert.FromBase64String(fmtAttrToken.Value);
                                fmtAttrToken = attrFmtp.FindKeyValue("sprop-pps");
                                if (fmtAttrToken != null)
                                    bPps = Convert.FromBase64String(fmtAttrToken.Value);
                                fmtAttrToken = attrFmtp.FindKeyValue("sprop-vps");
                                if (fmtAttrToken != null)
                                    bVps = Convert.FromBase64String(fmtAttrToken.Value);
                            }

                            // The header is assembled as VPS, PPS, then SPS, each prefixed with
                            // AvcParser.NAL_INDICATOR unless it already contains it. The SPS is
                            // then located again in that buffer to read width and height.
                            if (bVps != null)
                            {
                                if (BitStream.IndexOfBytes(bVps, 0, bVps.Length, AvcParser.NAL_INDICATOR) < 0)
                                    list.AddRange(AvcParser.NAL_INDICATOR);
                                list.AddRange(bVps);
                            }
                            if (bPps != null)
                            {
                                if (BitStream.IndexOfBytes(bPps, 0, bPps.Length, AvcParser.NAL_INDICATOR) < 0)
                                    list.AddRange(AvcParser.NAL_INDICATOR);
                                list.AddRange(bPps);
                            }
                            if (bSps != null)
                            {
                                if (BitStream.IndexOfBytes(bSps, 0, bSps.Length, AvcParser.NAL_INDICATOR) < 0)
                                    list.AddRange(AvcParser.NAL_INDICATOR);
                                list.AddRange(bSps);

                                bSps = HevcFrame.FindSPS(list.ToArray());
                                var m = AvcParser.HEVC_SPS.FromBinary(bSps, 0);
                                if (m != null)
                                {
                                    vi.Width = m.Width;
                                    vi.Height = m.Height;
                                }
                            }
                            if (list.Count > 0)
                                videoTrack.CustomHeader = list.ToArray();
                        }
                        else
                        {
                            attrFmtp = videoMedia.FindAttribute("cliprect");
                            if (attrFmtp != null)
                            {
                                try
                                {
                                    // The third and fourth comma-separated values become width and
                                    // height, so '0,0,480,640' gives Width 480 and Height 640. A
                                    // parse failure leaves the value being parsed, and any after
                                    // it, at zero.
                                    string[] split= attrFmtp.KeyValue.Value.Split(',');
                                    vi.Width = int.Parse(split[2].Trim());
                                    vi.Height = int.Parse(split[3].Trim());
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    else if (sUppercase.IndexOf("JPEG") != -1)
                    {
                        codec = Codec.JPEG;
                    }
                    int clockrate = 90000;
                    int ln = sUppercase.IndexOf("/");
                    if (ln != -1)
                        clockrate = Int32.Parse(sUppercase.Substring(ln + 1));
                    // Ends the format loop after the first rtpmap format, whatever its codec.
                    break;
                }
                // Codecs other than JPEG, H264 and HEVC need a known size. For example, MP4V-ES
                // without a usable config drops to None, and the media is not set up.
                if (VideoTrack.VideoInfo.Width == 0 ||
                    VideoTrack.VideoInfo.Height == 0)
                    if (codec != Codec.JPEG &&
                        codec != Codec.H264 &&
                        codec != Codec.HVEC)
                        codec = Codec.None;
            }
            return codec;
        }

        private Codec ParseAudioTrack(SdpMedia audioMedia, AudioInfo ai)
        {
            Codec codec = Codec.None;
            //
            // RFC 2327: <media> <port> <transport> <fmt list>
            // 
            // Bsp: m=audio 20002 RTP/AVP 0
            // Bsp: m=audio 16254 RTP/AVP 97\r\na=recvonly\r\na=rtpmap:97")
            //
            if (audioMedia != null)
            {
                if (audioMedia.MediaFormats != null)
                {
                    // Any 'sendonly' text in the media marks it as talkback. Unlike video, every
                    // format is walked and each recognised one overwrites the codec, so the last
                    // one wins.
                    if (audioMedia.ToString().Contains("sendonly"))
                        ai.Talkback = true;
                    foreach (string fmt in audioMedia.MediaFormats)
                    {
                        SdpAttribute rtpmap = audioMedia.FindRtpMap(fmt);
                        if (rtpmap == null)
                        {
                            int payloadNum = -1;

                            if (int.TryParse(fmt, out payloadNum))
                            {
                                PayloadType pt = (PayloadType)payloadNum;
                                if ((int)pt != payloadNum)
                                    continue;

                                switch(pt)
                                {
                                    // Static payloads without an rtpmap set fixed parameters; PCMA
                                    // gets 8 bits, 8000 Hz and one channel.
                                    case PayloadType.PCMA:
                                         codec = Codec.G711_ALAW;
                                        ai.Bits = 8;
                                        ai.SamplingFrequency = 8000;
                                        ai.Channels = 1;
                                        break;
                                    case PayloadType.PCMU:
                                        codec = Codec.G711_ULAW;
                                        ai.Bits = 16;
                                        ai.SamplingFrequency = 8000;
                                        ai.Channels = 1;
                                        break;
                                }
                            }
                            continue;
                        }
                        if (rtpmap.KeyValueList.Count <= 0)
                            continue;

                        AttributeKeyValue akv = rtpmap.KeyValueList[0];

                        string sUL = akv.Key.ToUpper(); // PCMA/8000/1
                        // Bits is cleared and the rate is taken from the text after the first
                        // slash. For 'PCMU/16000' that is 16000, while 'PCMA/8000/1' fails to
                        // parse and the fallback below sets 8000.
                        ai.Bits = 0;
                        ai.SamplingFrequency = ParseAudioFrequency(sUL);
                        if (sUL.IndexOf("PCMA") != -1)
                        {
                            codec = Codec.G711_ALAW;
                        }
                        else if (sUL.IndexOf("PCMU") != -1)
                        {
                            codec = Codec.G711_ULAW;
                        }
                        else if(!ai.Talkback)
                        {
                            // Talkback media accept only PCMA and PCMU; any other codec name
                            // leaves the codec as an earlier format set it.
                            if (sUL.IndexOf("AMR") != -1)
                            {
                                codec = Codec.AMR;
                                ai.Bits = 8;
                                ai.SamplingFrequency = 8000;
                            }
                            else if (sUL.IndexOf("L16") != -1)
                            {
                                codec = Codec.L16;
                                ai.Bits = 16;
                            }
                            else if (sUL.IndexOf("L8") != -1)
                            {
                                // L8 shares Codec.L16 and differs only in Bits being 8.
                                codec = Codec.L16;
                                ai.Bits = 8;
                            }
                            else if (sUL.Contains("DVI4"))  // DVI4/16000 || DVI4/11025 || DVI4/8000 ... "ADM"
                            {
                                codec = Codec.DVI4;
                                // A rate named in the text overrides the parsed one only for 16000
                                // and 8000, so 'DVI4/11025' keeps the parsed 11025.
                                if (sUL.Contains("16000"))
                                    ai.SamplingFrequency = 16000;
                                else
                                    if (sUL.Contains("8000"))
                                    ai.SamplingFrequency = 8000;
                                ai.Bits = 16;
                                ai.Channels = 2;
                            }
                            else if (sUL.Contains("G726"))  // RFC 3551: G726-40 || G726-32 || G726-24 || G726-24
                            {
                                codec = Codec.ADPCM;
                                ai.SamplingFrequency = 8000;
                                // G726 bits per sample follow the variant: 40 gives 5, 32 gives 4,
                                // 24 gives 3 and 16 gives 2. An unnamed variant keeps 5.
                                int bits = 5;
                                if (sUL.Contains("G726-40"))
                                    bits = 5;
                                else
                                    if (sUL.Contains("G726-32"))
                                    bits = 4;
                                else
                                        if (sUL.Contains("G726-24"))
                                    bits = 3;
                                else
                                            if (sUL.Contains("G726-16"))
                                    bits = 2;
                                ai.Bits = bits;

                                ai.Channels = 1;

                            }
                        }

                        // Fallbacks for values still unknown: 8000 Hz, 8 bits and one channel.
                        if (ai.SamplingFrequency < 1)
                            ai.SamplingFrequency = 8000;
                        if (ai.Bits == 0)
                            ai.Bits = 8;
                        if (ai.Channels == 0)
                            ai.Channels = 1;
                    }
                }
            }
            return codec;
        }
        private void Event(TrackInfo ti)
        {
            // Event media need no codec parsing and are simply marked supported.
            ti.IsSupported = true;
        }
        private int ParseAudioFrequency(string codecString)
        {
            // Parses the number after the first slash, or returns -1. 'AMR/8000' gives 8000, while
            // 'L16/44100/2', a string with no slash, or one ending in a slash all give -1.
            int p = codecString.IndexOf('/');
            int sampling = p;
            if (p > 0 && sampling < codecString.Length - 1)
            {
                int i = 0;
                if (Int32.TryParse(codecString.Substring(++sampling), out i))
                    return i;
            }
            return -1;
        }
        //-----------------------------------------------
        public bool Teardown()
        {
            // Sends TEARDOWN only on a connected session and does not wait for a reply. State
            // becomes NONE once the send succeeds, and stays WAIT_TEARDOWN_REPLY if the send fails
            // or throws.
            if(rtspSession.IsConnected)
            {
                try
                {
                    CmdTeardown cmd = rtspSession.CreateTeardown();
                    State = States.WAIT_TEARDOWN_REPLY;
                    if (rtspSession.Send(cmd))
                    {
                        State = States.NONE;
                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        public virtual void Close(bool stopConnection = true)
        {
            // TEARDOWN goes out before the connection stops. With stopConnection false the session
            // stays up while the tracks are closed; either way State ends at NONE, so InitSession
            // can run again.
            Teardown();
            if(stopConnection)
                rtspSession.Stop();
            videoTrack.Close();
            audioTrack.Close();
            backAudioTrack.Close();
            eventTrack.Close();
            metadataTrack.Close();
            State = States.NONE;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes the tracks and the session without sending TEARDOWN; only Close sends it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                videoTrack.Dispose();
                audioTrack.Dispose();
                backAudioTrack.Dispose();
                eventTrack.Dispose();
                metadataTrack.Dispose();
                if (rtspSession != null)
                    rtspSession.Dispose();
            }
        }
    }
}
