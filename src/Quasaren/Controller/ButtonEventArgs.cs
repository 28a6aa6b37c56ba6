using System;

namespace Quasaren.Controller
{
	/// <summary>
	/// Klasa przechowuje dane przekazywane przez zdarzenia wciśnięcia klawiszy kontrolera
	/// </summary>
	public class ButtonEventArgs : EventArgs
	{
		/// <summary>
		/// Przycisk
		/// </summary>
		public Button button;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="button">Przycisk</param>
		public ButtonEventArgs(Button button)
		{
			// The same Button object is passed on to handlers, so changes they make show in the
			// controller's list.
			this.button = button;
		}
	}
}
