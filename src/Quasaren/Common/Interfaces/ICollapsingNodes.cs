/*
 * Declares one call, OnlyOneExpand, which takes its target as a plain object.
 */
namespace Quasaren.Common.Interfaces
{
    public interface ICollapsingNodes
    {
        void OnlyOneExpand(object obj);
    }
}
