/*
 * Lets a node hand back the ICamera it stands for.
 */
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Common.Interfaces
{
    public interface ICameraNode
    {
        ICamera GetCameraObject();
    }
}
