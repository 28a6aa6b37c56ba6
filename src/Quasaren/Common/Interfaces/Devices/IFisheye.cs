/*
 * Exposes the fisheye parameters of a device or stream.
 */
using Quasaren.Common.Base.Fisheye;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IFisheye
    {
        FisheyeParameters FisheyeParams { get; }
    }
}
