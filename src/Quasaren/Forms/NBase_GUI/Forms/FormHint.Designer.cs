using System;

namespace Quasaren.Forms.NBase_GUI.Forms
{
    public class FormHint : System.Windows.Forms.Form
    {
        private const int DELAY = 200;
        private bool bDisappearMode = false;
        private bool bDisappering = false;
        private System.Drawing.Point ptPrevMousePosition = new System.Drawing.Point();
        private System.Drawing.Font fontText = new System.Drawing.Font("Arial", 12F);
        private System.Drawing.Color textColor = System.Drawing.Color.White;
        protected System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private double maxOpacity = 1.0;
        private double enterOpacity = 0.9;
        private double stepDisappear = 0.1;
        private int cnt = 0;
        private int interval = 40;
        protected string textHint;
        enum EDirection
        {
            right,
            down,
            left,
            up
        }
        private EDirection direct = EDirection.right;
        private System.Drawing.SizeF textSize;

        public static System.Windows.Forms.IWin32Window DefaultOwner = null;

        [Flags]
        public enum ShowWindowState
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int ShowWindow(IntPtr hWnd, int cmdShow);

        static FormHint()
        {
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(FormHint), "");
        }

        public System.Drawing.Font FontText
        {
            get { return fontText; }
            set { fontText = value; }
        }

        public bool IsDisappering
        {
            get
            {
                return bDisappering;
            }
        }

        public bool IsDisappearMode
        {
            get { return bDisappearMode; }
            set { bDisappearMode = value;  }
        }

        public virtual string TextHint
        {
            get
            {
                return textHint;
            }

            set
            {
                textHint = value;
                Invalidate();
            }
        }

        public System.Drawing.Color ColorText
        {
            get
            {
                return textColor;
            }

            set
            {
                textColor = value;
                Invalidate();
            }
        }

        public virtual void Show()
        {
            Show(DefaultOwner);
        }
        public virtual void Show(System.Windows.Forms.IWin32Window owner)
        {
            if (bDisappearMode)
            {
                cnt = 0;
                Opacity = maxOpacity;
                timer.Stop();
                bDisappering = false;
            }
            Owner = owner as System.Windows.Forms.Form;
            TopLevel = true;
            ShowWindow(this.Handle, (int)ShowWindowState.SW_SHOWNOACTIVATE);

            UpdateLocation();

            if (WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                if (Opacity < maxOpacity) Opacity = maxOpacity;
                timer1.Start();
            }
        }

        public void Hide()
        {
            if (bDisappearMode)
            {
                timer.Interval = interval;
                timer.Start();
                bDisappering = true;
            }
            else
                base.Hide();
        }


        public FormHint()
        {
            InitializeComponent();
            nToolStripMenuItem_saveImage.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_saveImage.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            ctrlNPicture1.BackColor = CalsavexPalette.BasePalette.DimGray;
            btnDown.BackColor = CalsavexPalette.BasePalette.DimGray;
            panel3.BackColor = CalsavexPalette.BasePalette.Graphite;

            btnDown.Visible = IsZoomEnabled;
            ctrlNPicture1.Visible = IsZoomEnabled;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            timer.Tick += new EventHandler(timer_Tick);
            maxOpacity = this.Opacity;
            sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;
            this.MinimumSize = new System.Drawing.Size(10, 10);
            this.TopMost = true;
            panel1.MouseWheel += new System.Windows.Forms.MouseEventHandler(panel1_MouseWheel);
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            nToolStripMenuItem_saveImage.Text = text_saveImage;
        }
        
        private void panel1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        
        private void timer_Tick(object sender, EventArgs e)
        {
            cnt++;
            if (Opacity > stepDisappear)
            {
                System.Drawing.Point point = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X - ptPrevMousePosition.X, System.Windows.Forms.Cursor.Position.Y - ptPrevMousePosition.Y);
                point = new System.Drawing.Point((point.X >= 0 ? 1 : -1) + Location.X, (point.Y > 0 ? 1 : -1) + Location.Y);
                Location = point;
                ptPrevMousePosition = System.Windows.Forms.Cursor.Position;
                if (cnt * interval > FormHint.DELAY) { 
                    Opacity -= stepDisappear;
                }
                Invalidate();
            }
            else
            {
                timer.Stop();
                base.Hide();
                bDisappering = false;
            }
        }

        private void labText_Click(object sender, EventArgs e)
        {

        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }

        public void UpdatePosition()
        {
            System.Drawing.Point p = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y - (Height + 1));
            Location = p;
            if (!Visible || IsDisappering)
            {
                Show();
            }
        }


        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private System.Drawing.Image drawMyImage;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_saveImage;
        public static string text_saveImage = "Save image";
        private Quasaren.Forms.FileDialog.NSaveFileDialog saveFileDialog_Image;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Controls.CtrlNPicture btnDown;
        private Controls.CtrlNPicture ctrlNPicture1;
        private System.Windows.Forms.Panel panel4;
        private bool isZoomEnabled = true;
        private bool isMouseIn = false;

        public System.Drawing.Image DrawMyImage
        {
            get { return drawMyImage; }
            set
            {
                lock (this)
                {
                    try
                    {
                        
                        if (value != null)
                        {
                            WindowState = System.Windows.Forms.FormWindowState.Normal;
                            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            panel3.Visible = false;
                            Opacity = enterOpacity;
                            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(value);
                            if (drawMyImage != null)
                            {
                                drawMyImage.Dispose();
                                drawMyImage = null;
                            }
                            drawMyImage = bmp;

                            if (drawMyImage.Width > 0)
                            {
                                double w = Width;
                                double delta = (double)drawMyImage.Height / (double)drawMyImage.Width;
                                int h = System.Convert.ToInt32(delta * (double)w);
                                Height = h;
                            }
                        }
                        else
                        {
                            drawMyImage = null;
                        }
                        
                        Invalidate();
                    }
                    catch { }
                }
            }
        }

        public bool IsZoomEnabled
        {
            get
            {
                return isZoomEnabled;
            }

            set
            {
                isZoomEnabled = value;
            }
        }

        protected System.Drawing.StringFormat sf;
        protected virtual void DrawExtensions(System.Windows.Forms.PaintEventArgs e, int offset = 0)
        {
        }

        protected virtual void UpdateSize(System.Drawing.SizeF textSize)
        {
            Width = (int)(textSize.Width + 20);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (FormBorderStyle != System.Windows.Forms.FormBorderStyle.None)
                return;
            base.OnPaint(e);

            using (System.Drawing.Pen penBorder = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 0, 0, 0), 1.0F))
            using (System.Drawing.Pen penBackground = new System.Drawing.Pen(System.Drawing.Color.FromArgb(120, 0, 0, 0)))
            using (System.Drawing.Pen penText = new System.Drawing.Pen(textColor))
            {
                
                if (textHint != "" && drawMyImage == null)
                {
                    textSize = e.Graphics.MeasureString(textHint, fontText);
                    UpdateSize(textSize);
                }
                System.Drawing.RectangleF rect = new System.Drawing.RectangleF(0, 0, Width, Height);

                if (drawMyImage != null)
                {
                    e.Graphics.DrawImage(drawMyImage, rect);
                }
                else
                {
                    e.Graphics.FillRectangle(penBackground.Brush, rect);
                }
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(penBorder, rect.X, rect.Y, rect.Width, rect.Height);
                if (textHint != "" && drawMyImage == null)
                {
                    rect.Inflate(-3, 0);
                    e.Graphics.DrawString(textHint, fontText, penText.Brush, rect, sf);
                }

                DrawExtensions(e, (int)textSize.Width);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        private void FormHint_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bool bEnable = false;
            if (drawMyImage == null)
            {
                nToolStripMenuItem_saveImage.Visible = false;
            }
            else
            {
                nToolStripMenuItem_saveImage.Visible = true;
                bEnable = true;
            }
            nContextMenu1.Enabled = bEnable;
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void FormHint_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SwitchFullWindow();
        }

        void SwitchFullWindow()
        {
            lock (this)
            {
                if (drawMyImage == null)
                    return;

                if (WindowState != System.Windows.Forms.FormWindowState.Maximized)
                {
                    Text = TextHint;
                    ControlBox = true;
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                    Opacity = 1.0;
                    panel3.Visible = true;
                    panel1.Width = drawMyImage.Width;
                    panel1.Height = drawMyImage.Height;
                    ctrlNPicture1.Visible = IsZoomEnabled;
                    btnDown.Visible = IsZoomEnabled;

                }
                else
                {
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                    FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    Opacity = 0.7;
                    panel3.Visible = false;
                }
            }
            Invalidate();
        }

        private void FormHint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Hide();
            }
        }

        private void saveFileDialog_Image_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (drawMyImage != null)
            {
                switch (saveFileDialog_Image.FilterIndex)
                {
                    case 1:
                        drawMyImage.Save(saveFileDialog_Image.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case 2:
                        drawMyImage.Save(saveFileDialog_Image.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case 3:
                        drawMyImage.Save(saveFileDialog_Image.FileName, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    default:
                        drawMyImage.Save(saveFileDialog_Image.FileName);
                        break;
                }
            }
        }

        private void nToolStripMenuItem_saveImage_Click(object sender, EventArgs e)
        {
            saveFileDialog_Image.ShowDialog();
        }

        private void FormHint_SizeChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void FormHint_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
        }

        private void FormHint_MouseEnter(object sender, EventArgs e)
        {
            isMouseIn = true;

            timer1.Stop();
            if (WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                Opacity = enterOpacity;
            }
        }

        private void FormHint_MouseLeave(object sender, EventArgs e)
        {
            isMouseIn = false;
            if (WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                timer1.Start();
            }
        }
        
        private void timer1_Tick(object sender, EventArgs e)
        {
            double op = Opacity - (double)timer1.Interval / 10000;
            if (op < 0)
            {
                timer1.Stop();
                Hide();
            }
            else Opacity = op;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (drawMyImage != null)
            {
                panel1.Width += drawMyImage.Width;
                panel1.Height += drawMyImage.Height;
            }
        }

        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            if (drawMyImage != null)
            if (panel1.Width > drawMyImage.Width)
            {
                panel1.Width -= drawMyImage.Width;
                panel1.Height -= drawMyImage.Height;
            }
        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (drawMyImage != null)
            {
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, panel1.Width, panel1.Height);
                e.Graphics.DrawImage(drawMyImage, rect);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= new EventHandler(timer_Tick);
            }
            base.OnClosed(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (drawMyImage != null)
            if (drawMyImage.Width > 0)
            {
                double w = Width;
                double delta = (double)drawMyImage.Height / (double)drawMyImage.Width;
                int h = System.Convert.ToInt32(delta * (double)w);
                if (Height != h) 
                    Height = h;
            }
            UpdateLocation();
            
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }

        bool UpdateLocation()
        {
            Location = Location;
            return true;
        }

        System.Drawing.Point CalculeteLocation(System.Drawing.Point point)
        {
            if (FormBorderStyle != System.Windows.Forms.FormBorderStyle.None)
                return point;
            int delta = 10;
            System.Drawing.Point ptResult = point;
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromPoint(point);
            if (point.X + Width + delta > screen.WorkingArea.X + screen.WorkingArea.Width)
                ptResult = new System.Drawing.Point(point.X - (Width + 2 * delta), ptResult.Y);
            if (point.Y + Height + delta > screen.WorkingArea.Height + screen.WorkingArea.Y)
                ptResult = new System.Drawing.Point(ptResult.X, point.Y - (Height + 2 * delta));
            return ptResult;

        }

        public new System.Drawing.Point Location
        {
            get
            {
                return base.Location;
            }

            set
            {
                base.Location = CalculeteLocation(value);
            }
        }

        private void panel1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SwitchFullWindow();
        }

        private void panel4_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SwitchFullWindow();
        }

        private void btnDown_StateChanged(object sender, Controls.CtrlNPicture.CtrlNPictureEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            
            if(fontText != null)fontText.Dispose();
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= new System.EventHandler(timer_Tick);
                timer.Dispose();
            }
            if (timer1 != null)
            {
                timer1.Stop();
                timer1.Tick -= new System.EventHandler(this.timer1_Tick);
                timer1.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu();
            this.nToolStripMenuItem_saveImage = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.saveFileDialog_Image = new Quasaren.Forms.FileDialog.NSaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctrlNPicture1 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnDown = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.nContextMenu1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.nToolStripMenuItem_saveImage });
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(135, 26);
            // 
            // nToolStripMenuItem_saveImage
            // 
            this.nToolStripMenuItem_saveImage.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveImage.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_saveImage.BorderAngle = 110F;
            this.nToolStripMenuItem_saveImage.Name = "nToolStripMenuItem_saveImage";
            this.nToolStripMenuItem_saveImage.OffAngle = 110F;
            this.nToolStripMenuItem_saveImage.OffAngleFont = 90F;
            this.nToolStripMenuItem_saveImage.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveImage.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_saveImage.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_saveImage.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_saveImage.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveImage.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_saveImage.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveImage.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))); ;
            this.nToolStripMenuItem_saveImage.OnAngle = 110F;
            this.nToolStripMenuItem_saveImage.OnAngleFont = 90F;
            this.nToolStripMenuItem_saveImage.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveImage.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_saveImage.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_saveImage.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_saveImage.SF = stringFormat1;
            this.nToolStripMenuItem_saveImage.Size = new System.Drawing.Size(134, 22);
            this.nToolStripMenuItem_saveImage.StaryImagePositionX = 5;
            this.nToolStripMenuItem_saveImage.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_saveImage.StaryTextPositionX = 25;
            this.nToolStripMenuItem_saveImage.Text = "Save image";
            this.nToolStripMenuItem_saveImage.TextOff = "Save image";
            this.nToolStripMenuItem_saveImage.TextOn = "Save image";
            this.nToolStripMenuItem_saveImage.Click += new System.EventHandler(this.nToolStripMenuItem_saveImage_Click);


            // 
            // saveFileDialog_Image
            // 
            this.saveFileDialog_Image.Filter = "JPEG|*.jpeg|BMP|*.bmp|PNG|*.png|Default|*.jpeg";
            this.saveFileDialog_Image.FilterIndex = 3;
            this.saveFileDialog_Image.Title = "Save";

            this.saveFileDialog_Image.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_Image_FileOk);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 150;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 

            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(99, 52);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ctrlNPicture1);
            this.panel2.Controls.Add(this.btnDown);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 25);
            this.panel2.TabIndex = 2;

            // 
            // ctrlNPicture1
            // 
            this.ctrlNPicture1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105))))); 
            this.ctrlNPicture1.HideText = false;
            this.ctrlNPicture1.Location = new System.Drawing.Point(94, 0);
            this.ctrlNPicture1.Name = "ctrlNPicture1";
            this.ctrlNPicture1.Size = new System.Drawing.Size(66, 22);
            this.ctrlNPicture1.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.ctrlNPicture1.TabIndex = 12;
            this.ctrlNPicture1.Text = "Zoom -";
            this.ctrlNPicture1.ToolTipString = "";
            this.ctrlNPicture1.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnDown.HideText = false;
            this.btnDown.Location = new System.Drawing.Point(22, 1);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(66, 22);
            this.btnDown.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.btnDown.TabIndex = 11;
            this.btnDown.Text = "Zoom +";
            this.btnDown.ToolTipString = "";
            this.btnDown.StateChanged += new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.CtrlNPictureEventHandler(this.btnDown_StateChanged);
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);

            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65))))); 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(424, 354);
            this.panel3.TabIndex = 3;
            this.panel3.Visible = false;

            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(424, 329);
            this.panel4.TabIndex = 3;
            this.panel4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseDoubleClick);

            this.BackColor = System.Drawing.Color.White;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(424, 354);
            
            this.ContextMenuStrip = this.nContextMenu1;
            this.Controls.Add(this.panel3);
            this.DoubleBuffered = true;

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            this.MinimumSize = new System.Drawing.Size(FormHint.DELAY, 0);
            this.Name = "FormHint";
            this.Opacity = 0.7D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormHint";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.FormHint_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHint_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormHint_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FormHint_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormHint_MouseDown);
            this.MouseEnter += new System.EventHandler(this.FormHint_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FormHint_MouseLeave);
            this.nContextMenu1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }


    public class FormHintDevices : FormHint
    {
        private System.ComponentModel.IContainer components = null;
        public FormHintDevices()
        {
            InitializeComponent();
            

            TextHint = "Devices";
            if (BackgroundImage != null)
                ((System.Drawing.Bitmap)BackgroundImage).MakeTransparent(System.Drawing.Color.White);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormHintDevices
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(95, 73);
            this.FontText = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormHintDevices";
            this.TextHint = "Devices";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
