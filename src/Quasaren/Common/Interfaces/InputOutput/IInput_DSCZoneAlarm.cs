namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: zone alarm, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCZoneAlarm : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
