using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Controls
{
    partial class CtrlCamera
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.toolStripCheckBoxRec = new ToolStripCheckBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonStop,
            this.toolStripButtonPlay,
            this.toolStripCheckBoxRec});
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new System.Drawing.Size(390, 33);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStop.Image = global::Quasaren.Forms.Resource1.stop;
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(23, 30);
            this.toolStripButtonStop.Text = "toolStripButton1";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
            // 
            // toolStripButtonPlay
            // 
            this.toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPlay.Image = global::Quasaren.Forms.Resource1.play1;
            this.toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPlay.Name = "toolStripButtonPlay";
            this.toolStripButtonPlay.Size = new System.Drawing.Size(23, 30);
            this.toolStripButtonPlay.Text = "toolStripButton2";
            this.toolStripButtonPlay.Click += new System.EventHandler(this.toolStripButtonPlay_Click);
            // 
            // toolStripCheckBoxRec
            // 
            this.toolStripCheckBoxRec.AutoSize = false;
            this.toolStripCheckBoxRec.AutoToolTip = true;
            this.toolStripCheckBoxRec.BackColor = BasePalette.Transparent;
            this.toolStripCheckBoxRec.Checked = false;
            this.toolStripCheckBoxRec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripCheckBoxRec.Name = "toolStripCheckBoxRec";
            this.toolStripCheckBoxRec.Size = new System.Drawing.Size(110, 29);
            this.toolStripCheckBoxRec.Text = "Rec";
            this.toolStripCheckBoxRec.ToolTipText = "Recording state";
            this.toolStripCheckBoxRec.CheckedChanged += new System.EventHandler(this.toolStripCheckBoxRec_CheckedChanged);
            // 
            // CtrlCamera
            // 
            this.Controls.Add(this.toolStrip1);
            this.Name = "CtrlCamera";
            this.Size = new System.Drawing.Size(390, 33);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private ToolStripCheckBox toolStripCheckBoxRec;
        private System.Windows.Forms.ToolStripButton toolStripButtonPlay;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
    }
}
