namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: partition alarm, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCPartitionAlarm : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
