/*
 * Boolean input that redeclares the Id it already inherits from IInputId.
 */
namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInput_ComunicateDetection : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement,IInputId
    {
        int Id { get; }
    }
}
