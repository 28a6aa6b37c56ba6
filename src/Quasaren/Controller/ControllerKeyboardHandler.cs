/*
 * Delegate type for controller button events, carrying the sender and ButtonEventArgs.
 */
namespace Quasaren.Controller;

public delegate void ControllerKeyboardHandler(object sender, ButtonEventArgs e);
