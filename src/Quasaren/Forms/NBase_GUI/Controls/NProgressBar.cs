/*
 * User control that draws a 0 to 100 percent progress bar as a gradient-filled rectangle with a
 * percentage label and a border. Any change to Value, the colours, Angle or the size makes
 * InitProgress recompute the filled rectangle and invalidate. OnPaint then draws from that
 * rectangle.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using System;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class NProgressBar : UserControl {
        private System.Drawing.Rectangle rec;
        private int value = 0;
        private System.Drawing.Color color1 = System.Drawing.Color.Orange;
        private System.Drawing.Color color2 = System.Drawing.Color.Black;
        private System.Drawing.Color borderColor = System.Drawing.Color.Black;
        private float angle = 90;
        private IContainer components = null;

        /// <summary>
        /// The filled area used by OnPaint; a value assigned here lasts only until the next
        /// InitProgress recomputes it.
        /// </summary>
        public System.Drawing.Rectangle Rec { get => rec; set => rec = value; }

        public int Value {
            get => value;
            // Values below 0 or above 100 are ignored, leaving the previous value and the drawing
            // unchanged.
            set {
                if (value < 0)
                    return;
                if (value > 100)
                    return;
                this.value = value;
                InitProgress();
            }
        }

        public System.Drawing.Color Color1 {
            get => color1;
            set {
                color1 = value;
                InitProgress();
            }
        }

        public System.Drawing.Color Color2 {
            get => color2;
            set {
                color2 = value;
                InitProgress();
            }
        }

        public System.Drawing.Color BorderColor {
            get => borderColor;
            set {
                borderColor = value;
                InitBorderColor();
            }
        }

        /// <summary>
        /// Gradient direction in degrees, passed to LinearGradientBrush; the default of 90 runs
        /// from Color1 at the top to Color2 at the bottom.
        /// </summary>
        public float Angle {
            get => angle;
            set {
                angle = value;
                InitProgress();
            }
        }

        /// <summary>
        /// InitProgress runs before InitializeComponent sets the 414 by 172 size, so the bar is
        /// recomputed in OnResize when that size is applied.
        /// </summary>
        public NProgressBar() {
            InitBorderColor();
            InitProgress();
            InitializeComponent();
        }

        private void InitBorderColor() {
        }

        private void InitProgress() {
            //Cálculo de porcentagem
            int width = base.Width * value / 100;
            // The width is found with integer math: a width of 414 at value 37 gives 414*37/100 =
            // 153. A result of 0 is raised to 1 so the rectangle stays non-empty, since a gradient
            // brush cannot be built from a zero-width rectangle.
            if (!(width > 0)) {
                width = 1;
            }  
            rec = new System.Drawing.Rectangle(0, 0, width, base.Height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            //Desenho da parte do progresso da barra
            using (System.Drawing.Brush br = new LinearGradientBrush(Rec, Color1, Color2, Angle)) {
                e.Graphics.FillRectangle(br, Rec);
            }

            // The label is the value with no decimals plus a percent sign, drawn in white.
            e.Graphics.DrawString(value.ToString("N0") + " %", Font, System.Drawing.Brushes.White, 3f, (float)(base.Width / 2));
            //Desenho da borda da barra
            using (System.Drawing.Pen borderPen = new System.Drawing.Pen(borderColor)) {
                // Width-1 and Height-1 keep the one-pixel border inside the client area.
                e.Graphics.DrawRectangle(borderPen, 0, 0, base.Width - 1, base.Height - 1);
            }
        }

        private void NProgressBar_Load(object sender, EventArgs e) {
            Invalidate();
        }

        protected override void OnResize(EventArgs e) {
            InitProgress();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.Name = "NProgressBar";
            this.Size = new System.Drawing.Size(414, 172);
            this.ResumeLayout(false);
        }
    }

}
