/*
 * Drives playback of recorded video from a device. InitSession starts the playback session and
 * stores the delegate that decides whether to open a channel. Play sends a start request and moves
 * the client into the playback state, and Pause, Resume and Stop send control or end requests
 * keyed by the playback id. The session reports back through the callbacks wired in the
 * constructor: a start response records the playback id, asks the delegate, and then prepares the
 * track container. Frame responses then go into that container, and the frame accessors read them
 * out. State, channelID and videoPlaybackId are shared between the public calls and these
 * callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using RenriFen.Enums;
using RenriFen.Interfaces;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using RenriFen.Sessions;
using RenriFen.Utils;

using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;

namespace RenriFen.Clients
{
    public class BelleMexPlaybackClient : BelleMexClient
    {
        /// <summary>
        /// Called with the channel number when a start response arrives; returning false keeps the
        /// track container from being prepared for that playback.
        /// </summary>
        public delegate bool PlaybackVideoOpened(int channel);

        /// <summary>
        /// Holds -1 until a channel is known; Play, the start-request-sent callback and the
        /// ChannelID setter set it, and Close puts it back to -1.
        /// </summary>
        private int channelID = -1;
		private bool isDownloading = false;

        private TracksContainer tracksContainer;

        /// <summary>
        /// Stays null when InitSession gets a delegate of another type, because the as cast fails;
        /// the start callback then prepares tracks without asking.
        /// </summary>
        private PlaybackVideoOpened OnPlaybackVideoOpened;
        
		private bool isMainStream = true;

        //Video Frame variable
        private uint videoPlaybackId = 0xFFFFFFFF;

        //timestamp variables
        private DateTime lastVideoFrameReceivedTimestamp;
        private DateTime PlaybackStartTime = DateTime.MinValue;

        #region Properties

        /// <summary>
        /// Created on first use, so frame reads, prepares and closes all reach one instance, even
        /// when Close runs before any playback.
        /// </summary>
        private TracksContainer TracksContainer
        {
            get
            {
                if (tracksContainer == null)
                    tracksContainer = new TracksContainer();
                return tracksContainer;
            }
        }

        /// <summary>
        /// The constructor stores a BelleMexPlaybackSession in the base Session, so this cast holds
        /// as long as Session is not replaced by another type.
        /// </summary>
        protected BelleMexPlaybackSession PlaybackSession
        {
            get { return (BelleMexPlaybackSession)Session; }
            set { Session = value; }
        }

        public bool PlaybackPaused
        {
            get
            {
                if (State == BelleMexClient.States.PausePlayback)
                    return true;
                return false;
            }
        }

        internal BelleMexRecordingDataInquireClient RecordingDataInqureClient;

        #endregion

        #region Initializers

        public BelleMexPlaybackClient(string user, string pass, int timeout)
            : this(user, pass, timeout, 80)
        {}

        /// <summary>
        /// Builds the recording inquire client on its own session with the same port, then points
        /// every session hook at this class's virtual callbacks. Start is called only in
        /// InitSession, so every hook is in place before any traffic flows.
        /// </summary>
        public BelleMexPlaybackClient(string user, string pass, int timeout, int wwwPort = 80)
            : base(user, pass, timeout)
        {
            RecordingDataInqureClient = new BelleMexRecordingDataInquireClient(this, new BelleMexRecordingDataInquireSession(this, wwwPort));
            PlaybackSession = new BelleMexPlaybackSession(this, wwwPort, true);

            PlaybackSession.SetCredentials(user, pass);

            PlaybackSession.OnRequestSent = RequestSentCallback;
            PlaybackSession.OnRequestReceived = RequestReceivedCallback;

            PlaybackSession.OnResponseSent = ResponseSentCallback;
            PlaybackSession.OnResponseReceived = ResponseReceivedCallback;
            PlaybackSession.OnPlaybackStartReceived = PlaybackStartReceivedCallback;
            PlaybackSession.OnPlaybackEndReceived = PlaybackEndReceivedCallback;
            PlaybackSession.OnPlaybackControlReceived = PlaybackControlReceivedCallback;
            // ResponseReceivedCallback calls this hook for every IFrameResponse, so this
            // assignment is what routes decoded frames into the track container.
            PlaybackSession.OnPlaybackVideoDataReceived = PlaybackVideoDataReceivedCallback;

            PlaybackSession.OnRemoteRecodingPlaybackStartSent = OnRemoteRecordingPlaybackRequestSentCallback;

            PlaybackSession.ConnectionClosed += ConnectionClosedCallback;

            PlaybackSession.Timeout = timeout;

            State = States.None;

            lastVideoFrameReceivedTimestamp = DateTime.MinValue;
        }

        #endregion

        #region Services

        /// <summary>
        /// Runs under a lock and is refused unless State is None, PausePlayback or Stop, so a
        /// client that is initialising or playing is not set up twice. State becomes Init first and
        /// drops back to None if Init or Start fails. On success it stays Init until Play moves it
        /// on.
        /// </summary>
        public bool InitSession(String url, uint sessionId, System.Delegate videoOpened, bool isDownloading = false)
        {
            lock (this)
            {
                if (this.State != BelleMexClient.States.None && this.State != BelleMexClient.States.PausePlayback &&
                    this.State != BelleMexClient.States.Stop)
                {
                    return false;
                }

                this.State = States.Init;

                bool result = Session.Init(url, sessionId);

                if (result)
                {
                    result = PlaybackSession.Start();
                    if (!result)
                    {
                        this.State = States.None;
                        return result;
                    }

                    // Stored only after Start succeeds, so a failed init keeps the delegate and
                    // flag from the previous session.
                    this.OnPlaybackVideoOpened = videoOpened as PlaybackVideoOpened;
					this.isDownloading = isDownloading;
                }
                else
                {   
                    this.State = States.None;
                }

                return result;
            }
        }

        public uint VideoPlaybackId
        {
            get { return videoPlaybackId; }
            set { videoPlaybackId = value; }
        }

		/// <summary>
		/// Refused while already in PlaybackRemoteVideo and waits 3000 ms for the reply. A null
		/// reply, a thrown exception or a reply that does not match the start request leaves State
		/// at None and returns false. On success the channel and stream choice are kept for the
		/// start callback.
		/// </summary>
		public bool Play(int channelID, bool isMainStream, DateTime startTime, DateTime stopTime)
		{
            bool result = false;
			if (State == States.PlaybackRemoteVideo)
				return false;

			try {
                // Set before the request is sent, so it holds the requested start time even when
                // the start fails.
                PlaybackStartTime = startTime;
                BelleMexResponse response = SendAndGetResponse(PlaybackSession.CreatePlaybackStartRequest(channelID, isMainStream, startTime, stopTime),
					3000);

				if (response != null) {
					result = CheckResponseAgainstRequest (response, CommunicateType.RemoteRecordingPlaybackStart, true);
					if (!result) {
						State = States.None;
						return result;
					}

					this.channelID = channelID;
					this.isMainStream = isMainStream;
					State = States.PlaybackRemoteVideo;

					return result;
				}
			}
			catch (Exception ex) {
				string err = ex.Message;
			}

			// Reached after a null response or a swallowed exception; both end with State None and
			// false.
			State = States.None;
			return result;
		}



        /// <summary>
        /// Returns false without sending when given the 0xffffffff id. The finally block resets the
        /// stored id on every path that sends, including success. For example, Stop(5) with no
        /// reply still leaves videoPlaybackId at 0xffffffff, so a later Stop with the stored id
        /// does nothing.
        /// </summary>
        public bool Stop(uint videoPlaybackId)
        {
            bool result = false;
            if (videoPlaybackId == 0xffffffff)
                return result;

            try
            {
                BelleMexResponse response = SendAndGetResponse(PlaybackSession.CreatePlaybackEndRequest(videoPlaybackId),
                                                           timeoutRequest);
                if (response != null)
                {
                    result = CheckResponseAgainstRequest(response, CommunicateType.VodEnd, true);
                    if (result)
                    {
                        return result;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.videoPlaybackId = 0xffffffff;
            }


            return result;
        }

        /// <summary>
        /// Sends a Pause control with speed None and counts it as done only when the reply matches
        /// VodData. A null reply or an exception gives false. State is not changed here.
        /// </summary>
        public bool Pause(uint videoPlaybackId)
        {
            bool result = false;
            try
            {
                BelleMexResponse response = SendAndGetResponse(
                    PlaybackSession.CreatePlaybackControlRequest(videoPlaybackId, PlaybackControl.Pause,
                                                                        PlaybackSpeed.None), timeoutRequest);
                if (response != null)
                {
                    result = CheckResponseAgainstRequest(response, CommunicateType.VodData, true);
                    if (!result)
                    {
                        return false;
                    }
                    return result;
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Passes any control and speed through, so the same call can resume normal play or ask for
        /// fast or slow play. The reply must match VodData, as in Pause.
        /// </summary>
        public bool Resume(uint videoPlaybackId, Enums.PlaybackControl playbackControl = PlaybackControl.Normal, PlaybackSpeed playbackSpeed = PlaybackSpeed.None)
        {
            bool result = false;
            try
            {
                BelleMexResponse response = SendAndGetResponse(PlaybackSession.CreatePlaybackControlRequest(videoPlaybackId, playbackControl, playbackSpeed), timeoutRequest);
                if (response != null)
                {
                    result = CheckResponseAgainstRequest(response, CommunicateType.VodData, true);
                    if (!result)
                    {
                        return result;
                    }
                    return result;
                }
            }
            catch(Exception)
            {
                
            }
            return result;
        }

        public void ClosePlayback()
        {
            // The first test is true only in Init, None or PlaybackRemoteVideo, and the second
            // adds PausePlayback. In Stop or any other state nothing is closed.
            if (!(this.State != States.Init && this.State != States.None && this.State != States.PlaybackRemoteVideo) || 
                this.State == States.PausePlayback )
            {
                // Tracks are closed before the connection. Setting Stop afterwards lets
                // InitSession accept the client again.
                this.TracksContainer.CloseTracks();
                PlaybackSession.CloseConnection();
                this.State = States.Stop;
            }
        }

        #endregion

        #region Callbacks

        protected override void ResponseReceivedCallback(BelleMexResponse response)
        {
            // The base handling runs first; only frame-bearing responses are then sent on to the
            // video data hook.
            base.ResponseReceivedCallback(response);
            if (response is IFrameResponse)
            {
                PlaybackSession.OnPlaybackVideoDataReceived(response);
            }
        }

        /// <summary>
        /// Takes the channel from the outgoing start request, so channelID is right even when the
        /// request was built outside Play.
        /// </summary>
        protected virtual void OnRemoteRecordingPlaybackRequestSentCallback(BelleMexRequest request)
        {
            if (request != null)
            {
                var rrpsReq = request as RemoteRecordingPlaybackStartRequest;
                if (rrpsReq != null)
                {
                    this.channelID = rrpsReq.Channel;
                }
            }
        }

        protected virtual void PlaybackVideoDataReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                TracksContainer.ProcessFrameResponse(response);
            }
        }

        /// <summary>
        /// Ignores responses the session rejects. The playback id comes from either of the two
        /// start response shapes, and any other shape returns before the delegate or the tracks are
        /// touched.
        /// </summary>
        protected virtual void PlaybackStartReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool result = PlaybackSession.IsMessageOk(response);
                if (result == false)
                    return;

                var rrpsr = response as RemoteRecordingPlaybackStartResponse;
                var vsr = response as VodStartResponse;

                if (rrpsr != null)
                    this.videoPlaybackId = rrpsr.VideoPlaybackID;
                else if (vsr != null)
                    this.videoPlaybackId = vsr.DataObject.dwVodID;
                else
                    return;

                // Without a delegate, result keeps the true from IsMessageOk and the tracks are
                // prepared.
                if (OnPlaybackVideoOpened != null)
                    result = OnPlaybackVideoOpened(this.channelID);

                if (result == false )
                    return;

                this.TracksContainer.PrepareTracks(this, this.channelID);
            }
        }

        /// <summary>
        /// Empty hooks for subclasses; the constructor wires the end and control ones to the
        /// session.
        /// </summary>
        protected virtual void PlaybackInteractionReceivedCallback(BelleMexResponse response)
        {}

        protected virtual void PlaybackEndReceivedCallback(BelleMexResponse response)
        {}
        
        protected virtual void PlaybackControlReceivedCallback(BelleMexResponse response)
        {}

        #endregion

        #region  Get video frame

        /// <summary>
        /// Reads go straight to the lazily created container, so calling them before any playback
        /// works on a fresh empty container.
        /// </summary>
        public DataFrame GetNextFrame()
        {
            return this.TracksContainer.GetNextFrame();
        }

        public DataFrame GetCurrentFrame()
        {
            return this.TracksContainer.GetCurrentFrame();
        }

        public void ClearFrameBuffer()
        {
            this.TracksContainer.ClearFrameBuffer();
        }

        public int FrameBufferCount
        {
            get
            {
                return this.TracksContainer.FrameBufferCount;
            }
        }
        #endregion

        public int ChannelID
        {
            get => channelID;
            set => channelID = value;
        }
        /// <summary>
        /// These queries go through the separate inquire client and its own session, not the
        /// playback session.
        /// </summary>
        public List<System.DateTime> GetListOfDaysInMonthWithRecordings(int channelId, bool isMainStream, DateTime yearMonthDateTime)
        {
            return RecordingDataInqureClient.GetListOfDaysInMonthWithRecordings(channelId, isMainStream, yearMonthDateTime);
        }
        public List<Quasaren.Devices.Nvr7kRtsp.RecordingTimeWithType> GetDailyRecordingTimesAndMarksViaHttp(int channelId, bool isMainStream, DateTime beginTime)
        {
            return RecordingDataInqureClient.GetDailyRecordingTimesAndMarksViaHttp(channelId, isMainStream, beginTime);
        }
        public List<RecordingTimeWithType> GetDailyRemoteRecordingPlaybackTimesAndMarks(int channelId, bool isMainStream, DateTime beginTime, DateTime endTime)
        {
            return RecordingDataInqureClient.GetDailyRemoteRecordingPlaybackTimesAndMarks(channelId, isMainStream, beginTime, endTime);
        }
        #region Close

        /// <summary>
        /// After the base close, tracks are released and channel and State reset to -1 and None,
        /// which InitSession accepts for a new session.
        /// </summary>
        public override void Close()
        {
            base.Close();
            this.TracksContainer.CloseTracks();
            channelID = -1;
            State = States.None;
        }
        #endregion
    }
}
