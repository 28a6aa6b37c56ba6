/*
 * Runs one TCP session that receives backup recording data. Incoming buffers are cut at signature
 * offsets, and each piece is parsed by the base session. Every parsed message is also passed to
 * the owner's recording-data-inquire session. Responses of the backup communicate types go to
 * matching callbacks when IsMessageOk accepts them. The session id is shared: Reinit replaces it
 * and reconnects, Stop keeps it across the base shutdown, and both request builders stamp it into
 * new requests.
 */
using RenriFen.Clients;
using RenriFen.Enums;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using System;
using System.Collections.Generic;

namespace RenriFen.Sessions
{
    public class BelleMexDatSession : BelleMexSession
    {
        /// <summary>
        /// Each of these seven callbacks is invoked by one Parse method below, and only for
        /// responses that pass IsMessageOk. A null callback means the response is dropped after the
        /// check.
        /// </summary>
        internal ResponseReceiveCallback? OnNetcomRecfileReceived;
        internal ResponseReceiveCallback? OnNetcomRecfileExReceived;
        internal ResponseReceiveCallback? OnNetcomRecfileOkReceived;
        internal ResponseReceiveCallback? OnNetcomRecfileNoOkReceived;
        internal ResponseReceiveCallback? OnNetcomFileHeadReceived;
        internal ResponseReceiveCallback? OnNetcomFileHeadExReceived;
        internal ResponseReceiveCallback? OnNetcomRecfileEndReceived;

        internal RequestSentCallback? OnBackupRecfileSent;
        internal RequestSentCallback? OnBackupRecfileExSent;
        internal ResponseReceiveCallback? OnDatDataReceived;

        /// <summary>
        /// Taken once from the owning client. ProcessMessage hands every message to its
        /// RecordingDataInquireSession as well as handling it here.
        /// </summary>
        private readonly BelleMexRecordingDataInquireClient recordingDataInquireClient;

        public BelleMexDatSession(BelleMexDatClient owner, int wwwPort) : base(owner, true, true)
        {
            recordingDataInquireClient = owner.RecordingDataInqureClient;
        }

        /// <summary>
        /// Starts a fresh connection for userId: the id becomes the session id, pending requests
        /// are discarded, and a new TcpClient connects to remoteAddress with a timeout argument of
        /// 2000. Returns the Connect result, or false if any step throws.
        /// </summary>
        public bool Reinit(uint userId)
        {
            bool success = false;
            try
            {
                sessionId = userId;
                // Requests tracked on the previous connection are dropped before the new socket
                // exists.
                requestList.Clear();
                tcpClient = new Tcp.CustomTcpClient();
                // remoteAddress is parsed again on each call, so a change to it is picked up by
                // the next Reinit.
                var addrIP = new Quasaren.Common.Base.AddressIP(remoteAddress);
                // Port 0 means the parsed address carried no port, so the fixed default below is
                // used instead.
                if (addrIP.Port == 0)
                    addrIP.Port = 8101; //tcp nvp port
                success = tcpClient.Connect(addrIP.GetIP().ToString(), addrIP.Port, 2000);
            }
            catch (Exception)
            {
                // Parse and connect failures alike end here. The new tcpClient stays assigned when
                // Connect itself failed or threw.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// base.Stop can reset sessionId, so the id is captured first and written back after. A
        /// stopped session therefore still builds requests with its last id.
        /// </summary>
        internal override void Stop()
        {
            uint snapSessionId = sessionId;
            base.Stop();
            //reinit session
            sessionId = snapSessionId;
        }

        public override void ProcessMessage(BelleMexMessage msg)
        {
            // The base session and the inquire session both receive msg before the type dispatch
            // below, and they receive it even when msg is null.
            base.ProcessMessage(msg);
            recordingDataInquireClient.RecordingDataInquireSession.ProcessMessage(msg);

            if (msg != null)
            {
                if (msg.MessageType == MessageType.Response)
                {
                    // The cast assumes every Response-type message is a BelleMexResponse.
                    var response = msg as BelleMexResponse;
                    // Dispatch by CommunicateType. A response of any other type, or a non-response
                    // message, gets no further handling here.
                    if (response.CommunicateType == CommunicateType.BackupRecfile)
                    {
                        ParseNetcomBackupRecfile(response);

                    }
                    if (response.CommunicateType == CommunicateType.BackupRecfileEx)
                    {
                        ParseNetcomBackupRecfileEx(response);

                    }
                    else if (response.CommunicateType == CommunicateType.BackupRecfileOk)
                    {
                        ParseNetcomBackupRecfileOkReply(response);
                    }
                    else if (response.CommunicateType == CommunicateType.BackupRecfileNoOk)
                    {
                        ParseNetcomBackupRecfileNoOkReply(response);
                    }
                    else if (response.CommunicateType == CommunicateType.BackupFilehead)
                    {
                        ParseNetcomBackupFileHeadReply(response);
                    }
                    else if (response.CommunicateType == CommunicateType.BackupFileheadEx)
                    {
                        ParseNetcomBackupFileHeadExReply(response);
                    }
                    else if (response.CommunicateType == CommunicateType.BackupEnd)
                    {
                        ParseNetcomBackupEndReply(response);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the first receivedTotal bytes of data at the offsets FindSDVRSignatures returns,
        /// and lets the base parser handle each piece on its own. Example: offsets [10, 40] with
        /// receivedTotal 100 give pieces [0,10), [10,40) and [40,100). Offsets [0, 40] give [0,40)
        /// and [40,100), because the empty leading piece is skipped.
        /// </summary>
        protected override List<BelleMexMessage> CreateMessages(byte[] data, int receivedTotal)
        {
            List<BelleMexMessage> nvpMessageList = new List<BelleMexMessage>();

            List<int> nvpDataSignatureList = Utils.Utils.FindSDVRSignatures(data, receivedTotal);
            // With no offset, or a single one at 0, the buffer already starts at its only
            // signature and is passed through whole.
            if (nvpDataSignatureList.Count == 0 || ((nvpDataSignatureList.Count == 1) && (nvpDataSignatureList[0] == 0)))
            {
                nvpMessageList.AddRange(base.CreateMessages(data, receivedTotal));
                return nvpMessageList;
            }
            else
            {
                int lastDataSignatureOffset = 0;
                for (int nvpDataIndex = 0; nvpDataIndex < nvpDataSignatureList.Count; nvpDataIndex++)
                {
                    // Only a positive gap makes a piece. This skips the empty piece before a
                    // signature at 0 and any repeated offset.
                    if ((nvpDataSignatureList[nvpDataIndex] - lastDataSignatureOffset) > 0)
                    {
                        int nvpDataLength = nvpDataSignatureList[nvpDataIndex] - lastDataSignatureOffset;
                        byte[] nvpData = new byte[nvpDataLength];
                        Array.Copy(data, lastDataSignatureOffset, nvpData, 0, nvpDataLength);
                        nvpMessageList.AddRange(base.CreateMessages(nvpData, nvpDataLength));
                    }

                    // The tail from the last signature to receivedTotal is emitted once, after the
                    // piece that ends at that signature.
                    if (nvpDataIndex == nvpDataSignatureList.Count - 1)
                    {
                        int nvpDataLength = receivedTotal - nvpDataSignatureList[nvpDataIndex];
                        byte[] nvpData = new byte[nvpDataLength];
                        Array.Copy(data, nvpDataSignatureList[nvpDataIndex], nvpData, 0, nvpDataLength);
                        nvpMessageList.AddRange(base.CreateMessages(nvpData, nvpDataLength));
                    }

                    lastDataSignatureOffset = nvpDataSignatureList[nvpDataIndex];
                }
                return nvpMessageList;
            }
        }

        /// <summary>
        /// Both request builders stamp the current sessionId and BackupType.All. The Ex variant
        /// also carries the stream choice, file index and file offset.
        /// </summary>
        internal BelleMexRequest CreateNetcomBackupRecfileRequest(int channelId, DateTime startTime, DateTime endTime)
        {
            var backupRequest = new NetcomBackupRecfileRequest(sessionId, channelId, Utils.BackupType.All, startTime, endTime);
            return backupRequest;
        }

        internal BelleMexRequest CreateNetcomBackupRecfileExRequest(int channelId, bool isMainStream, ushort fileIndex, uint fileOffset, DateTime startTime, DateTime endTime)
        {
            var backupRequest = new NetcomBackupRecfileExRequest(sessionId, channelId, isMainStream, Utils.BackupType.All, fileIndex, fileOffset, startTime, endTime);
            return backupRequest;
        }


        /// <summary>
        /// Each Parse method drops a response that IsMessageOk rejects and otherwise forwards it
        /// unchanged to its one callback, if set. None of them reads the payload.
        /// </summary>
        protected void ParseNetcomBackupRecfile(BelleMexResponse response)
        {
            if (IsMessageOk(response) == false)
                return;

            if (OnNetcomRecfileReceived != null)
            {
                OnNetcomRecfileReceived(response);
            }
        }

        protected void ParseNetcomBackupRecfileEx(BelleMexResponse response)
        {
            if (IsMessageOk(response) == false)
                return;

            if (OnNetcomRecfileExReceived != null)
            {
                OnNetcomRecfileExReceived(response);
            }
        }

        protected void ParseNetcomBackupRecfileOkReply(BelleMexResponse response)
        {
            if (IsMessageOk(response) == false)
                return;

            if (OnNetcomRecfileOkReceived != null)
            {
                OnNetcomRecfileOkReceived(response);
            }
        }

        protected void ParseNetcomBackupRecfileNoOkReply(BelleMexResponse response)
        {
            if (IsMessageOk(response) == false)
                return;

            if (OnNetcomRecfileNoOkReceived != null)
            {
                OnNetcomRecfileNoOkReceived(response);
            }
        }

        protected void ParseNetcomBackupFileHeadReply(BelleMexResponse response)
        {
            if (IsMessageOk(response) == false)
                return;

            if (OnNetcomFileHeadReceived != null)
            {
                OnNetcomFileHeadReceived(response);
            }
        }
        protected void ParseNetcomBackupFileHeadExReply(BelleMexResponse response)
        {
            if (IsMessageOk(response) == false)
                return;

            if (OnNetcomFileHeadExReceived != null)
            {
                OnNetcomFileHeadExReceived(response);
            }
        }

        protected void ParseNetcomBackupEndReply(BelleMexResponse response)
        {
            if (IsMessageOk(response) == false)
                return;

            if (OnNetcomRecfileEndReceived != null)
            {
                OnNetcomRecfileEndReceived(response);
            }
        }
    }
}
