/*
 * Declares one read-only integer Id for input elements.
 */
namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInputId
    {
        int Id { get; }
    }
}
