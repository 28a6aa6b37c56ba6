/*
 * Builds the message that opens a live video channel, for unicast or multicast. The channel,
 * stream and multicast settings all go into the payload. ChannelId reads the channel back out of
 * that payload.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    public class OpenLiveVideoRequest : BelleMexRequest
    {
        /// <summary>
        /// Returns -1 when Data is null. Otherwise it reads byChannel from the
        /// OpenLiveVideoQuestionCommandData assigned below.
        /// </summary>
        public int ChannelId => this.Data != null ? ((OpenLiveVideoQuestionCommandData)this.Data).byChannel : -1;

        /// <summary>
        /// With the defaults, the request is unicast, the multicast address is null and the port is
        /// 0.
        /// </summary>
        public OpenLiveVideoRequest(uint userId,
                                    int channelID,
                                    bool isMainStream,
                                    bool isMulticast = false,
                                    string multicastAddress = null,
                                    ushort multicastPort = 0)
            : base(CommunicateType.OpenLiveVideo)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userId,
                cmd    = (byte)CommandType.OpenLiveVideo,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            var openLiveVideoQuestionCommandData = new OpenLiveVideoQuestionCommandData
            {
                byChannel        = (byte)channelID,
                byLinkMode       = (byte)(isMainStream ? 0 : 1),
                byMultiCast      = (byte)(isMulticast ? 1 : 0),
                wPort            = multicastPort,
                MulticastAddress = multicastAddress
            };

            this.Data = openLiveVideoQuestionCommandData;
        }
    }
}
