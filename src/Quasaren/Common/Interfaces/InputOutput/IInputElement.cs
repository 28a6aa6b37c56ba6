using Quasaren.Common.Enums.InputOutput;

namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Single input with a state; reading IsOn may consume a one-shot event.
    /// </summary>
    public interface IInputElement : IInputBaseElement
    {
        InputOutputState IsOn { get; }
    }
}
