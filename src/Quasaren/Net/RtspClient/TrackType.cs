namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// What a track of an RTSP session carries. MetaData is another spelling of Metadata.
    /// </summary>
    public enum TrackType
    {
        Unknown,
        Video,
        Audio,
        Event,
        Metadata,
        MetaData = Metadata,
        Information,
    }
}
