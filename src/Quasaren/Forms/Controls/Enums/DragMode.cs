namespace Quasaren.Forms.Controls.Enums
{
	/// <summary>
	/// Перечислимый тип, содержащий варианты перетягивания объектов.
	/// </summary>
    public enum DragMode
    {
		/// <summary>
		/// Без перетягивания.
		/// </summary>
        noDrag,
		/// <summary>
		/// Внутреннее перетягивание.
		/// </summary>
        internalDrag,
		/// <summary>
		/// Внешнее перетягивание.
		/// </summary>
        externalDrag
    }
}
