/*
 * RTSP track whose stream type is set to metadata, used by WelnolioClient for the event stream.
 */
using Quasaren.Net.RtspClient;

namespace Quasaren.Devices.Welnolio
{
    public class RtspTrackEvent : RtspTrack
    {
        public RtspTrackEvent(RtspClient owner) :
            base(owner)
        {
            streamType = TrackType.MetaData;
        }
    }
}
