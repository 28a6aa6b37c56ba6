/*
 * Shows a color swatch, an alpha spinner and a caption, and raises SelectedColorChanged whenever a
 * color is assigned. The swatch's BackColor is where the color is stored. The setter moves the
 * spinner to the color's alpha, and the spinner's handler rebuilds the color with the new alpha;
 * isColorChanging keeps the two from re-entering each other. Clicking the swatch opens a shared
 * ColorDialog seeded with the current color, adding that color to the dialog's custom colors if it
 * is absent. On OK the picked RGB is applied with the spinner's alpha.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Quasaren.Forms.NBase_GUI;

using System.Runtime.InteropServices;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Controls
{
    [DesignTimeVisible(true), DefaultEvent("SelectedColorChanged")]
    public class CtrlSelColor : UserControl
    {
        private Color selectedColor;
        private Label label1;
        private Panel panel1;
        private NumericUpDown numericUpDownAlpha;

        public event ColorEventHandler SelectedColorChanged;
        /// <summary>
        /// True only while the SelectedColor setter runs, so the spinner's ValueChanged handler
        /// does not feed its change back into the setter.
        /// </summary>
        private bool isColorChanging = false;
        private IContainer components = null;


        public CtrlSelColor()
        {
            InitializeComponent();
            panel1.BackColor = CalsavexPalette.BasePalette.DimGray;
            panel1.BackColorChanged += new System.EventHandler(panel1_BackColorChanged);
       

        }

        private void panel1_BackColorChanged(object sender, EventArgs e)
        {
            
        }

        public Color SelectedColor
        {
            get { return panel1.BackColor; }
            // The event fires on every assignment, including one that repeats the current color.
            set
            {
                isColorChanging = true;
                if(numericUpDownAlpha.Value != (decimal)value.A)
                    numericUpDownAlpha.Value = (decimal)value.A;
                panel1.BackColor = value;
                isColorChanging = false;
                this.OnSelectedColorChanged(new ColorEventArgs(panel1.BackColor));
            }
        }
          
    
        /// <summary>
        /// Gets or sets the text shown beside the color swatch.
        /// </summary>
        /// <returns>
        /// The text shown beside the color swatch.
        /// </returns>
        [Browsable(true), ComVisible(true)]
        public string TextDisplay
        {
            get
            {
                return label1.Text;
            }            
            set
            {
                label1.Text = value;
            }
        }
        

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Centers the caption vertically, truncating any fraction: with Height 26 and a
            // 13-pixel label, 13 - 6.5 = 6.5 becomes 6.
            label1.Location = new Point(label1.Location.X, (int)(Height / 2.0 - label1.Height / 2.0));
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(this.SelectedColor))
            {
                // Filling with the selected color, alpha included, lets a translucent color show
                // the swatch's background image beneath it.
                e.Graphics.FillRectangle(p.Brush, e.ClipRectangle);
            }
        }

        /// <summary>
        /// Swaps the red and blue bytes and drops alpha, giving the 0x00BBGGRR layout that
        /// ColorDialog.CustomColors uses: 0xFF112233 becomes 0x00332211.
        /// </summary>
        private int RGB_to_BGR(int rgb)
        {
            int R = (rgb & 0x000000FF) << 16;
            int G = (rgb & 0x0000FF00);
            int B = (rgb & 0x00FF0000) >> 16;

            return R | G | B;
        }

        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            ColorDialog dlg = CalsavexPalette.Dialogs.SelectColor;
            dlg.AllowFullOpen = true;
            dlg.FullOpen = true;

            dlg.Color = SelectedColor;
      
            // found stays true when the current color is absent from the custom colors, and
            // becomes false once a match is seen.
            bool found = true;
            //parse the idle color
            int col = RGB_to_BGR(SelectedColor.ToArgb());
             
            //verify the idle color is in the custom colors
            foreach (int c in dlg.CustomColors)
            {
                if (c == col)
                {
                    found = false;
                    break;
                }
            }
       
            if (found == true)
            {
                //create a new array just in case
                int[] customColors = new int[dlg.CustomColors.Length];
                // Only the first slot equal to 16777215 receives the current color; if no slot
                // matches, the copied list goes back unchanged. The array is reassigned as a
                // whole.
                bool foundSlot = false;

                for (int i = 0; i < dlg.CustomColors.Length; i++)
                {    
                    customColors[i] = dlg.CustomColors[i];                
                    
                    if (foundSlot == false)
                    {
                        if (dlg.CustomColors[i] == 16777215)
                        {
                            customColors[i] = col;
                            foundSlot = true;
                        }
                    }
                }
                
                dlg.CustomColors = customColors;
            }


            // The dialog's alpha is ignored and the spinner's value supplies it; the setter then
            // raises SelectedColorChanged.
            if (dlg.ShowDialog() == DialogResult.OK)                
                SelectedColor = Color.FromArgb((int)numericUpDownAlpha.Value, dlg.Color);
        }

        protected void OnSelectedColorChanged(ColorEventArgs e)
        {
            if (SelectedColorChanged != null)
                SelectedColorChanged(this, e);
        }

        private void numericUpDownAlpha_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while the setter itself moves the spinner. Otherwise the RGB is kept and
            // only the alpha is replaced: spinner 128 on opaque red gives (128, 255, 0, 0).
            if (!this.isColorChanging)
                this.SelectedColor = Color.FromArgb((int)numericUpDownAlpha.Value, this.SelectedColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.numericUpDownAlpha = new NumericUpDown();
            ((ISupportInitialize)(this.numericUpDownAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(99, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.panel1.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.panel1.BackgroundImage = Resource1.logo_100x75;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(44, 26);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // numericUpDownAlpha
            // 
            this.numericUpDownAlpha.Location = new Point(50, 3);
            this.numericUpDownAlpha.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownAlpha.Name = "numericUpDownAlpha";
            this.numericUpDownAlpha.Size = new Size(43, 20);
            this.numericUpDownAlpha.TabIndex = 3;
            this.numericUpDownAlpha.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownAlpha.ValueChanged += new System.EventHandler(this.numericUpDownAlpha_ValueChanged);
            // 
            // CtrlSelColor
            // 
            this.Controls.Add(this.numericUpDownAlpha);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "CtrlSelColor";
            this.Size = new Size(209, 26);
            ((ISupportInitialize)(this.numericUpDownAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    
        /// <summary>
        /// Carries the color that SelectedColorChanged reports; it is read-only after construction.
        /// </summary>
        public class ColorEventArgs : EventArgs
        {
            private Color color;

            public Color NewColor
            {
                get { return color; }
            }
            public ColorEventArgs(Color c)
            {
                color = c;
            }
        }

        public delegate void ColorEventHandler(object sender, CtrlSelColor.ColorEventArgs e);
        
    }
}
