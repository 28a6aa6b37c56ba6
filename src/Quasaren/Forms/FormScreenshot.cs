using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.Controls;
using Quasaren.Forms.Controls.Screenshot;
using Quasaren.Video;

namespace Quasaren.Forms
{
    /// <summary>
    /// Screenshots of a video window: when the form opens it takes one shot of each window of
    /// VideoControl that shows a camera, as the control shows it, and lists them in a CtrlScreenshot
    /// to look at, print and save. The save folder and file format are the CtrlScreenshot's
    /// configuration, loaded on open and saved on close.
    /// </summary>
    public class FormScreenshot : Form
    {
        private CtrlScreenshot ctrlScreenshot;

        public VideoPtzControl1 VideoControl { get; set; }

        public FormScreenshot()
        {
            ctrlScreenshot = new CtrlScreenshot();
            ctrlScreenshot.Dock = DockStyle.Fill;
            Controls.Add(ctrlScreenshot);
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = StaticTexts.text_screenshot;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ctrlScreenshot.LoadConfiguration();
            if (VideoControl != null)
                ctrlScreenshot.Screenshots = TakeScreenshots(VideoControl);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ctrlScreenshot.SaveConfiguration();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Cuts the picture of each window that shows a camera out of the drawn control; the
        /// window's rectangle is normalised to the control's size.
        /// </summary>
        private static List<Video.Screenshot> TakeScreenshots(VideoPtzControl1 control)
        {
            List<Video.Screenshot> shots = new List<Video.Screenshot>();
            if (control.Width <= 0 || control.Height <= 0)
                return shots;

            Rectangle bounds = new Rectangle(Point.Empty, control.Size);
            using (Bitmap all = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(all, bounds);
                DateTime now = DateTime.Now;
                foreach (CamParams cp in control.WindowActive.Cameras)
                {
                    if (cp.Icamera == null)
                        continue;
                    RectangleF w = cp.WindowF;
                    Rectangle r = Rectangle.Round(new RectangleF(w.X * control.Width, w.Y * control.Height, w.Width * control.Width, w.Height * control.Height));
                    r.Intersect(bounds);
                    if (r.Width <= 0 || r.Height <= 0)
                        continue;

                    Video.Screenshot shot = new Video.Screenshot();
                    shot.Camera = cp;
                    shot.Timestamp = now;
                    shot.Image = all.Clone(r, all.PixelFormat);
                    shots.Add(shot);
                }
            }
            return shots;
        }
    }
}
