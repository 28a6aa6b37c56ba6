using System;
using Quasaren.Common.Controller.Enums;

namespace Quasaren.Controller
{
	/// <summary>
	/// Klasa odpowiada za przechowywanie ustawień danego buttona - przycisku
	/// </summary>
	[Serializable]
	public class Button
	{
		#region Properties

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="function">Funkcjonalność</param>
		public Button(ControllerButtonFunction function)
		{
			// Index is left at 0 unless the four-argument constructor is used.
			Function = function;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="function">Funkcjonalność</param>
		/// <param name="name">Nazwa</param>
		/// <param name="description">Opis</param>
		public Button(ControllerButtonFunction function, string name, string description): this(function)
		{
			Name = name;
			Description = description;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="function">Funkcjonalność</param>
		/// <param name="name">Nazwa</param>
		/// <param name="description">Opis</param>
		/// <param name="index">Indeks</param>
		public Button(ControllerButtonFunction function, string name, string description, int index)
			: this(function, name, description)
		{
			Index = index;
		}

		/// <summary>
		/// Index
		/// </summary>
		public int Index { get; set; }
		/// <summary>
		/// Nazwa
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Opis
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		/// Funkcjonalność
		/// </summary>
		public ControllerButtonFunction Function { get; set; }
		/// <summary>
		/// Czy nacisnięty
		/// </summary>
		public bool IsDown { get; set; }

		/// <summary>
		/// Czy obiekty są takie same?
		/// </summary>
		/// <param name="obj">Obiekt</param>
		/// <returns>Czy obiekty są takie same</returns>
		public override bool Equals(object obj)
		{
			// A null argument or a non-Button argument gives false through the catch.
			try
			{
				Button button = (Button) obj;
				// Description and IsDown do not take part in equality.
				return (Function == button.Function) & (Name == button.Name) & (Index == button.Index);
			}
			catch
			{
				return false;
			}
		}

		#endregion
	}
}
