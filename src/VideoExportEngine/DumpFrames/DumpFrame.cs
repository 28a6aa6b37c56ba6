/*
 * Empty base class for the audio, video and configuration frame types.
 */
namespace VideoExportEngine.DumpFrames
{
    public class DumpFrame
    {
    }
}
