namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// The "application" track: the device's metadata stream (ONVIF analytics and events).
    /// </summary>
    public class RtspTrackMetadata : RtspTrack
    {
        public RtspTrackMetadata(RtspClient owner) : base(owner)
        {
            streamType = TrackType.Metadata;
        }
    }
}
