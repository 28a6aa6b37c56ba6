namespace Quasaren.FileSystem.NPlayer_GUI
{
    partial class PCalendar
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnCalendar = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // btnCalendar
            // 
            this.btnCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalendar.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.btnCalendar.Location = new System.Drawing.Point(6, -2);
            this.btnCalendar.Margin = new System.Windows.Forms.Padding(6);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(152, 22);
            this.btnCalendar.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnCalendar.TabIndex = 1;
            this.btnCalendar.Text = "btnCalendar";
            this.btnCalendar.ToolTipString = "";
            this.btnCalendar.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // PCalendar
            // 
            this.Controls.Add(this.btnCalendar);
            this.Name = "PCalendar";
            this.Size = new System.Drawing.Size(164, 20);
            this.ResumeLayout(false);
        }

        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnCalendar;
    }
}
