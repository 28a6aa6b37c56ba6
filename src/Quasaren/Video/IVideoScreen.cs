/*
 * Defines how a caller changes or selects the camera in a window, by index or by ICamera, and
 * reads the active WindowParams.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Video
{
    public interface IVideoScreen
    {
        ReturnCode ChangeCamera(int index, ICamera cam);
        ReturnCode SelectCamera(int index);
        ReturnCode SelectCamera(ICamera cam);
        WindowParams WindowActive { get; }
    }
}
