/*
 * Queries a device's recording calendar for a parent client. Month and daily requests are built by
 * its own inquire session and sent through the parent's request methods, while the HTTP variant is
 * handed straight to the session. Each method catches every exception and returns an empty or
 * partly filled list instead of throwing.
 */
using System;
using System.Collections.Generic;
using RenriFen.Messages.Responses;
using RenriFen.Utils;
using RenriFen.Sessions;
using Quasaren.Common.Base.DataStream;

namespace RenriFen.Clients
{
    public class BelleMexRecordingDataInquireClient
    {
        private BelleMexClient parentClient;
        internal BelleMexRecordingDataInquireSession RecordingDataInquireSession;

        public BelleMexClient ParentClient
        {
            get { return parentClient; }
            set { parentClient = value; }
        }

        public BelleMexRecordingDataInquireClient(BelleMexClient parentClient, BelleMexRecordingDataInquireSession recordingDataInquireSession)
        {
            this.parentClient = parentClient;
            this.RecordingDataInquireSession = recordingDataInquireSession;
        }

        /// <summary>
        /// Uses the parent's unlocked send with the full request timeout. A null response or one
        /// that is not a month response returns an empty list.
        /// </summary>
        public List<DateTime> GetListOfDaysInMonthWithRecordings(int channelId, bool isMainStream, DateTime yearMonthDateTime)
        {
            List<DateTime> llDays = new List<DateTime>();

            try
            {
                var response = parentClient.SendAndGetResponseUnlocked(RecordingDataInquireSession.CreateMonthRecordingDataInqureRequest(channelId, isMainStream, yearMonthDateTime), parentClient.TimeoutRequest);

                if (response != null)
                {
                    MonthRecordingDataInqureResponse mrdir = response as MonthRecordingDataInqureResponse;
                    if (mrdir != null )
                    {
                        llDays = mrdir.GetDayListInMonthForChannel(channelId, isMainStream, yearMonthDateTime);
                    }
                }
            }
            catch (Exception)
            {
            }

            return llDays;
        }

        /// <summary>
        /// The session does the whole HTTP exchange; any exception leaves the empty list created
        /// above.
        /// </summary>
        public List<Quasaren.Devices.Nvr7kRtsp.RecordingTimeWithType> GetDailyRecordingTimesAndMarksViaHttp(int channelId, bool isMainStream, DateTime beginTime)
        {
            List<Quasaren.Devices.Nvr7kRtsp.RecordingTimeWithType> lRecordingsTimesAndMarks = new List<Quasaren.Devices.Nvr7kRtsp.RecordingTimeWithType>();

            try
            {
                lRecordingsTimesAndMarks = RecordingDataInquireSession.GetDailyRemoteRecordingPlaybackTimesAndMarksViaHttp(channelId, isMainStream, beginTime);
            }
            catch (Exception ex)
            {
                string errMsg = ex.Message;
            }

            return lRecordingsTimesAndMarks;
        }

        /// <summary>
        /// Pages through results with at most 10 requests, each given an eighth of the parent's
        /// timeout. For example, a first reply with 100 entries and ResultRemained 40 moves
        /// startNodeId to 100. A second reply with 40 entries and ResultRemained 0 ends the loop
        /// with 140 entries.
        /// </summary>
        public List<RecordingTimeWithType> GetDailyRemoteRecordingPlaybackTimesAndMarks(int channelId, bool isMainStream, DateTime beginTime, DateTime endTime)
        {
            List<RecordingTimeWithType> lRecordingsTimesAndMarks = new List<RecordingTimeWithType>();

            try
            {
                ushort startNodeId = 0;
                uint ResultRemained = 0;
                for (int counter = 0; counter < 10; counter++)
                {
                    var response = parentClient.SendAndGetResponse(RecordingDataInquireSession.CreateDailyRecordingDataInqureRequest(channelId, isMainStream, beginTime, endTime, startNodeId), parentClient.TimeoutRequest / 8);


                    if (response != null)
                    {
                        DailyRecordingDataInquireResponse drditr = response as DailyRecordingDataInquireResponse;

                        if (drditr != null)
                        {
                            List<RecordingTimeWithType> llRecordingTimesWithType = drditr.GetRecordingTimesWithTypeForChannel(channelId, isMainStream);

                            lRecordingsTimesAndMarks.AddRange(llRecordingTimesWithType);

                            // A reply that is not a daily response leaves ResultRemained and
                            // startNodeId unchanged, so the next pass resends the same request.
                            ResultRemained = drditr.ResultRemained;

                            startNodeId += (ushort)llRecordingTimesWithType.Count;
                        }
                    }

                    // ResultRemained is unsigned, so this ends the loop when it is 0 or when a
                    // request got no response.
                    if (ResultRemained <= 0 || response == null)
                        break;
                }
            }
            catch (Exception ex)
            {
                string errMsg = ex.Message;
            }

            return lRecordingsTimesAndMarks;
        }
    }
}
