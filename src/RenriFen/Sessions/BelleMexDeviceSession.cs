/*
 * Manages the control connection to a device: it reconnects the TCP client, builds login, logout,
 * live-video, heartbeat and playback requests stamped with the current session id, and routes
 * incoming messages to parsers that update session state or raise the internal callbacks. Login is
 * a two-step exchange: the MD5ID reply stores a value that CreateLoginQuestion then embeds, and
 * the login reply stores the returned UserID as sessionId, which later requests carry. Each
 * DoSendReceive pass runs the base exchange and then DoKeepAlive. DoKeepAlive sends a heartbeat
 * only while the session is valid and the previous heartbeat has been answered or has timed out.
 */
using RenriFen.Enums;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using Quasaren.Common.Base;
using System;

namespace RenriFen.Sessions
{
    public class BelleMexDeviceSession : BelleMexSession
    {
        #region Callbacks
        /// <summary>
        /// The owning client sets these, and the matching parsers below invoke them.
        /// OnCloseLiveVideoReceived, OnHeartbeatReceived and OnAlarmActiveUploadReceived are called
        /// without a null check, so they must be assigned before those messages can arrive;
        /// OnPlaybackStartReceived is checked first.
        /// </summary>
        internal ResponseReceiveCallback OnLoginResponseReceived;
        internal ResponseReceiveCallback OnCloseLiveVideoReceived;
        internal RequestReceivedCallback OnAlarmActiveUploadReceived;
        internal ResponseReceiveCallback OnHeartbeatReceived;
        internal ResponseReceiveCallback OnPlaybackStartReceived;
        internal ResponseReceiveCallback OnPlaybackEndReceived;
        internal ResponseReceiveCallback OnPlaybackControlReceived;
        #endregion Callbacks
        //----------------------------------------------------
        internal bool Valid
        {
            get
            {
                // uint.MaxValue marks a session with no id. Reading Valid in that state also
                // clears isLogged, so this getter changes the login flag as a side effect.
                if (sessionId == uint.MaxValue)
                {
                    isLogged = false;
                    return false;
                }
                else
                    return true;
            }
        }
        private bool IsLogged
        {
            get
            {
                return isLogged;
            }
        }
        //=================================================================
        // Attributes.
        //-----------------------------------------------------------------
        private byte MD5ID = 0;
        /// <summary>
        /// A successful login reply sets this. A logout reply clears it, and so does reading Valid
        /// while sessionId is uint.MaxValue.
        /// </summary>
        private bool isLogged = false;
        /// <summary>
        /// Time of the last heartbeat that was sent successfully. It starts at construction time,
        /// so the first heartbeat waits one Timeout interval.
        /// </summary>
        private DateTime lastTimeKeepAlive = DateTime.Now;
        /// <summary>
        /// True when no heartbeat is outstanding. It starts true so that the first interval can
        /// send.
        /// </summary>
        private bool keepAliveReceived = true;
        //=================================================================
        // Methods.
        //-----------------------------------------------------------------
        public BelleMexDeviceSession(Clients.BelleMexDeviceClient owner, bool createThread) : base(owner, createThread, false)
        {
        }
        /// <summary>
        /// Replaces tcpClient with a fresh client, connects it to remoteAddress and returns whether
        /// the connection succeeded. A null or empty address returns false without connecting. Any
        /// exception is caught and reported as false rather than thrown.
        /// </summary>
        public bool Reinit()
        {
            bool result = false;

            try
            {
                tcpClient = new Tcp.CustomTcpClient();

                if (!String.IsNullOrEmpty(remoteAddress))
                {
                    AddressIP addrIp = new AddressIP(remoteAddress);

                    if (addrIp.Port == 0)
                        addrIp.Port = 8101; // nvr myСamera service port by default.

                    result = tcpClient.Connect(addrIp.GetIP().ToString(), addrIp.Port, 2000);
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Runs after every send/receive pass. Example with Timeout 10: a heartbeat sent at t=0
        /// clears keepAliveReceived. If its reply arrives, the next heartbeat goes at t=10. If no
        /// reply arrives, the flag is forced back to true at t=20 and the following pass sends
        /// again. A clock set backwards leaves lastTimeKeepAlive in the future, and the send
        /// condition treats that as due at once rather than waiting for the clock to catch up.
        /// </summary>
        private void DoKeepAlive()
        {
            if (!Valid)
                return;
            //---------------
            if (keepAliveReceived == true && (lastTimeKeepAlive.AddSeconds(Timeout) <= DateTime.Now || lastTimeKeepAlive > DateTime.Now))
            {
                // Only a successful send starts the wait. A failed send leaves the flag and the
                // time unchanged, so the next pass retries.
                var result = Send(CreateKeepAliveRequest());

                if (result)
                {
                    keepAliveReceived = false;
                    lastTimeKeepAlive = DateTime.Now;
                }
            }

            // Drops an unanswered heartbeat after twice Timeout, so the next pass sends a new one
            // instead of waiting forever.
            if (keepAliveReceived == false && lastTimeKeepAlive.AddSeconds(Timeout * 2) <= DateTime.Now)
            {
                keepAliveReceived = true;
            }  
        }
        /// <summary>
        /// Keep-alive runs once per pass, after the base exchange. The returned value is the base
        /// result and does not depend on whether a heartbeat was sent.
        /// </summary>
        protected override bool DoSendReceive()
        {
            bool result = base.DoSendReceive();

            DoKeepAlive();
            return result;
        }

        /// <summary>
        /// The base class handles the message first, and then this method dispatches on its type.
        /// Requests the device sends go to the alarm parsers. Responses are routed by the
        /// CommunicateType of the request they answer. Responses with no related request, or a null
        /// one, are ignored.
        /// </summary>
        public override void ProcessMessage(BelleMexMessage msg)
        {
            base.ProcessMessage(msg);
            if (msg != null)
            {
                if (msg.MessageType == MessageType.Request)
                {
                    // The as casts assume a Request-typed message is an BelleMexRequest and a
                    // Response-typed one an BelleMexResponse; any other type would fail with a null
                    // reference here.
                    BelleMexRequest request = msg as BelleMexRequest;

                    if (request.CommunicateType == CommunicateType.AlarmActiveUpload)
                    {
                        ParseAlarmActiveUploadRequest(request);
                    }
                    else if (request.CommunicateType == CommunicateType.AlarmActiveUploadRecDays)
                    {
                        ParseAlarmActiveUploadRecDaysRequest(request);
                    }
                }
                else if (msg.MessageType == MessageType.Response)
                {
                    BelleMexResponse response = msg as BelleMexResponse;

                    if (response.HasRelatedRequest)
                    {
                        BelleMexRequest request = response.RelatedRequest;

                        if (request == null)
                            return;

                        if (request.CommunicateType == CommunicateType.MD5ID)
                        {
                            ParseMD5IDReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.Login)
                        {
                            ParseLoginReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.Logout)
                        {
                            ParseLogoutReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.FullFrameData)
                        {
                            ParseFullVideoDataReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.CloseLiveVideo)
                        {
                            ParseCloseVideoReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.Heartbeat)
                        {
                            ParseHeartbeatReply(response);
                        }
                        else if (request is RemoteRecordingPlaybackStartRequest)
                        {
                            // Playback start is matched by request class rather than by
                            // CommunicateType and is handled inline. The callback fires only for
                            // an OK response, and only when it is assigned.
                            if (IsMessageOk(response) && OnPlaybackStartReceived != null)
                                OnPlaybackStartReceived(response);
                        }
                        else if (request.CommunicateType == CommunicateType.RemoteRecordingPlaybackEnd)
                        {
                            ParsePlaybackEndReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.RemoteRecordingPlaybackControl)
                        {
                            ParsePlaybackControlReply(response);
                        }
                    }
                }
            }
        }
        //=================================================================
        // Methods: Create requests.
        //-----------------------------------------------------------------
        public BelleMexRequest CreateMD5IDQuestion()
        {
            MD5IDRequest result = new MD5IDRequest();

            return result;
        }
        /// <summary>
        /// Uses the MD5ID stored by ParseMD5IDReply, so the MD5ID exchange must complete first.
        /// Before that, the field still holds its initial 0.
        /// </summary>
        public BelleMexRequest CreateLoginQuestion()
        {
            LoginRequest result = new LoginRequest(username, password, MD5ID);

            return result;
        }
        public BelleMexRequest CreateLogoutQuestion()
        {
            // Like the other builders, stamps the request with the current sessionId. Built before
            // a login reply, it carries whatever id the base session holds at that moment.
            LogoutRequest result = new LogoutRequest(sessionId);

            return result;
        }
        public BelleMexRequest CreateFullFrameDataQuestion(int channelID)
        {
            FullFrameDataRequest result = new FullFrameDataRequest(sessionId, channelID);

            return result;
        }
        public BelleMexRequest CreateCloseLiveVideoQuestion(int channelID, bool isMainStream, ushort localPort)
        {
            CloseLiveVideoRequest result = new CloseLiveVideoRequest(sessionId, channelID, isMainStream, localPort);

            return result;
        }
        #region Actions to Notifications
        public BelleMexResponse CreateAlarmActiveUploadResponse()
        {
            AlarmActiveUploadResponse result = new AlarmActiveUploadResponse(sessionId);

            return result;
        }

        /// <summary>
        /// DoKeepAlive sends this each interval. ProcessMessage matches the reply through
        /// CommunicateType.Heartbeat.
        /// </summary>
        public BelleMexRequest CreateKeepAliveRequest()
        {
            HeartbeatRequest result = new HeartbeatRequest(sessionId);

            return result;
        }

        public BelleMexRequest CreatePlaybackStartRequest(int channelID, bool isMainStream, DateTime startTime, DateTime stopTime)
        {
            RemoteRecordingPlaybackStartRequest result = new RemoteRecordingPlaybackStartRequest(sessionId, channelID, isMainStream, startTime, stopTime);

            return result;
        }

        public BelleMexRequest CreatePlaybackEndRequest(uint videoPlaybackId)
        {
            RemoteRecordingPlaybackEndRequest result = new RemoteRecordingPlaybackEndRequest(sessionId, videoPlaybackId);

            return result;
        }

        public BelleMexRequest CreatePlaybackControlRequest(uint videoPlaybackId, DateTime timeStart, PlaybackControl playbackControl, PlaybackSpeed playbackSpeed = PlaybackSpeed.None)
        {
            RemoteRecordingPlaybackControlRequest result = new RemoteRecordingPlaybackControlRequest(sessionId, videoPlaybackId, playbackControl, playbackSpeed);

            return result;
        }
        #endregion Actions to Notifications
        //=================================================================
        // Methods: Parse replies.
        //-----------------------------------------------------------------
        protected void ParseMD5IDReply(BelleMexResponse response)
        {
             // A failed reply leaves MD5ID unchanged, so a later login still uses the previous or
             // initial value.
             if (!IsMessageOk(response))
                return;
            //--------------------------------  
            MD5IDResponse msgResponse = response as MD5IDResponse;
  
            if (msgResponse != null)
            {
                MD5ID = msgResponse.MD5ID;
            }
        }
        protected void ParseLoginReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;
            //---------------- 
            LoginResponse msgResponse = response as LoginResponse;

            if (msgResponse != null)
            {
                // The device-assigned UserID becomes sessionId for every later request and for the
                // Valid check.
                sessionId = msgResponse.UserID;
                isLogged = true;
            }
        }
        protected void ParseLogoutReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;
            //---------------- 
            LogoutResponse msgResponse = response as LogoutResponse;

            if (msgResponse != null)
            {
                // Only the flag is cleared. sessionId keeps its value, so Valid stays true after
                // logout unless the id is uint.MaxValue.
                isLogged = false;
            }
        }
        protected void ParseFullVideoDataReply(BelleMexResponse response)
        {
        }
        protected void ParseCloseVideoReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;
            //---------------- 
            CloseLiveVideoResponse msgResponse = response as CloseLiveVideoResponse;

            if (msgResponse != null)
            {
                OnCloseLiveVideoReceived(response);
            }
        }
        protected void ParseHeartbeatReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;
            //---------------- 
            HeartbeatResponse msgResponse = response as HeartbeatResponse;

            if (msgResponse != null)
            {
                // Marks the heartbeat as answered, so DoKeepAlive can send the next one once
                // Timeout has passed.
                keepAliveReceived = true;

                OnHeartbeatReceived(response);
            }
        }
        protected void ParsePlaybackEndReply(BelleMexResponse response)
        {
        }
        protected void ParsePlaybackControlReply(BelleMexResponse response)
        {
        }
        #region notifications actions
        protected void ParseAlarmActiveUploadRequest(BelleMexRequest request)
        {
            // Only requests that pass IsMessageOk and are AlarmActiveUploadRequest instances reach
            // the callback. Others are dropped without notice.
            if (!IsMessageOk(request))
                return;
            //---------------- 
            AlarmActiveUploadRequest msgRequest = request as AlarmActiveUploadRequest;

            if (msgRequest != null)
            {
                OnAlarmActiveUploadReceived(msgRequest);
            }
        }

        protected void ParseAlarmActiveUploadRecDaysRequest(BelleMexRequest request)
        {
            if (!IsMessageOk(request))
                return;
            //---------------- 
            AlarmActiveUploadRequest msgRequest = request as AlarmActiveUploadRequest;

            if (msgRequest != null)
            {
                
            }
        }
        #endregion notifications actions
    }
}
