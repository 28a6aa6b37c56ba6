namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Marks a channel that detects motion itself.
    /// </summary>
    public interface IMotion
    {
    }
}
