/*
 * Provides a grid text cell that draws an image at its left edge and shifts its text right by the
 * image width. Setting Image records the image size and rewrites the cell's own left padding, and
 * Paint draws the image over the base text rendering. A cell without its own image reports the
 * owning TextAndImageColumn's image through the getter, but Paint draws only the cell's own image
 * field. Clone copies the image reference and size, so a clone shares the same Image object.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Quasaren.Forms.FenvaZa.Controls
{
	public class TextAndImageCell : DataGridViewTextBoxCell
	{
		private Image imageValue;
		private Size imageSize;

		public override object Clone()
		{
			// base.Clone creates the copy; the two private fields are then copied by hand so the
			// clone keeps the same image and size.
			TextAndImageCell c = base.Clone() as TextAndImageCell;
			c.imageValue = this.imageValue;
			c.imageSize = this.imageSize;
			return c;
		}

		public TextAndImageCell()
			: base()
		{
		}

		public TextAndImageCell(Image img, string text)
			: base()
		{
			// A fresh style is assigned before Image is set so the padding change lands on this
			// cell's own style; img.Size is read directly, so a null img throws
			// NullReferenceException.
			Style = new DataGridViewCellStyle();
			this.Image = img;
			this.imageSize = img.Size;
			Value = text;

		}

		public Image Image
		{
			get
			{
				if (this.OwningColumn == null || this.OwningTextAndImageColumn == null)
				{
					return this.imageValue;
				}
				else
				{
					// The cell's own image wins; otherwise the column-wide image is returned,
					// which may also be null.
					if (imageValue != null)
						return imageValue;
					else
						return this.OwningTextAndImageColumn.Image;
				}
			}
			set
			{
				if (this.imageValue != value)
				{
					this.imageValue = value;
					Padding inheritedPadding;
					// Reading InheritedStyle can throw while the cell is not attached to a grid,
					// in which case the cell's own Style padding is used instead.
					try
					{
						inheritedPadding = this.InheritedStyle.Padding;
					}
					catch
					{
						inheritedPadding = this.Style.Padding;
					}
					if (imageValue != null)
					{
						// Example: a 16x16 image gives a left padding of 16, while top, right and
						// bottom keep their inherited values.
						this.imageSize = value.Size;
						// Adjust cell padding to include image with additional padding on left.
						Style.Padding = new Padding(imageSize.Width, inheritedPadding.Top, inheritedPadding.Right, inheritedPadding.Bottom);
					}
					else
					{
						// Clearing the image sets the left padding to 0, not back to the inherited
						// left value.
						Style.Padding = new Padding(0, inheritedPadding.Top, inheritedPadding.Right, inheritedPadding.Bottom);
					}

				}
			}
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
			int rowIndex, DataGridViewElementStates cellState,
			object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle,
			DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			// Paint the base content
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState,
						value, formattedValue, errorText, cellStyle,
						advancedBorderStyle, paintParts);
			if (imageValue != null)
			{
				// Draw the image clipped to the cell.
				GraphicsContainer container = graphics.BeginContainer();

				// The container saves the graphics state, so EndContainer undoes this clip and
				// later painting is not clipped to the cell.
				graphics.SetClip(cellBounds);

				Point p = cellBounds.Location;
				// Centres vertically using the size recorded when Image was set: a 24-pixel-high
				// cell and a 16-pixel image give a 4-pixel offset; the image is drawn one pixel in
				// from the left edge.
				p.Y += (cellBounds.Height - imageSize.Height) / 2;
				p.X += 1;
				graphics.DrawImage(imageValue, p.X, p.Y, imageValue.Width, imageValue.Height);
				graphics.EndContainer(container);
			}
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
		}

		protected override bool SetValue(int rowIndex, object value)
		{
			return base.SetValue(rowIndex, value);
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
		}

		private TextAndImageColumn OwningTextAndImageColumn
		{
			get
			{
				return this.OwningColumn as TextAndImageColumn;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only the reference is dropped; the Image itself is not disposed, since clones share
			// the same object.
			this.imageValue = null;
			base.Dispose(disposing);
		}
	}
}
