/*
 * Output container formats; the engine rejects pak and uses the names for -f and the file
 * extension.
 */
namespace VideoExportEngine.Enums
{
    public enum Container
    {
        avi,
        mp4,
        pak
    }
}
