using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.Controls
{
	/// <summary>
	/// Интерфейс отображения свойств
	/// </summary>
	public interface IPropertyDisplay
	{
		/// <summary>
		/// Таблица свойств устройства
		/// </summary>
		NPropertyGrid PropertyDisplay { get; set; }

		/// <summary>
		/// Обновление данных
		/// </summary>
		void UpdateData();
	}
}
