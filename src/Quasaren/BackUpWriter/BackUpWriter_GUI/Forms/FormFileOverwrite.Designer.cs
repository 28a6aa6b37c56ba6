using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Forms
{
    partial class FormFileOverwrite : Quasaren.Forms.NBase_GUI.Forms.NBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.ctrlFileOvewrite1 = new Quasaren.BackUpWriter.BackUpWriter_GUI.Controls.CtrlFileOvewrite();
            this.SuspendLayout();
            // 
            // ctrlFileOvewrite1
            // 
            this.ctrlFileOvewrite1.BackColor = System.Drawing.Color.OrangeRed;
            this.ctrlFileOvewrite1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFileOvewrite1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.ctrlFileOvewrite1.Location = new System.Drawing.Point(0, 0);
            this.ctrlFileOvewrite1.Name = "ctrlFileOvewrite1";
            this.ctrlFileOvewrite1.Size = new System.Drawing.Size(293, 134);
            this.ctrlFileOvewrite1.TabIndex = 0;
            // 
            // FormFileOverwrite
            // 
            this.ClientSize = new System.Drawing.Size(293, 134);
            this.Controls.Add(this.ctrlFileOvewrite1);
            this.Location = new System.Drawing.Point(15, 15);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(309, 172);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(309, 172);
            this.Name = "FormFileOverwrite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File overwrite";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private Quasaren.BackUpWriter.BackUpWriter_GUI.Controls.CtrlFileOvewrite ctrlFileOvewrite1;
    }
}
