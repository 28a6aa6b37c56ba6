using Quasaren.BackUpWriter.BackUpWriterCommon;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Controls
{
    partial class StatusShower : NBaseControl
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
            this.nTextBox1 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.SuspendLayout();
            // 
            // nTextBox1
            // 
            this.nTextBox1.Location = new System.Drawing.Point(3, 3);
            this.nTextBox1.MaxLength = 128;
            this.nTextBox1.Name = "nTextBox1";
            this.nTextBox1.Size = new System.Drawing.Size(266, 20);
            this.nTextBox1.TabIndex = 0;
            // 
            // StatusShower
            // 
            this.Controls.Add(this.nTextBox1);
            this.Name = "StatusShower";
            this.Size = new System.Drawing.Size(272, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NTextBox nTextBox1;
    }
}
