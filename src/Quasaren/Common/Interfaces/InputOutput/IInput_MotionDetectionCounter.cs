namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Motion counter of a camera; Id is the counter number.
    /// </summary>
    public interface IInput_MotionDetectionCounter : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
