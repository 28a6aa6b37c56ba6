/*
 * Task signatures taking one or two progress reporters and returning bool.
 */
namespace Quasaren.Common.Interfaces
{
    public delegate bool TaskComplexDelegate(IProgress progress1, IProgress progress2);

    public delegate bool TaskDelegate(IProgress progress);
}
