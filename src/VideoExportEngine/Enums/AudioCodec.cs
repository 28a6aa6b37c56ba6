/*
 * Audio codec choices; the names are passed to FFmpeg, and none disables audio.
 */
namespace VideoExportEngine.Enums
{
    public enum AudioCodec
    {
        alaw,
        mulaw,
        g726,
        aac,
        copy,
        none
    }
}
