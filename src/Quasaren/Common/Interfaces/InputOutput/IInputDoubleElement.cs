/*
 * Input element exposing a read-only double Value.
 */
namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInputDoubleElement:IInputElement,IInputBaseElement, IInputOutputBaseElement
    {
        double Value { get; }
    }
}
