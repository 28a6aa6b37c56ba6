using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Controls.Screenshot
{
    /// <summary>
    /// One screenshot in the list of CtrlScreenshot: the picture scaled into the box, a check box
    /// in the corner for Selected, and an orange frame when it is the owner's ActiveShot.
    /// Clicking the check box switches Selected; clicking elsewhere makes the shot active.
    /// </summary>
    public class CtrlPicThumb : UserControl
    {
        private const int CheckSize = 14;

        private readonly CtrlScreenshot owner;
        private Video.Screenshot screenshot;
        private Image shownImage;
        private bool isActive;
        private bool selected;

        public CtrlPicThumb(CtrlScreenshot owner)
        {
            this.owner = owner;
            DoubleBuffered = true;
            BackColor = BasePalette.Black;
            Margin = new Padding(3);
        }

        public Video.Screenshot Screenshot
        {
            get { return screenshot; }
            set
            {
                screenshot = value;
                shownImage = screenshot == null ? null : screenshot.Image;
                Invalidate();
            }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; Invalidate(); }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        /// <summary>
        /// Repaints when the screenshot got a new image since the last paint.
        /// </summary>
        public void UpdateImage()
        {
            if (screenshot != null && screenshot.Image != shownImage)
            {
                shownImage = screenshot.Image;
                Invalidate();
            }
        }

        private Rectangle CheckRectangle
        {
            get { return new Rectangle(ClientSize.Width - CheckSize - 4, 4, CheckSize, CheckSize); }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;

            if (CheckRectangle.Contains(e.Location))
                Selected = !Selected;
            else if (owner != null)
                owner.ActiveShot = this;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = ClientRectangle;

            Image img = shownImage;
            if (img != null && img.Width > 0 && img.Height > 0)
            {
                // Scaled to fit, keeping the picture's aspect ratio, centred in the box.
                float scale = Math.Min((float)area.Width / img.Width, (float)area.Height / img.Height);
                int w = (int)(img.Width * scale);
                int h = (int)(img.Height * scale);
                g.DrawImage(img, area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h);
            }

            ControlPaint.DrawCheckBox(g, CheckRectangle, selected ? ButtonState.Checked : ButtonState.Normal);

            if (isActive)
            {
                using (Pen pen = new Pen(BasePalette.Orange, 3))
                    g.DrawRectangle(pen, 1, 1, area.Width - 3, area.Height - 3);
            }
        }
    }
}
