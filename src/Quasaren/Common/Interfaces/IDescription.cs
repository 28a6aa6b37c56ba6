/*
 * Exposes one settable description string named Desciption.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IDescription
    {
        string Desciption { get; set; }
    }
}
