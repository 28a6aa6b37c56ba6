namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Marks a playback camera that plays recordings fetched over the network rather than read by a
    /// local IVirtualCamera; a video window in playback treats both as playback cameras.
    /// </summary>
    public interface IVirtualCameraNet
    {
    }
}
