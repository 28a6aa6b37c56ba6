/*
 * Handles recording-data inquiries for a client: it builds daily and monthly inquiry requests
 * stamped with the owner session's id, routes their responses by request type and can fetch a
 * day's recording times over HTTP. It keeps no state beyond the owner and the HTTP port. It reads
 * the address and credentials from owner.Session on each call.
 */
using RenriFen.Clients;
using RenriFen.Enums;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using RenriFen.Utils;
using Quasaren.Devices.Nvr7kRtsp;
using System;
using System.Collections.Generic;
using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;
using RecordingTimeWithType = Quasaren.Devices.Nvr7kRtsp.RecordingTimeWithType;

namespace RenriFen.Sessions
{
    public class BelleMexRecordingDataInquireSession
    {
        private readonly BelleMexClient owner;
        /// <summary>
        /// The constructor always overwrites this default with its argument.
        /// </summary>
        private readonly int wwwPort = 80;

        public BelleMexRecordingDataInquireSession(BelleMexClient owner, int wwwPort)
        {
            this.wwwPort = wwwPort;
            this.owner = owner;
        }

        /// <summary>
        /// Has no base class to defer to. Responses that are not inquiry replies, or that have no
        /// non-null related request, are ignored, so other sessions can forward every message here.
        /// </summary>
        public void ProcessMessage(BelleMexMessage msg)
        {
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
                        if (request.CommunicateType == CommunicateType.DailyRecordingDataInqure)
                        {
                            ParseDailyRecordingDataInqure(response);
                        }
                        else if (request.CommunicateType == CommunicateType.MonthRecordingDataInqure)
                        {
                            ParseMonthRecordingDataInqure(response);
                        }
                    }

                }
            }
        }

        public BelleMexRequest CreateDailyRecordingDataInqureRequest(int channelId, bool isMainStream, DateTime beginTime, 
            DateTime endTime, ushort dwResultPosition)
        {
            DailyRecordingDataInqureRequest result = new DailyRecordingDataInqureRequest(owner.Session.Id, channelId, 
                isMainStream, beginTime, endTime, dwResultPosition);    
            //------------------
            return result;
        }
        public BelleMexRequest CreateMonthRecordingDataInqureRequest(int channelId, bool isMainStream, DateTime yearMonthDateTime)
        {
            // Month inquiries always ask for RecordsType.All. yearMonthDateTime is passed to the
            // request as given.
            MonthRecordingDataInquireRequest result = new MonthRecordingDataInquireRequest(owner.Session.Id, channelId, 
                isMainStream, RecordsType.All, yearMonthDateTime);
            //-------------------- 
            return result;
        }

        protected void ParseDailyRecordingDataInqure(BelleMexResponse response)
        {
        }

        protected void ParseMonthRecordingDataInqure(BelleMexResponse response)
        {
        }

        /// <summary>
        /// Queries the recorder over HTTP at the owner session's address and wwwPort, joined as
        /// "address:port", using the session credentials. Any exception is caught and discarded, so
        /// a failure returns the empty list created before the call.
        /// </summary>
        public List<RecordingTimeWithType> GetDailyRemoteRecordingPlaybackTimesAndMarksViaHttp(int channelId, bool isMainStream, DateTime beginTime)
        {
            var recordingDatas = new List<RecordingTimeWithType>();
            try
            {
                recordingDatas = Nvr7kHttpAPI.GetRecordingTimesForPeriod(beginTime, channelId, string.Join(":", new object[] { owner.Session.Address, wwwPort }), owner.Session.Username,
                    owner.Session.Password, 1000,
                                                   Nvr7kHttpAPI.Period.Day);
            }
            catch (Exception Exc)
            {
                string s = Exc.Message;
            }

            return recordingDatas;
        }
    }
}
