/*
 * Camera PTZ control from a controller: a joystick move over four axes, a stop, and turning a
 * numbered PTZcameraFunction on or off, each returning success.
 */
using Quasaren.Common.Enums.PTZ;

namespace Quasaren.Controller.Interfaces;

public interface IControllerCameraPTZ
    {
        bool PTZJoyMove(int x, int y, int z, int a);
        bool PTZJoyStop();
        bool PTZFunctionOn(PTZcameraFunction function, int num);
        bool PTZFunctionOff(PTZcameraFunction function, int num);
    }
