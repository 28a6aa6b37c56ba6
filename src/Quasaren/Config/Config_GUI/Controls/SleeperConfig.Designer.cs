namespace Quasaren.Config.Config_GUI.Controls
{
    partial class SleeperConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.TextBox timeDownTextBox;
        private System.Windows.Forms.TextBox timeUpTextBox;
        private System.Windows.Forms.Label timeToClickLabel;
        private System.Windows.Forms.TextBox sleepingTimeoutTextBox;
        private System.Windows.Forms.Label minLabel1;
        private System.Windows.Forms.Label minLabel2;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox1;
        private System.Windows.Forms.Label secondsLabel;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label mainWarningLabel;
        private System.Windows.Forms.Label warningLabel;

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
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.timeDownTextBox = new System.Windows.Forms.TextBox();
            this.timeUpTextBox = new System.Windows.Forms.TextBox();
            this.timeToClickLabel = new System.Windows.Forms.Label();
            this.sleepingTimeoutTextBox = new System.Windows.Forms.TextBox();
            this.minLabel1 = new System.Windows.Forms.Label();
            this.minLabel2 = new System.Windows.Forms.Label();
            this.nGroupBox1 = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.secondsLabel = new System.Windows.Forms.Label();
            this.mainWarningLabel = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.nGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(34, 77);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(139, 17);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = "Work controller enabled";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.enabledCheckBox_CheckedChanged);
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(31, 107);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(264, 13);
            this.intervalLabel.TabIndex = 1;
            this.intervalLabel.Text = "Interval from which sleeper showing time is randomized";
            // 
            // timeDownTextBox
            // 
            this.timeDownTextBox.Location = new System.Drawing.Point(34, 132);
            this.timeDownTextBox.Name = "timeDownTextBox";
            this.timeDownTextBox.Size = new System.Drawing.Size(71, 20);
            this.timeDownTextBox.TabIndex = 2;
            this.timeDownTextBox.TextChanged += new System.EventHandler(this.timeDownTextBox_TextChanged);
            this.timeDownTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.timeDownTextBox_KeyDown);
            this.timeDownTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.timeDownTextBox_KeyPress);
            // 
            // timeUpTextBox
            // 
            this.timeUpTextBox.Location = new System.Drawing.Point(152, 132);
            this.timeUpTextBox.Name = "timeUpTextBox";
            this.timeUpTextBox.Size = new System.Drawing.Size(71, 20);
            this.timeUpTextBox.TabIndex = 4;
            this.timeUpTextBox.TextChanged += new System.EventHandler(this.timeUpTextBox_TextChanged);
            this.timeUpTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.timeUpTextBox_KeyDown);
            this.timeUpTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.timeUpTextBox_KeyPress);
            // 
            // timeToClickLabel
            // 
            this.timeToClickLabel.AutoSize = true;
            this.timeToClickLabel.Location = new System.Drawing.Point(31, 171);
            this.timeToClickLabel.Name = "timeToClickLabel";
            this.timeToClickLabel.Size = new System.Drawing.Size(100, 13);
            this.timeToClickLabel.TabIndex = 3;
            this.timeToClickLabel.Text = "Time to click button";
            // 
            // sleepingTimeoutTextBox
            // 
            this.sleepingTimeoutTextBox.Enabled = false;
            this.sleepingTimeoutTextBox.Location = new System.Drawing.Point(34, 196);
            this.sleepingTimeoutTextBox.Name = "sleepingTimeoutTextBox";
            this.sleepingTimeoutTextBox.Size = new System.Drawing.Size(71, 20);
            this.sleepingTimeoutTextBox.TabIndex = 5;
            // 
            // minLabel1
            // 
            this.minLabel1.AutoSize = true;
            this.minLabel1.Location = new System.Drawing.Point(111, 139);
            this.minLabel1.Name = "minLabel1";
            this.minLabel1.Size = new System.Drawing.Size(26, 13);
            this.minLabel1.TabIndex = 6;
            this.minLabel1.Text = "min.";
            // 
            // minLabel2
            // 
            this.minLabel2.AutoSize = true;
            this.minLabel2.Location = new System.Drawing.Point(229, 139);
            this.minLabel2.Name = "minLabel2";
            this.minLabel2.Size = new System.Drawing.Size(26, 13);
            this.minLabel2.TabIndex = 7;
            this.minLabel2.Text = "min.";
            // 
            // nGroupBox1
            // 
            this.nGroupBox1.Controls.Add(this.mainWarningLabel);
            this.nGroupBox1.Controls.Add(this.trackBar1);
            this.nGroupBox1.Controls.Add(this.warningLabel);
            this.nGroupBox1.Controls.Add(this.secondsLabel);
            this.nGroupBox1.Controls.Add(this.enabledCheckBox);
            this.nGroupBox1.Controls.Add(this.minLabel2);
            this.nGroupBox1.Controls.Add(this.intervalLabel);
            this.nGroupBox1.Controls.Add(this.minLabel1);
            this.nGroupBox1.Controls.Add(this.timeDownTextBox);
            this.nGroupBox1.Controls.Add(this.sleepingTimeoutTextBox);
            this.nGroupBox1.Controls.Add(this.timeToClickLabel);
            this.nGroupBox1.Controls.Add(this.timeUpTextBox);
            this.nGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Size = new System.Drawing.Size(490, 285);
            this.nGroupBox1.TabIndex = 8;
            this.nGroupBox1.TabStop = false;
            this.nGroupBox1.Text = "Work controller";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(132, 195);
            this.trackBar1.Maximum = 60;
            this.trackBar1.Minimum = 3;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(192, 45);
            this.trackBar1.TabIndex = 10;
            this.trackBar1.Value = 3;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // secondsLabel
            // 
            this.secondsLabel.AutoSize = true;
            this.secondsLabel.Location = new System.Drawing.Point(111, 203);
            this.secondsLabel.Name = "secondsLabel";
            this.secondsLabel.Size = new System.Drawing.Size(15, 13);
            this.secondsLabel.TabIndex = 8;
            this.secondsLabel.Text = "s.";
            // 
            // mainWarningLabel
            // 
            this.mainWarningLabel.AutoSize = true;
            this.mainWarningLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.mainWarningLabel.Location = new System.Drawing.Point(31, 27);
            this.mainWarningLabel.Name = "mainWarningLabel";
            this.mainWarningLabel.Size = new System.Drawing.Size(248, 13);
            this.mainWarningLabel.TabIndex = 11;
            this.mainWarningLabel.Text = "Work controller doesn\'t appear for admin accounts.";
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.warningLabel.Location = new System.Drawing.Point(31, 50);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(231, 13);
            this.warningLabel.TabIndex = 9;
            this.warningLabel.Text = "Changes will be amendment after relog to QUASAREN.";
            // 
            // SleeperConfig
            // 
            this.Controls.Add(this.nGroupBox1);
            this.Name = "SleeperConfig";
            this.Size = new System.Drawing.Size(490, 285);
            this.nGroupBox1.ResumeLayout(false);
            this.nGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
