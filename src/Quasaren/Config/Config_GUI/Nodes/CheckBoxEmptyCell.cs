using System;
using System.Windows.Forms;
using System.Drawing;

namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class CheckBoxEmptyCell.
	/// Implements the <see cref="System.Windows.Forms.DataGridViewCheckBoxCell" />
	/// </summary>
	/// <seealso cref="System.Windows.Forms.DataGridViewCheckBoxCell" />
	public class CheckBoxEmptyCell : DataGridViewCheckBoxCell
	{
		/// <summary>
		/// The brush
		/// </summary>
		System.Drawing.Brush brush = new SolidBrush(Color.FromArgb(230, 230, 230));

		/// <summary>
		/// Paints the specified graphics.
		/// </summary>
		/// <param name="graphics">The graphics.</param>
		/// <param name="clipBounds">The clip bounds.</param>
		/// <param name="cellBounds">The cell bounds.</param>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="elementState">State of the element.</param>
		/// <param name="value">The value.</param>
		/// <param name="formattedValue">The formatted value.</param>
		/// <param name="errorText">The error text.</param>
		/// <param name="cellStyle">The cell style.</param>
		/// <param name="advancedBorderStyle">The advanced border style.</param>
		/// <param name="paintParts">The paint parts.</param>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
			DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			// Only the background is filled; the checkbox glyph and borders are never drawn, so
			// the cell looks empty whatever its value.
			graphics.FillRectangle(brush, cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1);
		}
	}
}
