/*
 * Connects to a device as a logged-in control client, sends the device's alarm and heartbeat
 * notices to caller-supplied handlers, and drives remote playback. The constructor builds a
 * BelleMexDeviceSession, gives it the credentials, points its callbacks at this class and sets its
 * timeout. Init must come first: it runs InitSession, which opens and starts the session and
 * stores the handlers, and then the two-step Login. State moves from None to Init, then Reinit,
 * then Login, and Close returns it to None. The playback methods send a request, wait for the
 * reply and check that it matches the request type.
 */
using System;
using RenriFen.Enums;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using RenriFen.Sessions;

namespace RenriFen.Clients
{
    public class BelleMexDeviceClient : BelleMexClient
    {
        /// <summary>
        /// Handler shapes the caller supplies; each bool is true for an active alarm or motion, and
        /// the arrays come straight from a heartbeat response.
        /// </summary>
        public delegate void AlarmUpdated(int inputId, bool state, AlarmType alarmType, DateTime dateTime);
        public delegate void ChannelMotionDetectionUpdated(int channelId, bool state, DateTime dateTime);
        public delegate void HeartbeatUpdated(bool[] alarmsTable, bool[] mdTable);
        public delegate void MotionDetectionUpdated(bool[] channelMotionDetection);

        /// <summary>
        /// Set by InitSession. The handlers test each one for null before calling it, so a null one
        /// just means that notice is dropped.
        /// </summary>
        private AlarmUpdated OnAlarmUpdated;
        private ChannelMotionDetectionUpdated OnChannelMotionDetectionUpdated;
        private HeartbeatUpdated OnHeartbeatUpdated;
        private MotionDetectionUpdated OnMotionDetectionUpdated;

        /// <summary>
        /// Session is set to an BelleMexDeviceSession in the constructor, so this cast holds unless a
        /// subclass replaces Session with another type.
        /// </summary>
        protected BelleMexDeviceSession DeviceSession { get => (BelleMexDeviceSession)Session; set => Session = value; }
        public uint UserId
        {
            get => DeviceSession.Id;
        }

        public bool SessionValid
        {
            get => DeviceSession.Valid;
        }

        /// <summary>
        /// Filled only by LoginResponseReceivedCallback, returned by Init and cleared by Close;
        /// Close logs out only when it is non-null.
        /// </summary>
        private LoginResponse lastLoginResponse;
        private DateTime lastVideoFrameReceivedTimestamp;
        /// <summary>
        /// Start time of the last StartPlayback call, sent again in every pause and resume request.
        /// </summary>
        private DateTime timePlayBegin;
        /// <summary>
        /// Each session callback is assigned with "=", so the session holds one handler per
        /// message, while ConnectionClosed is an event and gets "+=". The state is left at None,
        /// which InitSession requires.
        /// </summary>
        public BelleMexDeviceClient(string user, string pass, int timeout) : base(user, pass, timeout)
        {
            DeviceSession = new BelleMexDeviceSession(this, true);
            DeviceSession.SetCredentials(user, pass);

            DeviceSession.OnRequestSent = RequestSentCallback;
            DeviceSession.OnRequestReceived = RequestReceivedCallback;
            DeviceSession.OnResponseSent = ResponseSentCallback;
            DeviceSession.OnResponseReceived = ResponseReceivedCallback;
            DeviceSession.OnLoginResponseReceived = LoginResponseReceivedCallback;
            DeviceSession.OnCloseLiveVideoReceived = CloseLiveVideoReceivedCallback;
            DeviceSession.OnPlaybackStartReceived = PlaybackStartReceivedCallback;
            DeviceSession.OnPlaybackEndReceived = PlaybackEndReceivedCallback;
            DeviceSession.OnPlaybackControlReceived = PlaybackControlReceivedCallback;
            DeviceSession.OnAlarmActiveUploadReceived = AlarmActiveUploadReceivedCallback;
            DeviceSession.OnHeartbeatReceived = HeartbeatReceivedCallback;
            DeviceSession.ConnectionClosed += ConnectionClosedCallback;
            DeviceSession.Timeout = timeout;

            State = States.None;
            lastVideoFrameReceivedTimestamp = DateTime.MinValue;
        }
        
        /// <summary>
        /// Returns null if either step fails or the session is not valid afterwards. On success it
        /// returns whatever LoginResponseReceivedCallback last stored, which is still null if no
        /// LoginResponse came through the callbacks.
        /// </summary>
        public LoginResponse Init(string url, AlarmUpdated alarmUpdated, ChannelMotionDetectionUpdated channelMotionDetectionUpdated, HeartbeatUpdated heartbeatUpdated) {
            bool ok = InitSession(url, alarmUpdated, channelMotionDetectionUpdated, heartbeatUpdated);
            if (ok)
            {
                
                ok = Login();
                if (ok)
                {

                }
            }
            if (!ok || !DeviceSession.Valid) return null;
            return lastLoginResponse;
        }

        

        /// <summary>
        /// Runs only from None, so a second call without Close returns false. uint.MaxValue is
        /// passed as the session id. The handlers are stored whenever Session.Init succeeds, even
        /// if Start then fails and the state falls back to None.
        /// </summary>
        public bool InitSession(string url, AlarmUpdated alarmUpdated, ChannelMotionDetectionUpdated channelMotionDetectionUpdated, HeartbeatUpdated heartbeatUpdated)
        {
            if (State != States.None) return false;
            State = States.Init;
            bool ok = Session.Init(url, uint.MaxValue);
            if (ok) {
                ok = DeviceSession.Start();
                if (!ok)
                    State = States.None;
                OnAlarmUpdated = alarmUpdated;
                OnChannelMotionDetectionUpdated = channelMotionDetectionUpdated;
                OnHeartbeatUpdated = heartbeatUpdated;
            }
            else
            {
                State = States.None;
            }
            return ok;
        }

        /// <summary>
        /// Runs only from Init. It stops the session before reinitialising and restarting it, and
        /// any failure drops the state to None.
        /// </summary>
        public bool ReinitSession()
        {
            if (State != States.Init) return false;
            State = States.Reinit;
            DeviceSession.Stop();
            bool ok = DeviceSession.Reinit();
            if (ok) {
                ok = DeviceSession.Start();
                if (!ok)
                {
                    State = States.None;
                }
            }
            else
            {
                State = States.None;
            }
            return ok;
        }
        
        /// <summary>
        /// Two-step handshake: an MD5ID question whose checked reply must arrive, then a session
        /// reinit, then the login question. Any missing or mismatched reply, or any exception, ends
        /// in None and false.
        /// </summary>
        private bool Login() {
            if (State != States.Init)
            {
                return false;
            }
            bool ok = false;
            try
            {
                BelleMexResponse response = SendAndGetResponse(DeviceSession.CreateMD5IDQuestion(), timeoutRequest);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.MD5ID, true);
                    if (!ok)
                    {
                        State = States.None;
                        return false;
                    }
                }
                else
                {
                    State = States.None;
                    return false;
                }
                // Its result is not checked. It leaves the state at Reinit, or None if it failed,
                // and the login request below is sent in either case.
                ReinitSession();
                response = SendAndGetResponse(DeviceSession.CreateLoginQuestion(), timeoutRequest);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.Login, true);
                    if (!ok)
                    {
                        State = States.None;
                        return false;
                    }
                    // Login is the state that SendCloseLiveVideoRequest requires.
                    State = States.Login;
                    return true;
                }
            } catch (Exception ex)
            {
                string message = ex.Message;
            }
            State = States.None;
            return false;
        }

        /// <summary>
        /// Refused from None or Logout. The state becomes Logout before sending and stays there on
        /// success; a failed or missing reply sets None.
        /// </summary>
        private bool Logout()
        {
            if (State == States.Logout || State == States.None) return false;
            State = States.Logout;
            bool ok = false;
            try
            {
                BelleMexResponse response = SendAndGetResponse(DeviceSession.CreateLogoutQuestion(), timeoutRequest);
                if (response != null) {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.Logout, true);
                    if (!ok) {
                        State = States.None;
                        return false;
                    }
                    return true;
                }
            } catch (Exception ex) { }            
            State = States.None;
            return false;
        }

        /// <summary>
        /// Sends without waiting for a reply and without checking State. The result is only Send's
        /// result, and an exception gives false.
        /// </summary>
        public bool SendFullFrameRequest(int channelID)
        {
            try
            {
                return (Session.Send(DeviceSession.CreateFullFrameDataQuestion(channelID)));
            }
            catch (Exception exc) { }
            return false;
        }

        /// <summary>
        /// Allowed only in the Login state. True means a CloseLiveVideo reply arrived and passed
        /// the check.
        /// </summary>
        public bool SendCloseLiveVideoRequest(int channelID, bool isMainStream, ushort localPort, bool pause, bool isLive)
        {
            bool ok = false;
            if (State != States.Login) return ok;
            BelleMexResponse response = null;
            try
            {
                response = SendAndGetResponse(DeviceSession.CreateCloseLiveVideoQuestion(channelID, isMainStream, localPort), timeoutRequest);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.CloseLiveVideo, true);
                    if (ok)
                    {
                        return ok;
                    }
                }
            }
            catch (Exception e) { }
            return ok;
        }

        /// <summary>
        /// The return value is reversed: the response comes back only when it fails the check. A
        /// passing reply, no reply, an exception, or the PlaybackRemoteVideo state all give null.
        /// The wait is a fixed 2000 rather than timeoutRequest.
        /// </summary>
        public BelleMexResponse StartPlayback(int channelID, bool isMainStream, DateTime startTime, DateTime stopTime)
        {
            bool ok = false;
            if (State == States.PlaybackRemoteVideo) return null;
            try
            {
                timePlayBegin = startTime;                
                BelleMexResponse response = SendAndGetResponse(DeviceSession.CreatePlaybackStartRequest(channelID, isMainStream, startTime, stopTime), 2000);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.RemoteRecordingPlaybackStart, true);
                    if (!ok)
                    {
                        return response;
                    }
                    return null;
                }
            }
            catch (Exception ex) {
                string message = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// uint.MaxValue is treated as "no playback" and returns false without sending.
        /// </summary>
        public bool StopPlayback(uint videoPlaybackId)
        {
            bool ok = false;
            if (videoPlaybackId == uint.MaxValue) return ok;
            try
            {
                try
                {
                    BelleMexResponse response = SendAndGetResponse(DeviceSession.CreatePlaybackEndRequest(videoPlaybackId), timeoutRequest);
                    if (response != null)
                    {
                        ok = CheckResponseAgainstRequest(response, CommunicateType.RemoteRecordingPlaybackEnd, true);
                        if (ok)
                        {
                            return ok;
                        }
                    }
                }
                catch (Exception ex) { }
            }
            finally
            {
            }
            return ok;
        }

        /// <summary>
        /// Builds a Pause control request with PlaybackSpeed.None, using the start time kept from
        /// the last StartPlayback.
        /// </summary>
        public bool PausePlayback(uint videoPlaybackId)
        {
            bool ok = false;
            try
            {
                BelleMexResponse response = SendAndGetResponse(DeviceSession.CreatePlaybackControlRequest(videoPlaybackId, timePlayBegin, PlaybackControl.Pause, PlaybackSpeed.None), timeoutRequest);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.RemoteRecordingPlaybackControl, true);
                    if (!ok)
                    {
                        return false;
                    }
                    return ok;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Waits only half of timeoutRequest; for example, 4000 becomes 2000. With the default
        /// arguments it asks for normal play with no speed change.
        /// </summary>
        public bool ResumePlayback(uint videoPlaybackId, PlaybackControl playbackControl = PlaybackControl.Normal, PlaybackSpeed playbackSpeed = PlaybackSpeed.None)
        {
            bool ok = false;
            try
            {
                BelleMexResponse response = SendAndGetResponse(DeviceSession.CreatePlaybackControlRequest(videoPlaybackId, timePlayBegin, playbackControl, playbackSpeed), timeoutRequest/2);
                if (response != null)
                {
                    ok = CheckResponseAgainstRequest(response, CommunicateType.RemoteRecordingPlaybackControl, true);
                    if (!ok)
                    {
                        return ok;
                    }
                    return ok;
                }
            }
            catch (Exception ex) { }
            return ok;
        }

        /// <summary>
        /// The base handling runs first. A LoginResponse is then handed to the session's
        /// OnLoginResponseReceived, which the constructor set to LoginResponseReceivedCallback, so
        /// it ends up in lastLoginResponse.
        /// </summary>
        protected override void ResponseReceivedCallback(BelleMexResponse response)
        {
            base.ResponseReceivedCallback(response);
            if (response != null)
            {
                if (response is LoginResponse)
                {
                    DeviceSession.OnLoginResponseReceived(response);
                }
            }
        }
        
        protected void LoginResponseReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {                
                lastLoginResponse = response as LoginResponse;
            }
        }

        protected void CloseLiveVideoReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool ok = Session.IsMessageOk(response);
                if (!ok) return;
            }
        }

        /// <summary>
        /// Motion alarms go to the per-channel motion handler. Sensor and record-day alarms go to
        /// the alarm handler with ChannelID as the input id. Any other alarm type is ignored. The
        /// state is true only for AlarmStart.
        /// </summary>
        protected void AlarmActiveUploadReceivedCallback(BelleMexRequest request)
        {
            if (request != null)
            {
                bool ok = Session.IsMessageOk(request);
                if (!ok) return;
                AlarmActiveUploadRequest alarmActiveUploadRequest = request as AlarmActiveUploadRequest;
                if (alarmActiveUploadRequest == null) return;
                if (alarmActiveUploadRequest.AlarmType == AlarmType.MotionAlarm)
                {
                    if (OnChannelMotionDetectionUpdated != null) OnChannelMotionDetectionUpdated(alarmActiveUploadRequest.ChannelID, alarmActiveUploadRequest.AlarmStatus == AlarmStatus.AlarmStart, alarmActiveUploadRequest.AlarmTime);
                }
                else if (alarmActiveUploadRequest.AlarmType == AlarmType.SensorAlarm || alarmActiveUploadRequest.AlarmType == AlarmType.RecordDayInsufficientAlarm)
                {
                    if (OnAlarmUpdated != null) OnAlarmUpdated(alarmActiveUploadRequest.ChannelID, alarmActiveUploadRequest.AlarmStatus == AlarmStatus.AlarmStart, alarmActiveUploadRequest.AlarmType, alarmActiveUploadRequest.AlarmTime);
                }
            }
        }


        /// <summary>
        /// A heartbeat that passes IsMessageOk and really is a HeartbeatResponse has its alarm and
        /// motion tables passed to the heartbeat handler unchanged.
        /// </summary>
        protected void HeartbeatReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool ok = Session.IsMessageOk(response);
                if (!ok) return;
                HeartbeatResponse heartbeatResponse = response as HeartbeatResponse;
                if (heartbeatResponse == null) return;
                if (OnHeartbeatUpdated != null) OnHeartbeatUpdated(heartbeatResponse.AlarmsTable, heartbeatResponse.MDTable);
            }
        }

        protected virtual void PlaybackStartReceivedCallback(BelleMexResponse response)
        {
            if (response != null) {
            }
        }

        protected void PlaybackEndReceivedCallback(BelleMexResponse response)
        {
        }

        protected void PlaybackControlReceivedCallback(BelleMexResponse response)
        {
        }

        /// <summary>
        /// base.Close runs first. Logout is then tried only if the session is still valid and a
        /// login response was seen. Logout itself refuses from None or Logout. The state is reset
        /// to None whatever happens, so InitSession can be called again.
        /// </summary>
        public override void Close()
        {                        
            base.Close();
            if (DeviceSession.Valid)
            {
                if (this.lastLoginResponse != null) Logout();
            }
            lastLoginResponse = null;
            State = States.None;
        }
    }
}
