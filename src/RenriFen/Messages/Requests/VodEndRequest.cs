/*
 * Builds the message that ends a playback, using the typed VOD_END payload, which holds only the
 * playback id.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    internal class VodEndRequest : BelleMexRequest<VOD_END>
    {
        public VodEndRequest(uint userid,
                             uint videoPlaybackID) : base(CommunicateType.VodEnd)
        {
            // The header comes from CreateCommandHeader, and only userid and cmd are overwritten.
            var cmdHeader = this.CreateCommandHeader();
            cmdHeader.userid = userid;
            cmdHeader.cmd = (byte)CommandType.VodEnd;
            this.Header = new BelleMexMessageHeader(cmdHeader);

            var dataEndCommandData = new VOD_END
            {
                dwVodID = videoPlaybackID
            };
            this.Data = dataEndCommandData;
        }
    }
}
