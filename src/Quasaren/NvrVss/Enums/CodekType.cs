namespace Quasaren.NvrVss.Enums
{
    /// <summary>
    /// The codec an exported AVI stream is marked with (its fccHandler): video mpeg, mjpeg, h264,
    /// h265; audio pcm, ms pcm, a-law, u-law, g726 and ima adpcm.
    /// </summary>
    public enum CodekType
    {
        mpeg,
        mpjg,
        h264,
        h265,
        pcm,
        mspcm,
        alaw,
        ulaw,
        g726adpcm,
        imaadpcm
    }
}
