/*
 * Defines a text column whose cells are TextAndImageCell instances and which holds one image that
 * those cells report when they have none of their own. Setting Image stores its size and sets the
 * column's default cell left padding to the image width so cell text clears the image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls
{
	public class TextAndImageColumn : DataGridViewTextBoxColumn
	{
		private Image imageValue;
		private Size imageSize;

		public TextAndImageColumn()
		{
			this.CellTemplate = new TextAndImageCell();
		}

		public TextAndImageColumn(string name)
		{
			this.Name = name;
			this.CellTemplate = new TextAndImageCell();
		}

		public override object Clone()
		{
			TextAndImageColumn c = base.Clone() as TextAndImageColumn;
			c.imageValue = this.imageValue;
			c.imageSize = this.imageSize;
			return c;
		}

		public Image Image
		{
			get
			{
				return imageValue;
			}
			set
			{
				if (Image != value)
				{
					this.imageValue = value;
					if (Image != null)
					{
						this.imageSize = value.Size;
					}
					else
					{
						this.imageSize = Size.Empty;
					}

					// Padding is updated when the column is not yet in a grid or its inherited
					// style is available; a null image yields Size.Empty and therefore a left
					// padding of 0.
					if (this.DataGridView == null || InheritedStyle != null)
					{
						Padding inheritedPadding;
						try
						{
							inheritedPadding = this.InheritedStyle.Padding;
						}
						catch
						{
							inheritedPadding = this.DefaultCellStyle.Padding;
						}

						this.DefaultCellStyle.Padding =
							new Padding(imageSize.Width, inheritedPadding.Top,
								inheritedPadding.Right, inheritedPadding.Bottom);
					}
				}
			}
		}

		public TextAndImageCell TextAndImageCellTemplate
		{
			get
			{
				return this.CellTemplate as TextAndImageCell;
			}
		}

		internal Size ImageSize
		{
			get
			{
				return imageSize;
			}
		}

		protected override void Dispose(bool disposing)
		{
			this.CellTemplate = null;
			this.imageValue = null;
			base.Dispose(disposing);
		}
	}
}
