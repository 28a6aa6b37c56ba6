using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    partial class SpeedControl3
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
            if (disposing && components != null)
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
            this.labelSpeed = new System.Windows.Forms.Label();
            this.nTrackBar1 = new Quasaren.Forms.NBase_GUI.Controls.NTrackBar();
            this.ctrlNPicture1 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // labelSpeed
            // 
            this.labelSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(302, 2);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(30, 13);
            this.labelSpeed.TabIndex = 2;
            this.labelSpeed.Text = "x 1.0";
            // 
            // nTrackBar1
            // 
            this.nTrackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nTrackBar1.ColorLine = BasePalette.DimGray;
            this.nTrackBar1.ColorPosition = System.Drawing.Color.DarkGray;
            this.nTrackBar1.ColorPositionSel = BasePalette.TextOrange;
            this.nTrackBar1.Location = new System.Drawing.Point(34, 0);
            this.nTrackBar1.Name = "nTrackBar1";
            this.nTrackBar1.Position = 80;
            this.nTrackBar1.PositionInit = 80;
            this.nTrackBar1.ScaleSize = 100;
            this.nTrackBar1.Size = new System.Drawing.Size(262, 20);
            this.nTrackBar1.TabIndex = 3;
            this.nTrackBar1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nTrackBar1_MouseClick);
            // 
            // ctrlNPicture1
            // 
            this.ctrlNPicture1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlNPicture1.BackColor = BasePalette.DimGray;
            this.ctrlNPicture1.Location = new System.Drawing.Point(3, -3);
            this.ctrlNPicture1.Name = "ctrlNPicture1";
            this.ctrlNPicture1.Size = new System.Drawing.Size(25, 22);
            this.ctrlNPicture1.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable;
            this.ctrlNPicture1.TabIndex = 0;
            this.ctrlNPicture1.Text = "x 1";
            this.ctrlNPicture1.ToolTipString = "";
            this.ctrlNPicture1.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // SpeedControl3
            // 
            this.Controls.Add(this.nTrackBar1);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.ctrlNPicture1);
            this.Name = "SpeedControl3";
            this.Size = new System.Drawing.Size(346, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture1;
        private System.Windows.Forms.Label labelSpeed;
        private Quasaren.Forms.NBase_GUI.Controls.NTrackBar nTrackBar1;
    }
}
