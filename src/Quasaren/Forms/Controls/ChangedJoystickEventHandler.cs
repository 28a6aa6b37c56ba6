namespace Quasaren.Forms.Controls
{
	/// <summary>
	/// Вид события изменения.
	/// </summary>
	public delegate void ChangedJoystickEventHandler(object sender, JoystickEventArgs e);
}
