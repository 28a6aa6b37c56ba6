/*
 * Read-only name and description inherited by the input element contracts.
 */
namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInputOutputBaseElement
    {
        string NameElement { get; }
        string DescriptionElement { get; }
    }
}
