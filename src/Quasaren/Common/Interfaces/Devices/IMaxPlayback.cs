/*
 * Read-only playback count, its maximum, and a flag for allowing playback of another camera.
 */
namespace Quasaren.Common.Interfaces.Devices
{
    public interface IMaxPlayback
    {
        int NumPlayback { get; }
        int NumMaxPlayback { get; }
        bool CanPlaybackNextCamera { get; }

    }
}
