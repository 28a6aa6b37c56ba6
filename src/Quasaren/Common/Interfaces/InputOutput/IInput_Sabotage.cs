namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Sabotage (tampering) reported by a device.
    /// </summary>
    public interface IInput_Sabotage : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
