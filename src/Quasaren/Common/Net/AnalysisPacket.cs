using System;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// An analytics detection a server sends to its clients for one of its streams. The client
    /// reads StreamId and Frame from the JSON (AnalysisPacketDeserializer) and finds the stream
    /// by the server's id.
    /// </summary>
    [Serializable]
    public class AnalysisPacket
    {
        public int StreamId { get; set; }
        public AnalysisDetection Frame { get; set; }

        public AnalysisPacket(AnalysisDetection frame, int streamId)
        {
            Frame = frame;
            StreamId = streamId;
        }
    }
}
