namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Action counter reaching one of its values, addressed by Id.
    /// </summary>
    public interface IInput_ActionCounter : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
