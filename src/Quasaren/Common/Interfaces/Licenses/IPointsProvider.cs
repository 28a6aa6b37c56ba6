/*
 * Declares one parameterless GetPoints returning an int.
 */
namespace Quasaren.Common.Interfaces.Licenses
{
    public interface IPointsProvider
    {
        int GetPoints();
    }
}
