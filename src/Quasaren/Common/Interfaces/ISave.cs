/*
 * Base save contract; IClose, and through it IQuietClose, builds on it.
 */
namespace Quasaren.Common.Interfaces
{
    public interface ISave
    {
        bool Save();
    }
}
