using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI
{
    partial class CtrlBackupPathBrowser : NBaseControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSourcePath = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.txtSourcePath = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.lbSource = new System.Windows.Forms.Label();
            this.lbDest = new System.Windows.Forms.Label();
            this.txtDestinationPath = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.btnDestinationPath = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // btnSourcePath
            // 
            this.btnSourcePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnSourcePath.HideText = false;
            this.btnSourcePath.Location = new System.Drawing.Point(467, 13);
            this.btnSourcePath.Name = "btnSourcePath";
            this.btnSourcePath.Size = new System.Drawing.Size(66, 22);
            this.btnSourcePath.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.btnSourcePath.TabIndex = 19;
            this.btnSourcePath.Text = "Browse";
            this.btnSourcePath.ToolTipString = "";
            this.btnSourcePath.Click += new System.EventHandler(this.btnSourcePath_Click);
            // 
            // txtSourcePath
            // 
            this.txtSourcePath.Location = new System.Drawing.Point(103, 14);
            this.txtSourcePath.MaxLength = 128;
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.Size = new System.Drawing.Size(350, 21);
            this.txtSourcePath.TabIndex = 18;
            // 
            // lbSource
            // 
            this.lbSource.Location = new System.Drawing.Point(11, 17);
            this.lbSource.Name = "lbSource";
            this.lbSource.Size = new System.Drawing.Size(86, 18);
            this.lbSource.TabIndex = 15;
            this.lbSource.Text = "Source:";
            // 
            // lbDest
            // 
            this.lbDest.Location = new System.Drawing.Point(11, 61);
            this.lbDest.Name = "lbDest";
            this.lbDest.Size = new System.Drawing.Size(82, 18);
            this.lbDest.TabIndex = 16;
            this.lbDest.Text = "Destination:";
            // 
            // txtDestinationPath
            // 
            this.txtDestinationPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtDestinationPath.Location = new System.Drawing.Point(103, 58);
            this.txtDestinationPath.MaxLength = 128;
            this.txtDestinationPath.Name = "txtDestinationPath";
            this.txtDestinationPath.Size = new System.Drawing.Size(350, 21);
            this.txtDestinationPath.TabIndex = 17;
            // 
            // btnDestinationPath
            // 
            this.btnDestinationPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnDestinationPath.HideText = false;
            this.btnDestinationPath.Location = new System.Drawing.Point(467, 57);
            this.btnDestinationPath.Name = "btnDestinationPath";
            this.btnDestinationPath.Size = new System.Drawing.Size(66, 22);
            this.btnDestinationPath.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.btnDestinationPath.TabIndex = 14;
            this.btnDestinationPath.Text = "Browse";
            this.btnDestinationPath.ToolTipString = "";
            this.btnDestinationPath.Click += new System.EventHandler(this.btnDestinationPath_Click);
            // 
            // CtrlBackupPathBrowser
            // 
            this.Controls.Add(this.btnSourcePath);
            this.Controls.Add(this.txtSourcePath);
            this.Controls.Add(this.lbSource);
            this.Controls.Add(this.lbDest);
            this.Controls.Add(this.txtDestinationPath);
            this.Controls.Add(this.btnDestinationPath);
            this.Name = "CtrlBackupPathBrowser";
            this.Size = new System.Drawing.Size(556, 95);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CtrlNPicture btnSourcePath;
        private NTextBox txtSourcePath;
        private System.Windows.Forms.Label lbSource;
        private System.Windows.Forms.Label lbDest;
        private NTextBox txtDestinationPath;
        private CtrlNPicture btnDestinationPath;
    }
}
