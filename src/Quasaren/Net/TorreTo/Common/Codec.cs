namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Media codec of an RTP track. Callers name the same codec under several names (the SDP
    /// encoding name, the RTP payload name or the stream name), so those names share one value:
    /// a track made for Codec.AVC is the H264 track, an rtpmap "PCMA" is G711A, and so on.
    /// </summary>
    public enum Codec
    {
        Unknown = 0,
        None = Unknown,
        UNKNOWN = Unknown,

        // video
        MJPEG = 1,
        JPEG = MJPEG,
        MPEG4 = 2,
        MP4 = MPEG4,
        MPEG4P2 = MPEG4,
        H264 = 3,
        AVC = H264,
        H265 = 4,
        H265_HEVC = H265,
        HVC = H265,
        HVEC = H265,
        MPEG2 = 5,
        H263P = 6,

        // audio
        PCM = 20,
        L16 = 21,
        L8 = 22,
        G711A = 23,
        PCMA = G711A,
        G711_ALAW = G711A,
        G711U = 24,
        PCMU = G711U,
        G711_ULAW = G711U,
        ADPCM = 25,
        DVI = ADPCM,
        DVI4 = ADPCM,
        G726 = 26,
        AAC = 27,
        MP4A_LATM = 28,
        MP3 = 29,
        AMR = 30,
        AMRNB = AMR,
        Dynamic = 31,

        // data
        QUASAREN_DATA = 40,
        VssDataFrame = QUASAREN_DATA,
        EventRtp = 41,
        MetadataRtp = 42,
        ONVIF_STATE = 43,
    }
}
