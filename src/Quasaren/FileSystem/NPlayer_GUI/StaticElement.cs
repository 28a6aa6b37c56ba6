using Quasaren.Forms.NBase_GUI.Forms;


namespace Quasaren.FileSystem.NPlayer_GUI
{
	/// <summary>
	/// Класс, содержащий некоторые статические переменные
	/// </summary>
	public class StaticElement
	{
		/// <summary>
		/// Форма подсказки для плеера
		/// </summary>
		private static FormHintIcon playerFormHint;
		/// <summary>
		/// Получить или задать форму подсказки для плеера
		/// </summary>
		public static FormHintIcon PlayerFormHint { get { return playerFormHint; } set { playerFormHint = value; } }
	}
}
