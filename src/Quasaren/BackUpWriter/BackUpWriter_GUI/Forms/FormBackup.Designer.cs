using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Forms
{
    partial class FormBackup : Quasaren.Forms.NBase_GUI.Forms.NBaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBackup));
            this.ctrlBackup1 = new Quasaren.BackUpWriter.BackUpWriterCommon.Controls.CtrlBackup_VSS();
            this.SuspendLayout();
            // 
            // ctrlBackup1
            // 
            this.ctrlBackup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlBackup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBackup1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ctrlBackup1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ctrlBackup1.IsExport = true;
            this.ctrlBackup1.Location = new System.Drawing.Point(0, 0);
            this.ctrlBackup1.Name = "ctrlBackup1";
            this.ctrlBackup1.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.CalsavexPalette;
            this.ctrlBackup1.Size = new System.Drawing.Size(551, 386);
            this.ctrlBackup1.TabIndex = 0;
            // 
            // FormBackup
            // 
            this.ClientSize = new System.Drawing.Size(551, 386);
            this.Controls.Add(this.ctrlBackup1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 700);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 250);
            this.Name = "FormBackup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup";
            this.ResumeLayout(false);
        }

        private Quasaren.BackUpWriter.BackUpWriterCommon.Controls.CtrlBackup_VSS ctrlBackup1;
    }
}
