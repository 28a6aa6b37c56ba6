namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Marks a camera whose playback is limited by its device: the playback list asks the device
    /// (IMaxPlayback) before it opens one more playback.
    /// </summary>
    public interface ILimitedPlayback
    {
    }
}
