/*
 * Returns an int point total from three Calsavex flags passed as arguments.
 */
namespace Quasaren.Common.Interfaces.Licenses
{
    public interface IDevicesPointsProvider
    {
        int GetAllPoints(bool IsCalsavexOpen, bool IsCalsavexOpenClient, bool IsCalsavexOpenServer);
    }
}
