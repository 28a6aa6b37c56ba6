/*
 * Runs the playback connection: it builds start, end and control requests for recorded video and
 * dispatches responses to parsers. Every message is also handed to the owner's recording-data
 * inquiry session, so day and month inquiry replies that arrive on this connection are parsed
 * there. The remote-recording and Vod request types share the same handlers, and only a
 * playback-start reply raises a callback. MsgId is a wrapping counter whose Value getter encodes
 * the current number and advances it.
 */
using RenriFen.Clients;
using RenriFen.Enums;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using System;

namespace RenriFen.Sessions
{
    public class BelleMexPlaybackSession : BelleMexSession
    {
        #region Callbacks
        internal ResponseReceiveCallback OnPlaybackVideoDataReceived;
        internal ResponseReceiveCallback OnPlaybackStartReceived;
        internal ResponseReceiveCallback OnPlaybackEndReceived;
        internal ResponseReceiveCallback OnPlaybackControlReceived;
        internal RequestSentCallback OnRemoteRecodingPlaybackStartSent;
        #endregion Callbacks
        //----------------------------------------------------
        class MsgId
        {
            /// <summary>
            /// Each decimal digit of the counter fills one byte, with the first digit in the
            /// highest byte. Example: 42 pads to "0042"; j=3 adds 2, j=2 adds 4 &lt;&lt; 8 = 1024,
            /// and the zeros add nothing, so Value returns 1026 and the counter moves to 43. Every
            /// read advances the counter, so two reads give two different ids. A constructor value
            /// above 9999 has more than four digits, and only its first four characters are read.
            /// </summary>
            public uint Value
            {
                get
                {
                    uint result = 0;

                    string newUintTemp = value.ToString().PadLeft(4, '0');

                    for (int j = 3; j >= 0; j--)
                    {
                        if (newUintTemp.Length > j)
                        {
                            uint arayi = uint.Parse(newUintTemp[j].ToString());

                            result += arayi << (3 - j) * 8; //-- starting from most importantBits inputted
                        }
                    }
                    Inc();
                    return result;
                }
            }

            private uint value = 1;
            public MsgId(uint value = 1)
            {
              this.value = value;
            }

            /// <summary>
            /// Counts up to 9999 and then wraps to 1, so Inc never produces 0.
            /// </summary>
            public void Inc()
            {
                if (value >= 9999)
                    value = 1;
                else
                    value++;
            }
        }

        /// <summary>
        /// Taken from the owner at construction. ProcessMessage forwards every message to its
        /// session.
        /// </summary>
        private readonly BelleMexRecordingDataInquireClient recordingDataInquireClient;

        private MsgId msgId = new MsgId(1);

        /// <summary>
        /// Needs owner.RecordingDataInqureClient to be set already, because it is captured here and
        /// used for every incoming message.
        /// </summary>
        public BelleMexPlaybackSession(BelleMexPlaybackClient owner, int wwwPort, bool createThread) : base(owner, createThread, false)
        {
            recordingDataInquireClient = owner.RecordingDataInqureClient;
        }

        /// <summary>
        /// The forward happens before the null check, so the inquiry session also receives null
        /// messages; its own ProcessMessage ignores them.
        /// </summary>
        public override void ProcessMessage(BelleMexMessage msg)
        {
            base.ProcessMessage(msg);

            recordingDataInquireClient.RecordingDataInquireSession.ProcessMessage(msg);

            if (msg != null)
            {
                if (msg.MessageType == MessageType.Response)
                {
                    BelleMexResponse response = msg as BelleMexResponse;

                    if (response.HasRelatedRequest)
                    {
                        BelleMexRequest request = response.RelatedRequest;

                        if (request == null)
                            return;

                        // Start, end and control each match either the remote-recording or the Vod
                        // variant of the request, so both variants share one handler each.
                        if (request.CommunicateType == CommunicateType.RemoteRecordingPlaybackStart || request.CommunicateType == CommunicateType.VodStart)
                        {
                            ParsePlaybackStartReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.RemoteRecordingPlaybackEnd || request.CommunicateType == CommunicateType.VodEnd)
                        {
                            ParsePlaybackEndReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.RemoteRecordingPlaybackControl || request.CommunicateType == CommunicateType.VodData)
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

        public BelleMexRequest CreatePlaybackControlRequest(uint videoPlaybackId, PlaybackControl playbackControl, PlaybackSpeed playbackSpeed = PlaybackSpeed.None)
        {
            RemoteRecordingPlaybackControlRequest result = new RemoteRecordingPlaybackControlRequest(sessionId, videoPlaybackId, playbackControl, playbackSpeed);

            return result;
        }

        //=================================================================
        // Methods: Parse replies.
        //-----------------------------------------------------------------
        protected void ParseDailyRecordingDataInqure(BelleMexResponse response)
        {
        }

        protected void ParseMonthRecordingDataInqure(BelleMexResponse response)
        {
        }

        protected void ParsePlaybackStartReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;

            RemoteRecordingPlaybackStartResponse msgResponse = response as RemoteRecordingPlaybackStartResponse;
            if (msgResponse != null)
            {
                // Invoked without a null check, so OnPlaybackStartReceived must be set before a
                // start request is sent.
                OnPlaybackStartReceived(response);
            }
        }

        protected void ParsePlaybackEndReply(BelleMexResponse response)
        {
        }

        protected void ParsePlaybackControlReply(BelleMexResponse response)
        {
        }
    }
}
