namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// Static RTP payload types of RFC 3551, 6; 96 to 127 are dynamic and named in the SDP.
    /// </summary>
    public enum PayloadType : byte
    {
        PCMU = 0,
        GSM = 3,
        G723 = 4,
        DVI4_8000 = 5,
        DVI4_16000 = 6,
        LPC = 7,
        PCMA = 8,
        G722 = 9,
        L16_STEREO = 10,
        L16_MONO = 11,
        QCELP = 12,
        CN = 13,
        MPA = 14,
        G728 = 15,
        DVI4_11025 = 16,
        DVI4_22050 = 17,
        G729 = 18,
        CelB = 25,
        JPEG = 26,
        NV = 28,
        H261 = 31,
        MPV = 32,
        MP2T = 33,
        H263 = 34,
    }
}
