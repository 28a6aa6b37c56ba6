namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    /// <summary>
    /// Connection to a device lost.
    /// </summary>
    public interface IInput_ConnectionLost : IInput_Device
    {
    }
}
