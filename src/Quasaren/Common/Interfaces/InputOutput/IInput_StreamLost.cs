namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// A camera stream was lost.
    /// </summary>
    public interface IInput_StreamLost : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
