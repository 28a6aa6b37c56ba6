/*
 * Builds a request for recorded frame data in an open playback, using the typed VOD_GETDATA
 * payload. The header comes from the base class helper, with the user id and command code filled
 * in afterwards.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using System;
    using Structures;

    internal class VodDataRequest : BelleMexRequest<VOD_GETDATA>
    {
        public VodDataRequest(uint userid,
                              uint videoPlaybackId,
                              DateTime timeStart,
                              int frameCount,
                              bool onlyKeyFrame,
                              bool intitialize)
            : base(CommunicateType.VodData)
        {
            // Every header field other than userid and cmd keeps the value CreateCommandHeader
            // gives it.
            var cmdHeader = this.CreateCommandHeader();
            cmdHeader.userid = userid;
            cmdHeader.cmd = (byte)CommandType.VodData;
            this.Header = new BelleMexMessageHeader(cmdHeader);

            var videoDataCommandData = new VOD_GETDATA
            {
                dwVodID = videoPlaybackId,
                struStartTime = MFS_Time.FromDateTime(timeStart),
                dwFrameType = (uint)(onlyKeyFrame ? 1 : 0),
                dwCon = (uint)(intitialize ? 0 : 1)
            };

            this.Data = videoDataCommandData;
        }
    }
}
