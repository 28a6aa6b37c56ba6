namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using Quasaren.Common.Interfaces.Devices;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// State cell of a media file row: the display and playback icons, then a seek bar showing
    /// the file's position; a click on the bar moves the file to that point.
    /// </summary>
    public class TreeGridMediaSeekCell : TreeGridImagesCell
    {
        public enum MediaSeekItems
        {
            Display,
            Playback
        }

        private const int BarHeight = 6;
        private const int BarMargin = 4;

        private IFilePlayerChannel file;
        private ImageGridButton[] imgBoxTbl;

        public TreeGridMediaSeekCell(IFilePlayerChannel file)
        {
            this.file = file;
            RebuildItems();
        }

        /// <summary>
        /// Slot index equals the enum value, as in the camera cell.
        /// </summary>
        protected virtual void RebuildItems()
        {
            Array all = Enum.GetValues(typeof(MediaSeekItems));
            imgBoxTbl = new ImageGridButton[all.Length];

            foreach (MediaSeekItems val in all)
            {
                ImageGridButton imgb = null;
                switch (val)
                {
                    case MediaSeekItems.Display:
                        imgb = new ImagesBoxCameraPlay(file);
                        imgb.Enabled = true;
                        break;
                    case MediaSeekItems.Playback:
                        imgb = new ImagesBoxCameraPlayback(file);
                        break;
                }
                imgBoxTbl[(int)val] = imgb;
            }

            foreach (var item in images)
                item.Dispose();
            images.Clear();
            foreach (var item in imgBoxTbl)
                images.Add(item);

            UpdateIndexOfItems();
        }

        public void SetState(EImagesBoxState eState, MediaSeekItems item)
        {
            imgBoxTbl[(int)item].State = eState;
            Refresh();
        }

        public void OffAllItems()
        {
            foreach (MediaSeekItems item in Enum.GetValues(typeof(MediaSeekItems)))
                imgBoxTbl[(int)item].State = EImagesBoxState.Off;
            Refresh();
        }

        public override void ChangeAllStates(EImagesBoxState state)
        {
            foreach (MediaSeekItems item in Enum.GetValues(typeof(MediaSeekItems)))
                imgBoxTbl[(int)item].State = state;
            Refresh();
        }

        /// <summary>
        /// The part of the cell right of the icons, where the bar is drawn.
        /// </summary>
        private Rectangle BarBounds(Rectangle cellBounds)
        {
            int left = cellBounds.X + images.Count * WidthOneImage + BarMargin;
            int width = cellBounds.Right - BarMargin - left;
            return new Rectangle(left, cellBounds.Y + (cellBounds.Height - BarHeight) / 2, Math.Max(0, width), BarHeight);
        }

        protected override void PaintCanvas(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.PaintCanvas(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            Rectangle bar = BarBounds(cellBounds);
            if (bar.Width <= 0 || file == null)
                return;

            graphics.FillRectangle(Brushes.DimGray, bar);
            if (file.Duration > 0)
            {
                long position = Math.Min(Math.Max(file.CurrentPosition, 0), file.Duration);
                int done = (int)(bar.Width * position / file.Duration);
                graphics.FillRectangle(Brushes.Orange, bar.X, bar.Y, done, bar.Height);
            }
            graphics.DrawRectangle(Pens.Black, bar);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (file == null || file.Duration <= 0 || DataGridView == null)
                return;

            // The event's point is relative to the cell.
            Rectangle cell = new Rectangle(Point.Empty, Size);
            Rectangle bar = BarBounds(cell);
            if (bar.Width > 0 && e.X >= bar.Left && e.X <= bar.Right)
                file.ChangePosition(file.Duration * (e.X - bar.Left) / bar.Width);
        }
    }
}
