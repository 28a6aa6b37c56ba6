/*
 * Answers the open-live-video command, exposing the channel and OSD character encoding from its
 * payload. With no parsed payload, both read from a new default structure.
 */
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    public class OpenLiveVideoResponse : BelleMexResponse
    {
        private OpenLiveVideoAnswerCommandData openLiveVideoAnswer
        {
            get { return Data != null ? (OpenLiveVideoAnswerCommandData)Data : new OpenLiveVideoAnswerCommandData(); }
        }

        public OpenLiveVideoResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.OpenLiveVideo)
        {

        }

        public int ChannelID
        {
            get { return openLiveVideoAnswer.byChannel; }
        }

        public int OSDCharEncodingScheme
        {
            get { return openLiveVideoAnswer.OSDCharEncodingScheme; }
        }
    }
}
