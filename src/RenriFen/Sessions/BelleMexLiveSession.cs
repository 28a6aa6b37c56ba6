/*
 * Handles a live-video connection: it builds open-video and PTZ requests stamped with the current
 * session id and routes responses to parsers by the CommunicateType of the request they answer.
 * Only an OK open-video reply reaches a callback, OnOpenLiveVideoReceived. PTZ replies are checked
 * but raise nothing. DoSendReceiveWithoutThread lets code outside the class run one send/receive
 * pass itself.
 */
using RenriFen.Clients;
using RenriFen.Enums;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;

namespace RenriFen.Sessions
{
    public class BelleMexLiveSession : BelleMexSession
    {
        #region Callbacks
        internal ResponseReceiveCallback OnOpenLiveVideoReceived;
        internal ResponseReceiveCallback OnLiveVideoDataReceived;
        internal RequestSentCallback OnOpenLiveVideoSent;
        #endregion Callbacks

        public BelleMexLiveSession(BelleMexLiveClient owner, bool createThread) : base(owner, createThread, false)
        {
        }

        /// <summary>
        /// Exposes the protected DoSendReceive so that code outside the class can run one pass
        /// directly. It returns the base result unchanged.
        /// </summary>
        public bool DoSendReceiveWithoutThread()
        {
            return DoSendReceive();
        }

        /// <summary>
        /// Base handling runs first. Only responses whose related request is non-null and of type
        /// OpenLiveVideo or PtzControl are parsed; everything else stops here.
        /// </summary>
        public override void ProcessMessage(BelleMexMessage msg)
        {
            base.ProcessMessage(msg);
            if (msg != null)
            {
                if (msg.MessageType == MessageType.Response)
                {
                    BelleMexResponse response = msg as BelleMexResponse;
                    // Non-response messages are ignored, and a non-BelleMexResponse with Response type
                    // would throw at the next line.
                    if (response.HasRelatedRequest)
                    {
                        BelleMexRequest request = response.RelatedRequest;

                        if (request == null)
                            return;

                        if (request.CommunicateType == CommunicateType.OpenLiveVideo)
                        {
                            ParseOpenLiveVideoReply(response);
                        }
                        else if (request.CommunicateType == CommunicateType.PtzControl)
                        {
                            ParsePtzControlReply(response);
                        }
                    }
                }
            }
        }
        //=================================================================
        // Methods: Create requests.
        //-----------------------------------------------------------------
        public BelleMexRequest CreateOpenLiveVideoQuestion(int channelID, bool isMainStream)
        {
            // Only the session id, channel and stream choice vary. The remaining constructor
            // arguments are fixed as false, null and 0 for every open-video request built here.
            OpenLiveVideoRequest result = new OpenLiveVideoRequest(sessionId, channelID, isMainStream, false, null, 0);

            return result;
        }
        public BelleMexRequest CreatePtzControlQuestion(int channelID, PtzCommand ptzCommand, uint presetIndex, uint speed)
        {
            PTZControlRequest result = new PTZControlRequest(sessionId, channelID, ptzCommand, presetIndex, speed);

            return result;
        }
        //=================================================================
        // Methods: Parse replies.
        //-----------------------------------------------------------------
        protected void ParseOpenLiveVideoReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;
            //--------------------------------  
            OpenLiveVideoResponse msgResponse = response as OpenLiveVideoResponse;

            if (msgResponse != null)
            {
                // Invoked without a null check, so OnOpenLiveVideoReceived must be assigned before
                // video is opened. The callback receives the raw response, not the typed
                // OpenLiveVideoResponse.
                OnOpenLiveVideoReceived(response);
            }
        }
        protected void ParseOpenLiveVideoHeaderReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;
            //--------------------------------  
            OpenLiveVideoHeaderResponse msgResponse = response as OpenLiveVideoHeaderResponse;

            if (msgResponse != null)
            {
            }
        }
        protected void ParseOpenLiveVideoFrameReply(BelleMexResponse response)
        {
            if (!IsMessageOk(response))
                return;
            //--------------------------------  
            OpenLiveVideoFrameResponse msgResponse = response as OpenLiveVideoFrameResponse;

            if (msgResponse != null)
            {
                
            }
        }
        protected void ParseLiveVideoHeaderReply(BelleMexResponse response)
        {
        }
        protected void ParseLiveVideoFrameReply(BelleMexResponse response)
        {
        }
        protected void ParsePtzControlReply(BelleMexResponse response)
        {
            // A failed or mistyped PTZ reply is dropped without notifying anyone.
            if (!IsMessageOk(response))
                return;
            //--------------------------------  
            PtzControlResponse msgResponse = response as PtzControlResponse;

            if (msgResponse != null)
            {
               
            }
        }

     
    }
}
