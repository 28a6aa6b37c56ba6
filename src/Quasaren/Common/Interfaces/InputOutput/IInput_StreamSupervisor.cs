namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Stream supervisor: state of a watched set of cameras, addressed by Id.
    /// </summary>
    public interface IInput_StreamSupervisor : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
