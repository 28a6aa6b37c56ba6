using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.Controls
{
    partial class CtrlCameraStats
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.textBoxStat = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.textBoxBuffer = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnSave = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxStat
            // 
            this.textBoxStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxStat.Location = new System.Drawing.Point(0, 0);
            this.textBoxStat.MaxLength = 128;
            this.textBoxStat.Multiline = true;
            this.textBoxStat.Name = "textBoxStat";
            this.textBoxStat.Size = new System.Drawing.Size(189, 275);
            this.textBoxStat.TabIndex = 0;
            // 
            // textBoxBuffer
            // 
            this.textBoxBuffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxBuffer.Location = new System.Drawing.Point(0, 0);
            this.textBoxBuffer.MaxLength = 128;
            this.textBoxBuffer.Multiline = true;
            this.textBoxBuffer.Name = "textBoxBuffer";
            this.textBoxBuffer.Size = new System.Drawing.Size(232, 275);
            this.textBoxBuffer.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.textBoxStat);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxBuffer);
            this.splitContainer1.Size = new System.Drawing.Size(425, 275);
            this.splitContainer1.SplitterDistance = 189;
            this.splitContainer1.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnSave.HideText = false;
            this.btnSave.Location = new System.Drawing.Point(131, 250);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 22);
            this.btnSave.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save in C:\\tmp\\";
            this.btnSave.ToolTipString = "";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CtrlCameraStats
            // 
            this.Controls.Add(this.splitContainer1);
            this.Name = "CtrlCameraStats";
            this.Size = new System.Drawing.Size(425, 275);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private NTextBox textBoxStat;
        private NTextBox textBoxBuffer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Timer timer1;
        private CtrlNPicture btnSave;
    }
}
