namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    partial class SpeedControl2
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
            this.radioButton_05 = new System.Windows.Forms.RadioButton();
            this.radioButton_x10 = new System.Windows.Forms.RadioButton();
            this.radioButton_x20 = new System.Windows.Forms.RadioButton();
            this.radioButton_x40 = new System.Windows.Forms.RadioButton();
            this.radioButton_80 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioButton_05
            // 
            this.radioButton_05.AutoSize = true;
            this.radioButton_05.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton_05.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton_05.Location = new System.Drawing.Point(0, 0);
            this.radioButton_05.Name = "radioButton_05";
            this.radioButton_05.Size = new System.Drawing.Size(48, 19);
            this.radioButton_05.TabIndex = 0;
            this.radioButton_05.Text = "x 0,5";
            this.radioButton_05.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_05.UseVisualStyleBackColor = true;
            this.radioButton_05.CheckedChanged += new System.EventHandler(this.radioButton_05_CheckedChanged);
            // 
            // radioButton_x10
            // 
            this.radioButton_x10.AutoSize = true;
            this.radioButton_x10.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton_x10.Checked = true;
            this.radioButton_x10.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton_x10.Location = new System.Drawing.Point(48, 0);
            this.radioButton_x10.Name = "radioButton_x10";
            this.radioButton_x10.Size = new System.Drawing.Size(48, 19);
            this.radioButton_x10.TabIndex = 1;
            this.radioButton_x10.TabStop = true;
            this.radioButton_x10.Text = "x 1,0";
            this.radioButton_x10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_x10.UseVisualStyleBackColor = false;
            this.radioButton_x10.CheckedChanged += new System.EventHandler(this.radioButton_x10_CheckedChanged);
            // 
            // radioButton_x20
            // 
            this.radioButton_x20.AutoSize = true;
            this.radioButton_x20.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton_x20.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton_x20.Location = new System.Drawing.Point(96, 0);
            this.radioButton_x20.Name = "radioButton_x20";
            this.radioButton_x20.Size = new System.Drawing.Size(48, 19);
            this.radioButton_x20.TabIndex = 2;
            this.radioButton_x20.Text = "x 2,0";
            this.radioButton_x20.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_x20.UseVisualStyleBackColor = true;
            this.radioButton_x20.CheckedChanged += new System.EventHandler(this.radioButton_x20_CheckedChanged);
            // 
            // radioButton_x40
            // 
            this.radioButton_x40.AutoSize = true;
            this.radioButton_x40.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton_x40.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton_x40.Location = new System.Drawing.Point(144, 0);
            this.radioButton_x40.Name = "radioButton_x40";
            this.radioButton_x40.Size = new System.Drawing.Size(48, 19);
            this.radioButton_x40.TabIndex = 3;
            this.radioButton_x40.Text = "x 4,0";
            this.radioButton_x40.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_x40.UseVisualStyleBackColor = true;
            this.radioButton_x40.CheckedChanged += new System.EventHandler(this.radioButton_x40_CheckedChanged);
            // 
            // radioButton_80
            // 
            this.radioButton_80.AutoSize = true;
            this.radioButton_80.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton_80.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton_80.Location = new System.Drawing.Point(192, 0);
            this.radioButton_80.Name = "radioButton_80";
            this.radioButton_80.Size = new System.Drawing.Size(48, 19);
            this.radioButton_80.TabIndex = 4;
            this.radioButton_80.Text = "x 8,0";
            this.radioButton_80.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_80.UseVisualStyleBackColor = true;
            this.radioButton_80.CheckedChanged += new System.EventHandler(this.radioButton_80_CheckedChanged);
            // 
            // SpeedControl2
            // 
            this.Controls.Add(this.radioButton_80);
            this.Controls.Add(this.radioButton_x40);
            this.Controls.Add(this.radioButton_x20);
            this.Controls.Add(this.radioButton_x10);
            this.Controls.Add(this.radioButton_05);
            this.Name = "SpeedControl2";
            this.Size = new System.Drawing.Size(346, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton_05;
        private System.Windows.Forms.RadioButton radioButton_x10;
        private System.Windows.Forms.RadioButton radioButton_x20;
        private System.Windows.Forms.RadioButton radioButton_x40;
        private System.Windows.Forms.RadioButton radioButton_80;
    }
}
