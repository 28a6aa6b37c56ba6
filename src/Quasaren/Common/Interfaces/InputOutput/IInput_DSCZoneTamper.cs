namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: zone tamper, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCZoneTamper : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
