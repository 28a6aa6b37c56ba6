using System;
using System.Runtime.Serialization;
using Quasaren.Common.Controller.Enums;

namespace Quasaren.Controller
{
	/// <summary>
	/// Klasa odpowiada za przechowywanie ustawień danej osi
	/// </summary>
	[Serializable]
	public class Axis
	{
		#region Private properties

		/// <summary>
		/// Wartość odebrana z urządzenia
		/// </summary>
		[NonSerialized]
		private int valueFromDevice = 0;
		/// <summary>
		/// Minimum wartość z urządzenia
		/// </summary>
		[NonSerialized]
		private int min = 0;
		/// <summary>
		/// Maksymalna wartość z urządzenia
		/// </summary>
		[NonSerialized]
		private int max = 64000;
		/// <summary>
		/// Wartość oznaczająca 0 w urządzeniu
		/// </summary>
		[NonSerialized]
		private int zeroValue = 32767;
		/// <summary>
		/// Szerokość wartości niby 0 w urządzeniu
		/// </summary>
		[NonSerialized]
		private int zeroWidth = 1000;
		/// <summary>
		/// Współczynnik przez jaki ma być dzielona wartość ALE uzyskując w przedziale jakim wartość jest dzielona na jeden proc. różnicy
		/// od przedziału zeroValue +- zeroWidth
		/// </summary>
		[NonSerialized]
		private int mnoznik = 500;

		/// <summary>
		/// Przywraca domyślne ustawienia zakresu przy odczycie
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext context)
		{
			min = 0;
			max = 64000;
			zeroValue = 32767;
			zeroWidth = 1000;
			mnoznik = 500;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Czy jestem w strefie martwej
		/// </summary>
		public bool IsZero { get; set; } = true;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="function">Funkcjonalność</param>
		public Axis(ControllerAxisFunction function)
		{
			// Range settings keep their field defaults: 0 to 64000, zero at 32767, width 1000,
			// divisor 500.
			Function = function;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="function">Funkcjonalność</param>
		/// <param name="inverted">Czy odwrocona</param>
		public Axis(ControllerAxisFunction function, bool inverted)
			: this(function)
		{
			Inverted = inverted;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="function">Funkcjonalność</param>
		/// <param name="inverted">Czy odwrocona</param>
		/// <param name="min">Wartość minimalna</param>
		/// <param name="max">Wartość maksymalna</param>
		/// <param name="zero">Wartość zerowa</param>
		/// <param name="zeroWidth">Szerokość wartości zerowej</param>
		/// <param name="mnoznik">Współczynnik dzielnia</param>
		public Axis(ControllerAxisFunction function, bool inverted, int min, int max, int zero, int zeroWidth, int mnoznik) : this(function, inverted)
		{
			// None of these are checked. A mnoznik of 0 makes Value divide by zero outside the
			// dead zone.
			this.min = min;
			this.max = max;
			this.zeroValue = zero;
			this.zeroWidth = zeroWidth;
			this.mnoznik = mnoznik;
		}

		/// <summary>
		/// Odwrócona
		/// </summary>
		public bool Inverted { get; set; }

		/// <summary>
		/// Zmieniła sie od poprzedniego odczytu
		/// </summary>
		public bool ChangedFromLastUpdate { get; set; }

		/// <summary>
		/// Wartość z urządzenia
		/// </summary>
		public int ValueFromDevice
		{
			get { return valueFromDevice; }
			set
			{
				valueFromDevice = value;
				// The dead zone is half the width on each side. With zero 32767 and width 1000,
				// readings from 32268 to 33266 count as zero.
				if (Math.Abs(valueFromDevice - zeroValue) < (zeroWidth/2))
					IsZero = true;
				else
					IsZero = false;
			}
		}


		/// <summary>
		/// Funkcjonalność
		/// </summary>
		public ControllerAxisFunction Function { get; set; }

		/// <summary>
		/// Wartość
		/// </summary>
		public int Value
		{
			// The result is capped at plus or minus 64 at the limits. Example: reading 42767 gives
			// 10000/500 = 20, and -20 when inverted.
			get
			{
				int toRet = 0;
				int factor;
				if (Inverted)
					factor = -1;
				else
					factor = 1;

				// jeżeli ustawienie mniejsze wezmę mniejszą, jeżeli większe większą same x factor
				if (IsZero)
					return toRet = 0;
				else if (ValueFromDevice >= max)
				{
					return (64*factor);
				}
				else if (ValueFromDevice <= min)
				{
					return (-64*factor);
				}
				else if (ValueFromDevice < zeroValue)
				{
					return ((-1*factor)*Math.Abs(zeroValue - ValueFromDevice)/mnoznik);
				}
				// jeszcze tylko jedna opcja 
				// wiec else
				else
				{
					return (((factor)*Math.Abs(zeroValue - ValueFromDevice))/mnoznik);
				}
			}
		}

		/// <summary>
		/// Czy obiekty są takie same?
		/// </summary>
		/// <param name="obj">Obiekt</param>
		/// <returns>Czy obiekty są takie same</returns>
		public override bool Equals(object obj)
		{
			// A null argument or a non-Axis argument makes the cast fail, and false is returned.
			try
			{
				Axis axis = (Axis) obj;
				// Only function and inversion are compared. Range settings and the live reading
				// are ignored.
				return (Function == axis.Function) & (Inverted == axis.Inverted);
			}
			catch
			{
				return false;
			}
		}

		#endregion
	}
}
