/*
 * Engine lifecycle: Starting on construction, Started once FFmpeg runs, then Terminated.
 */
namespace VideoExportEngine.Enums
{
    public enum VideoExportState
    {
        Starting,
        Started,
        Terminated
    }
}
