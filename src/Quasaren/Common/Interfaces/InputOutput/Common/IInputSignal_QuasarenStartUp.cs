namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    /// <summary>
    /// A remote Quasaren server started.
    /// </summary>
    public interface IInputSignal_QuasarenStartUp : IInput_Device
    {
    }
}
