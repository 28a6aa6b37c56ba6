using System;
using System.Collections.Generic;

namespace Quasaren.Controller
{
	/// <summary>
	/// Klasa przekazuje parametry zdarzeń związanych z JOY
	/// </summary>
	public class AxisEventArgs : EventArgs
	{
		/// <summary>
		/// Osie
		/// </summary>
		public List<Axis> axiss;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="axiss">Osie</param>
		public AxisEventArgs(List<Axis> axiss)
		{
			// The list is stored by reference, not copied.
			this.axiss = axiss;
		}
	}
}
