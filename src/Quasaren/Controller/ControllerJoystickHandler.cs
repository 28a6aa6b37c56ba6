/*
 * Delegate type for controller joystick axis events, carrying the sender and AxisEventArgs.
 */
namespace Quasaren.Controller;

public delegate void ControllerJoystickHandler(object sender, AxisEventArgs e);
