namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: partition disarmed, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCPartitionDisarmed : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
