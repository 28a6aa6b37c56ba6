namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// A camera stream came back.
    /// </summary>
    public interface IInput_StreamRecovered : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
