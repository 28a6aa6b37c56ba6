namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    /// <summary>
    /// Disk error reported by a device.
    /// </summary>
    public interface IInput_HddError : IInput_Device
    {
    }
}
