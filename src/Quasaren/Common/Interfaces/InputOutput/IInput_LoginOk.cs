/*
 * Boolean input carrying a settable User string.
 */
namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInput_LoginOk : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
        string User { get; set; }
    }
}
