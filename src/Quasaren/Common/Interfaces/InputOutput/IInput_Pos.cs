namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Point-of-sale event rule, addressed by Id.
    /// </summary>
    public interface IInput_Pos : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
