/*
 * Builds the message that starts playback of one channel. A command header carries the user id and
 * the start command, and a parameter block carries the time range, the stream choice and fixed
 * record-type and load-mode values.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using System;
    using Structures;

    /// <summary>
    /// Opens a playback session for one channel over a time range.
    /// </summary>
    public class VodStartRequest : BelleMexRequest<VOD_PARAM>
    {
        public VodStartRequest(uint userid,
                               int channel,
                               bool isMainStream,
                               DateTime startTime,
                               DateTime stopTime)
            : base(CommunicateType.VodStart)
        {
            // The header comes from the base class. Only the user id and the command code are
            // overwritten here.
            var cmdHeader = this.CreateCommandHeader();
            cmdHeader.userid = userid;
            cmdHeader.cmd = (byte)CommandType.VodStart;
            this.Header = new BelleMexMessageHeader(cmdHeader);

            // The main stream is sent as 0 and the sub stream as 1. Both ends of the range go
            // through MFS_Time.FromDateTime.
            var vodCommandData = new VOD_PARAM
            {
                byChannel = (byte)channel,
                byType = 0xFF,
                wLoadMode = 1,
                mode = new VOD_MODE
                {
                    byTime = new VOD_TIME
                    {
                        struStartTime = MFS_Time.FromDateTime(startTime),
                        struStopTime = MFS_Time.FromDateTime(stopTime)
                    }
                },
                streamtype = (byte)(isMainStream ? 0 : 1)
            };

            this.Data = vodCommandData;
        }
    }
}
