namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: output, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCOutput : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
