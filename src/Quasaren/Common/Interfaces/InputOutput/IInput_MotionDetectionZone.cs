namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Motion in one numbered zone of a camera; Id is the zone number.
    /// </summary>
    public interface IInput_MotionDetectionZone : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
