namespace Quasaren.Config.Config_GUI.Controls
{
    partial class SecondPasswordConfigure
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
            this.components = new System.ComponentModel.Container();
            this.nGroupBox1 = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nCheckBox1 = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.nGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nGroupBox1
            // 
            this.nGroupBox1.Controls.Add(this.label1);
            this.nGroupBox1.Controls.Add(this.nCheckBox1);
            this.nGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Size = new System.Drawing.Size(399, 133);
            this.nGroupBox1.TabIndex = 0;
            this.nGroupBox1.TabStop = false;
            this.nGroupBox1.Text = "nGroupBox1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 84);
            this.label1.MaximumSize = new System.Drawing.Size(380, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // nCheckBox1
            // 
            this.nCheckBox1.Location = new System.Drawing.Point(9, 28);
            this.nCheckBox1.Name = "nCheckBox1";
            this.nCheckBox1.Size = new System.Drawing.Size(380, 43);
            this.nCheckBox1.TabIndex = 0;
            this.nCheckBox1.Text = "nCheckBox1";
            this.nCheckBox1.UseVisualStyleBackColor = true;
            // 
            // SecondPasswordConfigure
            // 
            this.Controls.Add(this.nGroupBox1);
            this.Name = "SecondPasswordConfigure";
            this.Size = new System.Drawing.Size(409, 144);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SecondPasswordConfigure_Paint);
            this.nGroupBox1.ResumeLayout(false);
            this.nGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox1;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox nCheckBox1;
        private System.Windows.Forms.Label label1;
    }
}
