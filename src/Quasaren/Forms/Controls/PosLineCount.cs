using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Number of POS lines shown on the video (the POS engine's line count), set with a numeric
    /// box from 1 to 100. numericChanged is raised when the number changes.
    /// </summary>
    public class PosLineCount : UserControl
    {
        private Label labelLines;
        private NumericUpDown numericLines;

        public event EventHandler numericChanged;

        public PosLineCount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Values outside 1..100 are clamped.
        /// </summary>
        public int LineCount
        {
            get { return (int)numericLines.Value; }
            set { numericLines.Value = Math.Max(numericLines.Minimum, Math.Min(numericLines.Maximum, value)); }
        }

        private void numericLines_ValueChanged(object sender, EventArgs e)
        {
            if (numericChanged != null)
                numericChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.labelLines = new Label();
            this.numericLines = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericLines)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLines
            // 
            this.labelLines.Dock = DockStyle.Fill;
            this.labelLines.Name = "labelLines";
            this.labelLines.Text = "POS lines";
            this.labelLines.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericLines
            // 
            this.numericLines.Dock = DockStyle.Right;
            this.numericLines.Maximum = 100;
            this.numericLines.Minimum = 1;
            this.numericLines.Name = "numericLines";
            this.numericLines.Size = new Size(56, 20);
            this.numericLines.Value = 20;
            this.numericLines.ValueChanged += new EventHandler(this.numericLines_ValueChanged);
            // 
            // PosLineCount
            // 
            this.Controls.Add(this.labelLines);
            this.Controls.Add(this.numericLines);
            this.Name = "PosLineCount";
            this.Size = new Size(146, 25);
            ((System.ComponentModel.ISupportInitialize)(this.numericLines)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
