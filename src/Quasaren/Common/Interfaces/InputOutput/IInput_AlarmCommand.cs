namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Alarm command sent by a camera.
    /// </summary>
    public interface IInput_AlarmCommand : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
