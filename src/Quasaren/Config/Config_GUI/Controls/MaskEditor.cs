using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Controls
{
    /// <summary>
    /// Editor of the privacy mask a group has on one camera: rectangles drawn with the mouse over
    /// the picture area. They are kept as fractions of the picture, as the camera draws them. OK
    /// stores them, enabled, in the group's mask list; Cancel leaves the group as it was.
    /// </summary>
    public class MaskEditor : Form
    {
        private readonly ICamera camera;
        private readonly Group group;
        private readonly int row;
        private readonly List<RectangleF> rectangles = new List<RectangleF>();
        private bool canceled = true;
        private Point dragStart;
        private Rectangle dragRect = Rectangle.Empty;

        private Panel panel_picture;
        private FlowLayoutPanel panel_buttons;
        private Button button_ok;
        private Button button_cancel;
        private Button button_clear;

        public MaskEditor(ICamera camera, Group group, int row)
        {
            this.camera = camera;
            this.group = group;
            this.row = row;
            InitializeComponent();
            Text = camera.ToString();
            Mask mask = group.MaskSaver.GetMaskById(camera.QuasarenId);
            if (mask != null)
                rectangles.AddRange(mask.RectangleList);
        }

        /// <summary>
        /// The tree row of the camera edited.
        /// </summary>
        public int Row
        {
            get { return row; }
        }

        /// <summary>
        /// True unless the mask was stored with OK.
        /// </summary>
        public bool Canceled
        {
            get { return canceled; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            Mask mask = group.MaskSaver.GetMaskById(camera.QuasarenId);
            if (mask == null)
            {
                mask = new Mask(camera.QuasarenId);
                group.MaskSaver.Lmask.Add(mask);
            }
            mask.RectangleList = new List<RectangleF>(rectangles);
            mask.IsEnabled = true;
            canceled = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            rectangles.Clear();
            panel_picture.Invalidate();
        }

        private void panel_picture_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragStart = e.Location;
                dragRect = new Rectangle(e.Location, Size.Empty);
            }
        }

        private void panel_picture_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragRect = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y),
                    Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
                panel_picture.Invalidate();
            }
        }

        private void panel_picture_MouseUp(object sender, MouseEventArgs e)
        {
            Size size = panel_picture.ClientSize;
            if (e.Button == MouseButtons.Left && dragRect.Width > 0 && dragRect.Height > 0 && size.Width > 0 && size.Height > 0)
            {
                Rectangle r = Rectangle.Intersect(dragRect, new Rectangle(Point.Empty, size));
                rectangles.Add(new RectangleF((float)r.X / size.Width, (float)r.Y / size.Height,
                    (float)r.Width / size.Width, (float)r.Height / size.Height));
            }
            dragRect = Rectangle.Empty;
            panel_picture.Invalidate();
        }

        private void panel_picture_Paint(object sender, PaintEventArgs e)
        {
            Size size = panel_picture.ClientSize;
            foreach (RectangleF r in rectangles)
                e.Graphics.FillRectangle(Brushes.Black, r.X * size.Width, r.Y * size.Height, r.Width * size.Width, r.Height * size.Height);
            if (dragRect != Rectangle.Empty)
                e.Graphics.DrawRectangle(Pens.Red, dragRect);
        }

        private void InitializeComponent()
        {
            this.panel_picture = new System.Windows.Forms.Panel();
            this.panel_buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_clear = new System.Windows.Forms.Button();
            this.panel_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_picture
            // 
            this.panel_picture.BackColor = System.Drawing.Color.DimGray;
            this.panel_picture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_picture.Name = "panel_picture";
            this.panel_picture.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_picture_Paint);
            this.panel_picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_picture_MouseDown);
            this.panel_picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_picture_MouseMove);
            this.panel_picture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_picture_MouseUp);
            // 
            // panel_buttons
            // 
            this.panel_buttons.AutoSize = true;
            this.panel_buttons.Controls.Add(this.button_cancel);
            this.panel_buttons.Controls.Add(this.button_ok);
            this.panel_buttons.Controls.Add(this.button_clear);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panel_buttons.Name = "panel_buttons";
            // 
            // button_ok
            // 
            this.button_ok.Name = "button_ok";
            this.button_ok.Text = StaticTexts.text_OK ?? "OK";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Text = StaticTexts.text_Cancel ?? "Cancel";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_clear
            // 
            this.button_clear.Name = "button_clear";
            this.button_clear.Text = "Clear";
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // MaskEditor
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.panel_picture);
            this.Controls.Add(this.panel_buttons);
            this.MinimizeBox = false;
            this.Name = "MaskEditor";
            this.ShowInTaskbar = false;
            this.panel_buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
