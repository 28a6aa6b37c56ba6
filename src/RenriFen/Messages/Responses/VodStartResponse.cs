using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    /// <summary>
    /// Typed playback start reply.
    /// </summary>
    public class VodStartResponse : BelleMexResponse<VOD_ANS>
    {
        public VodStartResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.VodStart)
        {
        }

        /// <summary>
        /// Description: id of video playback, which needed for transfering video playback data.
        /// </summary>
        public uint VideoPlaybackID
        {
            // Throws if the payload was not parsed, because the value type default is not returned
            // as a boxed null.
            get { return DataObject.dwVodID; }
        }

    }
}
