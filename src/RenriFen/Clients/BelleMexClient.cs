using System;
using System.Threading;
using RenriFen.Constants;
using RenriFen.Enums;
using RenriFen.FrameDLL;
using RenriFen.Messages;
using RenriFen.Sessions;
using Quasaren.Common;

namespace RenriFen.Clients
{
    /// <summary>
    /// Base client. It sends a request and blocks until the matching reply or an alarm arrives,
    /// coordinating with the receive path through Monitor on Session.lockSend.
    /// </summary>
    public abstract class BelleMexClient : IDisposable
    {
        internal BelleMexSession Session;

        internal event BelleMexSession.RequestSentCallback RequestSent;
        internal event BelleMexSession.RequestReceivedCallback RequestReceived;
        internal event BelleMexSession.ResponseSentCallback ResponseSent;
        internal event BelleMexSession.ResponseReceiveCallback ResponseReceived;

        internal int TimeoutRequest
        {
            get { return timeoutRequest; }
        }
        public enum States
        {
            None, Init, Reinit, GetMD5Id, Login, Logout, PlayLiveVideo, PauseLive, PlaybackRemoteVideo, PausePlayback, DownloadingDat, Stop,
            // Other spellings used by the BelleMex driver.
            Closed = None, Open = PlayLiveVideo, ForwardPlay = PlaybackRemoteVideo, Pause = PausePlayback,
            // and by the DAT export
            Disconnected = None
        }
        protected int timeoutRequest = 5000;

        private States state = States.None;
        public States State
        {
            get { return state; }
            set { state = value; }
        }

        public bool IsConnected
        {
            get { return Session.IsConnected; }
        }

        public ushort LocalPort
        {
            get { return Session.LocalPort; }
        }
        public BelleMexClient(string user, string pass, int timeout)
        {
        }

        #region Dispose methods
        /// <summary>
        /// Lớp Dispose dành cho việc quản lý và giải phóng tài nguyên khi cần thiết, thông thường là các đối tượng không còn sử dụng
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Cách thức giải phóng tài nguyên
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion

        /// <summary>
        /// Kiểm tra tin nhắn phản hồi
        /// </summary>
        /// <param name="response">submitted BelleMexResopnse object</param>
        /// <param name="expectedCommunicateType"></param>
        /// <param name="checkState"></param>
        /// <returns></returns>
        protected bool CheckResponseAgainstRequest(BelleMexResponse response, CommunicateType expectedCommunicateType, bool checkState = true)
        {
            // When checkState is false, the session's message status check is skipped and only the
            // request pairing is verified.
            if (checkState && !Session.IsMessageOk(response)) return false;

            BelleMexRequest request = response.RelatedRequest;
            // A response without a related request always passes. One that does have a related
            // request must have a non-null request of the expected type.
            if (response.HasRelatedRequest && (request == null || !(request.CommunicateType == expectedCommunicateType)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The single most recent response. It is written under Session.lockSend in
        /// ResponseReceivedCallback and read by waiters under the same lock.
        /// </summary>
        BelleMexResponse lastResponse = null;

        /// <summary>
        /// Trả về BelleMexResponse sau khi submit BelleMexMessage
        /// </summary>
        /// <param name="request">submitted BelleMexMessage as request</param>
        /// <param name="timeout">maximum waiting time</param>
        /// <returns>
        /// Một đối tượng BelleMexResponse phụ thuộc vào BelleMexMessage ban đầu
        /// </returns>
        public BelleMexResponse SendAndGetResponse(BelleMexMessage request, int timeout)
        {
            BelleMexResponse result = null;

            result = SendAndGetResponseUnlocked(request, timeout);

            return result;
        }
        /// <summary>
        /// Holds Session.lockSend for the whole send and wait, so only one request is in flight per
        /// session at a time. Returns null if the send fails or the timeout passes without a match.
        /// </summary>
        public BelleMexResponse SendAndGetResponseUnlocked(BelleMexMessage request, int timeout)
        {
            bool sendResult = false;

            lock (Session.lockSend)
            {
                int authenticationAttempts = Session.MaximumAuthenticationAttempts;
                var dt = DateTime.Now;
                sendResult = Session.Send(request);

                if (!sendResult)
                    return null;

                while (true)
                {

                    // Checks the elapsed time against one overall deadline measured from before
                    // the send. Without this check, repeated non-matching pulses could keep the
                    // loop waiting forever.
                    if (dt.AddMilliseconds(timeout) < DateTime.Now)
                        return null;
                    // Monitor.Wait releases the lock while waiting, which lets
                    // ResponseReceivedCallback take it, store the reply and pulse.
                    if (Monitor.Wait(Session.lockSend, timeout))
                    {
                        if (lastResponse != null)
                        {
                            // Matching compares object references, not values, so the reply must
                            // carry the exact request instance that was sent.
                            if ((object)lastResponse.RelatedRequest == (object)request)
                                return lastResponse;
                            // An alarm upload ends any pending wait and is returned in place of
                            // the expected reply. Callers must check CommunicateType.
                            if (lastResponse.CommunicateType == CommunicateType.AlarmActiveUpload)
                                return lastResponse;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Được gọi khi submit BelleMexRequest
        /// </summary>
        /// <param name="request">BelleMexRequest object để xử lý</param>
        protected virtual void RequestSentCallback(BelleMexRequest request)
        {
            if (RequestSent != null)
            {
                RequestSent(request);
            }
        }

        /// <summary>
        /// Được gọi khi nhận BelleMexRequest
        /// </summary>
        /// <param name="request">BelleMexRequest Object</param>
        protected virtual void RequestReceivedCallback(BelleMexRequest request)
        {
            if (RequestReceived != null)
            {
                RequestReceived(request);
            }
        }
        
        /// <summary>
        /// Được gọi khi gửi BelleMexResponse
        /// </summary>
        /// <param name="response">BelleMexResponse object</param>
        protected virtual void ResponseSentCallback(BelleMexResponse response)
        {
            if (ResponseSent != null)
            {
                ResponseSent(response);
            }
        }

        /// <summary>
        /// Được gọi khi nhận BelleMexResponse
        /// </summary>
        /// <param name="response">BelleMexResponse object</param>
        protected virtual void ResponseReceivedCallback(BelleMexResponse response)
        {
            // Stores the response and wakes every waiter under the same lock, so a waiter cannot
            // miss a pulse between its deadline check and its Wait. Subscriber events are raised
            // after the lock is released.
            lock (Session.lockSend)
            {
                lastResponse = response;
                Monitor.PulseAll(Session.lockSend);
            }

            if (ResponseReceived != null)
            {
                ResponseReceived(response);
            }
        }

        /// <summary>
        /// Được gọi khi có sự kiện đóng đột ngột kênh kết nối
        /// </summary>
        /// <param name="sender">object phát sinh sự kiện</param>
        /// <param name="e">System.EventArgs</param>
        protected void ConnectionClosedCallback(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Cách thức đóng kết nối 
        /// </summary>
        public virtual void Close()
        {
            // The session is always stopped. The stored response is cleared only when the state is
            // not None.
            Session.Stop();
            if (state == States.None) return;
            lastResponse = null;
        }
    }
}
