namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// The "eventRtp" track: the device's event records, each frame one record.
    /// </summary>
    public class RtspTrackEvent : RtspTrack
    {
        public RtspTrackEvent(RtspClient owner) : base(owner)
        {
            streamType = TrackType.Event;
        }
    }
}
