/*
 * Opens live video for one device channel and buffers the incoming frames for the caller to read.
 * The constructor creates a BelleMexLiveSession and wires its callbacks to this class. InitSession
 * opens and starts that session, then Play asks for the channel's stream. An OpenLiveVideo reply
 * prepares tracks in a lazily created TracksContainer, and each IFrameResponse is fed into it,
 * from where GetNextFrame pulls frames. Pause stops the session but keeps the channel and stream
 * choice, and Resume re-inits and plays them again. DoSendReceive lets the caller drive session
 * I/O without a thread.
 */
using System;
using RenriFen.Enums;
using RenriFen.Interfaces;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using RenriFen.Sessions;
using Quasaren.Common.Base.DataStream;

namespace RenriFen.Clients
{
    public class BelleMexLiveClient : BelleMexClient
    {
        private TracksContainer tracksContainer;
        /// <summary>
        /// Created on first use, so Pause, Close or GetNextFrame never see null even before any
        /// track exists.
        /// </summary>
        private TracksContainer TracksContainer
        {
            get {
                if (tracksContainer == null) tracksContainer = new TracksContainer();
                return tracksContainer;
            }
        }
        
        /// <summary>
        /// A false return stops tracks being prepared for the opened channel.
        /// </summary>
        public delegate bool LiveVideoOpened(int channel);

        private LiveVideoOpened OnLiveVideoOpened;

        protected BelleMexLiveSession LiveSession { get => (BelleMexLiveSession)Session; set => Session = value; }
        /// <summary>
        /// -1 until Play succeeds. After that it holds the channel that Resume replays and that
        /// PtzCommand targets.
        /// </summary>
        private int channelID = -1;
        private bool isMainStream = true;
        private uint videoPlaybackId = uint.MaxValue;
        public BelleMexLiveClient(string user, string pass, int timeout) : base(user, pass, timeout)
        {
            LiveSession = new BelleMexLiveSession(this, false);
            LiveSession.SetCredentials(user, pass);
            LiveSession.OnRequestSent = RequestSentCallback;
            LiveSession.OnRequestReceived = RequestReceivedCallback;
            LiveSession.OnResponseSent = ResponseSentCallback;
            LiveSession.OnResponseReceived = ResponseReceivedCallback;
            LiveSession.OnOpenLiveVideoReceived = OpenLiveVideoReceivedCallback;
            LiveSession.OnLiveVideoDataReceived = LiveVideoDataReceivedCallback;
            LiveSession.OnOpenLiveVideoSent = OpenLiveVideoRequestSentCallback;
            LiveSession.ConnectionClosed += ConnectionClosedCallback;
            LiveSession.Timeout = timeout;
            State = States.None;
        }
        /// <summary>
        /// Locks on this instance. It is allowed from None or PauseLive so that Resume can reopen a
        /// paused client. videoOpened is cast with "as", so a delegate of any other type leaves no
        /// handler.
        /// </summary>
        public bool InitSession(string url, uint sessionId, Delegate videoOpened)
        {
            lock (this)
            {
                if (State != States.None && State != States.PauseLive)
                {
                    return false;
                }
                State = States.Init;
                bool ok = LiveSession.Init(url, sessionId);
                if (ok)
                {
                    ok = Session.Start();
                    if (!ok)
                    {
                        State = States.None;
                        return ok;
                    }
                    OnLiveVideoOpened = videoOpened as LiveVideoOpened;
                }
                else
                {
                    State = States.None;
                }
                return ok;
            }
        }

        /// <summary>
        /// Refused while already playing. Only a reply that passes the OpenLiveVideo check records
        /// the channel and stream and moves the state to PlayLiveVideo; anything else resets it to
        /// None.
        /// </summary>
        public bool Play(int channelID, bool isMainStream, bool resume = false)
        {
            if (State == States.PlayLiveVideo) return false;
            bool ok = false;
            try
            {
                BelleMexResponse response = SendAndGetResponse(LiveSession.CreateOpenLiveVideoQuestion(channelID, isMainStream), timeoutRequest);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.OpenLiveVideo, true);
                    if (!ok)
                    {
                        State = States.None;
                        return false;
                    }
                    this.channelID = channelID;
                    this.isMainStream = isMainStream;
                    State = States.PlayLiveVideo;
                    return true;
                }
            } catch (Exception ex) {
            }
            State = States.None;
            return false;
        }

        /// <summary>
        /// Tracks are closed before the session stops. The channel and stream fields are kept for
        /// Resume.
        /// </summary>
        public bool Pause() {
            if (State != States.PlayLiveVideo) return false;
            this.TracksContainer.CloseTracks();
            LiveSession.Stop();
            State = States.PauseLive;
            return true;
        }

        /// <summary>
        /// Works only after Pause. It re-inits with the new url and session id and then replays the
        /// remembered channel and stream.
        /// </summary>
        public bool Resume(string url,uint sessionId, LiveVideoOpened liveVideoOpened)
        {
            if (State != States.PauseLive) return false;
            bool ok = InitSession(url, sessionId, liveVideoOpened);
            if (ok)
            {                
                ok = Play(this.channelID, this.isMainStream, true);
            }
            return ok;
        }

        /// <summary>
        /// Only allowed while playing, and it targets the channel from the last Play. It uses the
        /// unlocked send with a fixed wait of 1000.
        /// </summary>
        public bool PtzCommand(PtzCommand ptzCommand, uint presetIndex, uint speed)
        {
            bool ok = false;
            if (State != States.PlayLiveVideo) return ok;
            try
            {
                BelleMexRequest req = LiveSession.CreatePtzControlQuestion(channelID, ptzCommand, presetIndex, speed);
                BelleMexResponse response = SendAndGetResponseUnlocked(req, 1000);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.PtzControl, true);
                    if (ok) return ok;
                }
            }
            catch (Exception ex) { }
            return ok;
        }

        public bool DoSendReceive()
        {
            return LiveSession.DoSendReceiveWithoutThread();
        }

        /// <summary>
        /// After the base handling, frame responses go to the session's OnLiveVideoDataReceived,
        /// which the constructor points at LiveVideoDataReceivedCallback.
        /// </summary>
        protected override void ResponseReceivedCallback(BelleMexResponse response)
        {
            base.ResponseReceivedCallback(response);
            if (response != null)
            {
                if (response is IFrameResponse)
                {
                    LiveSession.OnLiveVideoDataReceived(response);
                }
            }
        }

        protected virtual void LiveVideoDataReceivedCallback(BelleMexResponse response)
        {             
            if (response != null)
            {                
                this.TracksContainer.ProcessFrameResponse(response);
            }
        }

        protected virtual void OpenLiveVideoReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool ok = Session.IsMessageOk(response);
                if (!ok) return;
                OpenLiveVideoResponse openLiveVideoResponse = response as OpenLiveVideoResponse;
                if (openLiveVideoResponse == null) return;
                // When a handler is set, a false result stops track setup. The tracks are prepared
                // for the channel in the response.
                if (OnLiveVideoOpened != null) ok = OnLiveVideoOpened(openLiveVideoResponse.ChannelID);
                if (!ok) return;

                this.TracksContainer.PrepareTracks(this, openLiveVideoResponse.ChannelID);
            }
        }

        protected virtual void OpenLiveVideoRequestSentCallback(BelleMexRequest request)
        {
            if (request != null)
            {
                OpenLiveVideoRequest openLiveVideoRequest = request as OpenLiveVideoRequest;
                if (openLiveVideoRequest == null) return;                
            }
        }

        protected virtual void CloseLiveVideoReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool ok = Session.IsMessageOk(response);
                if (!ok) return;
                CloseLiveVideoResponse closeLiveVideoResponse = response as CloseLiveVideoResponse;
                if (closeLiveVideoResponse == null) return;
                
                this.TracksContainer.CloseTracks();                
            }
        }

        /// <summary>
        /// Reads from the container, creating it first if needed.
        /// </summary>
        public DataFrame GetNextFrame()
        {
            return this.TracksContainer.GetNextFrame();
        }

        /// <summary>
        /// Closes tracks after base.Close and resets the channel and state, so Resume is refused
        /// until InitSession and Play run again.
        /// </summary>
        public override void Close()
        {
            base.Close();
            this.TracksContainer.CloseTracks();
            channelID = -1;
            State = States.None;
        }
    }
}
