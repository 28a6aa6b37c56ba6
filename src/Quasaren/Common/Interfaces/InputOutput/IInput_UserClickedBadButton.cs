namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// The user clicked the wrong button of a sleep check.
    /// </summary>
    public interface IInput_UserClickedBadButton : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
