namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Little free disk space left.
    /// </summary>
    public interface IInput_HDAlmostFull : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
