namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Recording information input, addressed by Id.
    /// </summary>
    public interface IInput_RecordInfo : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
