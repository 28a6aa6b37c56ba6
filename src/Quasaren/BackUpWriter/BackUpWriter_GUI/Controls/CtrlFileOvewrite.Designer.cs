using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Controls
{
    partial class CtrlFileOvewrite : NBaseControl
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
            this.label_overWrite = new System.Windows.Forms.Label();
            this.checkBox_overWriteAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.yesNoCancel1 = new YesNoCancel();
            this.label_copiedFileName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_overWrite
            // 
            this.label_overWrite.AutoSize = true;
            this.label_overWrite.Location = new System.Drawing.Point(17, 41);
            this.label_overWrite.Name = "label_overWrite";
            this.label_overWrite.Size = new System.Drawing.Size(233, 13);
            this.label_overWrite.TabIndex = 100;
            this.label_overWrite.Text = "File of the same name already exists. Overwrite?";
            // 
            // checkBox_overWriteAll
            // 
            this.checkBox_overWriteAll.AutoSize = true;
            this.checkBox_overWriteAll.Location = new System.Drawing.Point(17, 65);
            this.checkBox_overWriteAll.Name = "checkBox_overWriteAll";
            this.checkBox_overWriteAll.Size = new System.Drawing.Size(84, 17);
            this.checkBox_overWriteAll.TabIndex = 5;
            this.checkBox_overWriteAll.Text = "Overwrite all";
            this.checkBox_overWriteAll.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.yesNoCancel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 94);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(267, 31);
            this.panel1.TabIndex = 3;
            // 
            // yesNoCancel1
            // 
            this.yesNoCancel1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.yesNoCancel1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.yesNoCancel1.CancelVisible = true;
            this.yesNoCancel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.yesNoCancel1.Location = new System.Drawing.Point(50, 0);
            this.yesNoCancel1.MinimumSize = new System.Drawing.Size(216, 28);
            this.yesNoCancel1.Name = "yesNoCancel1";
            this.yesNoCancel1.NoStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.yesNoCancel1.NoVisible = true;
            this.yesNoCancel1.Padding = new System.Windows.Forms.Padding(3);
            this.yesNoCancel1.ShowLineOnTheTop = false;
            this.yesNoCancel1.Size = new System.Drawing.Size(217, 31);
            this.yesNoCancel1.TabIndex = 2;
            this.yesNoCancel1.YesStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.yesNoCancel1.YesVisible = true;
            // 
            // label_copiedFileName
            // 
            this.label_copiedFileName.AutoSize = true;
            this.label_copiedFileName.Location = new System.Drawing.Point(17, 17);
            this.label_copiedFileName.Name = "label_copiedFileName";
            this.label_copiedFileName.Size = new System.Drawing.Size(0, 13);
            this.label_copiedFileName.TabIndex = 101;
            // 
            // CtrlFileOvewrite
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.label_copiedFileName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox_overWriteAll);
            this.Controls.Add(this.label_overWrite);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "CtrlFileOvewrite";
            this.Size = new System.Drawing.Size(267, 125);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_overWrite;
        private System.Windows.Forms.CheckBox checkBox_overWriteAll;
        private System.Windows.Forms.Panel panel1;
        private YesNoCancel yesNoCancel1;
        private System.Windows.Forms.Label label_copiedFileName;
    }
}
