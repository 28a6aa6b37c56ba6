/*
 * Draws a row-wrapped grid of small image buttons inside a DataGridView cell, with an optional
 * centered text label over a dark translucent box. The cell keeps an ordered list of
 * ImageGridButton items. The layout properties derive grid rows, columns and height from
 * MaxImagesInRow and the first image's size. PaintCanvas walks the list and places each visible
 * image left to right, wrapping after MaxImagesInRow. The column class installs this cell as its
 * template, so new rows receive cloned copies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using System.Drawing.Imaging;

namespace Quasaren.Forms.FenvaZa.Controls
{
    public class DataGridViewImagesCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Index of the button drawn raised; -1 matches none of the indices that UpdateIndexOfItems
        /// assigns.
        /// </summary>
        private int focus = -1;

        protected List<ImageGridButton> images = new List<ImageGridButton>();
        /// <summary>
        /// Maximum images per grid row; zero or less puts every image in a single row.
        /// </summary>
        protected int cntInRow = 0;
        protected int imageSpace = 1;
        /// <summary>
        /// Used only for the overlay text; created in the constructor and released in Dispose.
        /// </summary>
        protected Font font = null;
        protected int rowSpace = 2;

        private ColorMatrix cm = new ColorMatrix(new float[][]{
                                                                 new float[]{0.5f, 0.5f, 0.5f, 0, 0},
                                                                 new float[]{0.5f, 0.5f, 0.5f, 0, 0},
                                                                 new float[]{0.5f, 0.5f, 0.5f, 0, 0},
                                                                 new float[]{0, 0, 0, 1F, 0, 0},
                                                                 new float[]{0, 0, 0, 0, 1F, 0},
                                                                 new float[]{0, 0, 0, 0, 0, 1F}
                                                             });
        /// <summary>
        /// Empty by default, so no overlay is drawn unless a subclass overrides TextOverlay.
        /// </summary>
        protected string textOverlay = "";
        protected StringFormat textFormat = new StringFormat();

        public int MaxImagesInRow
        {
            get { return (cntInRow); }
            set { cntInRow = value; }
        }
        /// <summary>
        /// For example, 5 images with cntInRow 0 give 5 columns, and with cntInRow 3 give 3
        /// columns.
        /// </summary>
        public int ColumnsImagesCount
        {
            get
            {
                if (cntInRow > 0) return cntInRow;
                else return images.Count;
            }
        }
        /// <summary>
        /// Ceiling division: 7 images at 3 per row give 7/3 = 2 with remainder 1, so 3 rows. Hidden
        /// images are counted too.
        /// </summary>
        public int RowsImagesCount
        {
            get
            {
                if (cntInRow < 1)
                    return 1;

                if ((images.Count % cntInRow) == 0)
                    return images.Count / cntInRow;
                else
                    return (images.Count / cntInRow) + 1;
            }
        }
        /// <summary>
        /// Assumes every image is as tall as the first one; for example, 3 rows of 16-pixel images
        /// give 48.
        /// </summary>
        public int CalculatedRowHeight
        {
            get
            {
                int h = RowsImagesCount;
                int ih = 16;
                if (images.Count > 0) ih = images[0].Image.Height;
                return (h * ih);
            }
        }
        public int HeightOneImage
        {
            get
            {
                if (images.Count > 0) return images[0].Image.Height;
                else return 16;
            }
        }
        public int WidthOneImage
        {
            get
            {
                if (images.Count > 0) return images[0].Image.Width;
                else return 16;
            }
        }
        public virtual string TextOverlay
        {
            get
            {
                return (textOverlay);
            }
        }
        public int ImageIndexFocus
        {
            get { return (focus); }
            // Invalidating requires the cell to be attached to a DataGridView, and happens only
            // when the value actually changes.
            set
            {
                if (focus != value)
                    DataGridView.Invalidate(DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true));
                focus = value;
            }
        }
        public List<ImageGridButton> Images { get { return (images); } }

        public DataGridViewImagesCell()
        {
            font = new Font("Verdana", 8.0f);

            textFormat = StringFormat.GenericTypographic;
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// The clone gets its own list, so adding or removing items leaves the original alone, but
        /// both lists hold the same ImageGridButton objects.
        /// </summary>
        public override object Clone()
        {
            DataGridViewImagesCell dataGridViewImageCell = base.Clone() as DataGridViewImagesCell;
            dataGridViewImageCell.images = new List<ImageGridButton>();
            dataGridViewImageCell.images.AddRange(images);
            dataGridViewImageCell.cntInRow = cntInRow;
            dataGridViewImageCell.focus = focus;
            dataGridViewImageCell.textOverlay = textOverlay;
            return dataGridViewImageCell;
        }

        /// <summary>
        /// Sets each button's Index to its list position, which PaintCanvas compares with focus;
        /// call this after reordering, inserting or removing items.
        /// </summary>
        protected void UpdateIndexOfItems()
        {
            if (images != null)
            {
                for (int ii = 0; ii < images.Count; ii++)
                    if (images[ii] != null)
                        images[ii].Index = ii;
            }
        }

        /// <summary>
        /// Order matters: the base draws background and border first, then the images, then the
        /// overlay on top of them.
        /// </summary>
        protected sealed override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            PaintCanvas(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            if (!string.IsNullOrEmpty(TextOverlay))
            {
                // Alpha 102 of 255 makes the box about 40% opaque black; both pens are used only
                // for their brushes.
                using (Pen DarkPen = new Pen(Color.FromArgb(102, 0, 0, 0)))
                {
                    using (Pen LightPen = new Pen(Color.White))
                    {
                        SizeF size = graphics.MeasureString(TextOverlay, font);

                        RectangleF rect = new RectangleF(new PointF(), size);
                        // Grows the box by one pixel on each side around the measured text.
                        rect.Inflate(1f, 1f);

                        // Centers the box in the cell; for example, a 100-pixel-wide cell and a
                        // 40-pixel box give an X offset of 30.
                        PointF location = new PointF((cellBounds.Width - rect.Width) / 2F, (cellBounds.Height - rect.Height) / 2F);

                        location.X += cellBounds.X;
                        location.Y += cellBounds.Y;

                        rect.Location = location;

                        graphics.FillRectangle(DarkPen.Brush, rect);
                        graphics.DrawString(TextOverlay, font, LightPen.Brush, rect, textFormat);
                    }
                }
            }
        }
        protected virtual void PaintCanvas(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            int shown = 1;
            int hidden = 0;
            using (Pen highlightPen = new Pen(Color.Orange))
            {
                int x = 0;
                int y = 0;
                // Vertical centering offset; for example, a 40-pixel cell holding 2 rows of 16
                // gives (40-32)/2 = 4, clamped to 0 when the grid is taller than the cell.
                int defY = (cellBounds.Height - CalculatedRowHeight) / 2;
                if (defY < 0) defY = 0;


                // Invisible buttons are skipped without taking a slot, so the visible ones close
                // up.
                foreach (ImageGridButton ig in images)
                {
                    if (ig.Visible)
                    {
                        Image imageTransparent = ig.Image;
                        // The container is ended after each image, which undoes the SetClip so it
                        // cannot leak into later painting.
                        System.Drawing.Drawing2D.GraphicsContainer state = graphics.BeginContainer();

                        if (cntInRow > 0)
                        {
                            // The wrap check runs before placement, so with cntInRow 3 the fourth
                            // visible image lands at x 0, y 1.
                            if (x >= cntInRow) 
                            {
                                x = 0;
                                y++;
                            }
                        }

                        // Установка границ для рисования картинки.
                        graphics.SetClip(cellBounds);
                        // Определение смещения картинки в клетке в зависимости от ее размеров.
                        Point location = cellBounds.Location;
                        // Uses this image's own height and width as the slot size.
                        location.Y += y * imageTransparent.Height + defY;
                        location.X += x * imageTransparent.Width;
                        x++;

                        Bitmap bi = imageTransparent as Bitmap;
                        // MakeTransparent changes the stored bitmap itself, turning its white
                        // pixels transparent, and repeats on every paint.
                        bi.MakeTransparent(Color.White);
                        // The focused button is raised one pixel, but only when it is enabled.
                        if (focus == ig.Index && ig.Enabled)
                        {
                            location.Y -= 1;
                            graphics.DrawImageUnscaled(bi, location);
                        }
                        else
                        {
                            graphics.DrawImageUnscaled(bi, location);
                        }
                        
                        graphics.EndContainer(state);
                    }
                }                
            }
        }

        /// <summary>
        /// Releases the overlay font and empties the list without disposing the buttons, which a
        /// clone may still share.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (font != null)
                {
                    font.Dispose();
                    font = null;
                }
                if (images != null)
                {
                    images.Clear();
                }

            }
        }
    }

    /// <summary>
    /// The cell template makes new rows in this column use DataGridViewImagesCell.
    /// </summary>
    public class DataGridViewImagesColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewImagesColumn()
        {
            this.CellTemplate = new DataGridViewImagesCell();
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
