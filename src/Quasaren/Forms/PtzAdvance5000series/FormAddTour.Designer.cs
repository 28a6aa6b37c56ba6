namespace Quasaren.Forms.PtzAdvance5000series
{
    partial class FormAddTour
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTourName = new System.Windows.Forms.Label();
            this.nTextBoxName = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.nComboBoxTourAvailableList = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.ctrlNPictureStart = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureEnd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.labelTourId = new System.Windows.Forms.Label();
            this.labelTourPreset = new System.Windows.Forms.Label();
            this.labelTourTime = new System.Windows.Forms.Label();
            this.nComboBoxPreset = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.ctrlNPictureAddPreset = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.numericUpDownTime = new System.Windows.Forms.NumericUpDown();
            this.labelClickToExit = new System.Windows.Forms.Label();
            this.nGroupBox1 = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).BeginInit();
            this.nGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTourName
            // 
            this.labelTourName.AutoSize = true;
            this.labelTourName.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelTourName.Location = new System.Drawing.Point(140, 39);
            this.labelTourName.Name = "labelTourName";
            this.labelTourName.Size = new System.Drawing.Size(35, 13);
            this.labelTourName.TabIndex = 12;
            this.labelTourName.Text = "Name";
            // 
            // nTextBoxName
            // 
            this.nTextBoxName.Location = new System.Drawing.Point(281, 32);
            this.nTextBoxName.MaxLength = 20;
            this.nTextBoxName.Name = "nTextBoxName";
            this.nTextBoxName.Size = new System.Drawing.Size(137, 20);
            this.nTextBoxName.TabIndex = 11;
            // 
            // nComboBoxTourAvailableList
            // 
            this.nComboBoxTourAvailableList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nComboBoxTourAvailableList.FormattingEnabled = true;
            this.nComboBoxTourAvailableList.Location = new System.Drawing.Point(281, 5);
            this.nComboBoxTourAvailableList.Name = "nComboBoxTourAvailableList";
            this.nComboBoxTourAvailableList.Size = new System.Drawing.Size(137, 21);
            this.nComboBoxTourAvailableList.TabIndex = 10;
            // 
            // ctrlNPictureStart
            // 
            this.ctrlNPictureStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureStart.HideText = false;
            this.ctrlNPictureStart.Location = new System.Drawing.Point(282, 58);
            this.ctrlNPictureStart.Name = "ctrlNPictureStart";
            this.ctrlNPictureStart.Size = new System.Drawing.Size(137, 22);
            this.ctrlNPictureStart.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureStart.TabIndex = 9;
            this.ctrlNPictureStart.Text = "Start";
            this.ctrlNPictureStart.ToolTipString = "";
            this.ctrlNPictureStart.Click += new System.EventHandler(this.ctrlNPictureStart_Click);
            // 
            // ctrlNPictureEnd
            // 
            this.ctrlNPictureEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureEnd.HideText = false;
            this.ctrlNPictureEnd.Location = new System.Drawing.Point(282, 167);
            this.ctrlNPictureEnd.Name = "ctrlNPictureEnd";
            this.ctrlNPictureEnd.Size = new System.Drawing.Size(137, 22);
            this.ctrlNPictureEnd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureEnd.TabIndex = 8;
            this.ctrlNPictureEnd.Text = "End";
            this.ctrlNPictureEnd.ToolTipString = "";
            this.ctrlNPictureEnd.Click += new System.EventHandler(this.ctrlNPictureEnd_Click);
            // 
            // ctrlNPictureCancel
            // 
            this.ctrlNPictureCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureCancel.HideText = false;
            this.ctrlNPictureCancel.Location = new System.Drawing.Point(141, 195);
            this.ctrlNPictureCancel.Name = "ctrlNPictureCancel";
            this.ctrlNPictureCancel.Size = new System.Drawing.Size(137, 22);
            this.ctrlNPictureCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureCancel.TabIndex = 7;
            this.ctrlNPictureCancel.Text = "Cancel";
            this.ctrlNPictureCancel.ToolTipString = "";
            this.ctrlNPictureCancel.Click += new System.EventHandler(this.ctrlNPictureCancel_Click);
            // 
            // labelTourId
            // 
            this.labelTourId.AutoSize = true;
            this.labelTourId.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelTourId.Location = new System.Drawing.Point(140, 13);
            this.labelTourId.Name = "labelTourId";
            this.labelTourId.Size = new System.Drawing.Size(16, 13);
            this.labelTourId.TabIndex = 13;
            this.labelTourId.Text = "Id";
            // 
            // labelTourPreset
            // 
            this.labelTourPreset.AutoSize = true;
            this.labelTourPreset.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelTourPreset.Location = new System.Drawing.Point(6, 19);
            this.labelTourPreset.Name = "labelTourPreset";
            this.labelTourPreset.Size = new System.Drawing.Size(37, 13);
            this.labelTourPreset.TabIndex = 17;
            this.labelTourPreset.Text = "Preset";
            // 
            // labelTourTime
            // 
            this.labelTourTime.AutoSize = true;
            this.labelTourTime.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelTourTime.Location = new System.Drawing.Point(6, 45);
            this.labelTourTime.Name = "labelTourTime";
            this.labelTourTime.Size = new System.Drawing.Size(97, 13);
            this.labelTourTime.TabIndex = 16;
            this.labelTourTime.Text = "Time in sec (0-255)";
            // 
            // nComboBoxPreset
            // 
            this.nComboBoxPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nComboBoxPreset.FormattingEnabled = true;
            this.nComboBoxPreset.Location = new System.Drawing.Point(126, 16);
            this.nComboBoxPreset.Name = "nComboBoxPreset";
            this.nComboBoxPreset.Size = new System.Drawing.Size(137, 21);
            this.nComboBoxPreset.TabIndex = 14;
            // 
            // ctrlNPictureAddPreset
            // 
            this.ctrlNPictureAddPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureAddPreset.HideText = false;
            this.ctrlNPictureAddPreset.Location = new System.Drawing.Point(270, 30);
            this.ctrlNPictureAddPreset.Name = "ctrlNPictureAddPreset";
            this.ctrlNPictureAddPreset.Size = new System.Drawing.Size(136, 22);
            this.ctrlNPictureAddPreset.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureAddPreset.TabIndex = 18;
            this.ctrlNPictureAddPreset.Text = "Add preset";
            this.ctrlNPictureAddPreset.ToolTipString = "";
            this.ctrlNPictureAddPreset.Click += new System.EventHandler(this.ctrlNPictureAddPreset_Click);
            // 
            // numericUpDownTime
            // 
            this.numericUpDownTime.Location = new System.Drawing.Point(126, 43);
            this.numericUpDownTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTime.Name = "numericUpDownTime";
            this.numericUpDownTime.Size = new System.Drawing.Size(137, 20);
            this.numericUpDownTime.TabIndex = 19;
            this.numericUpDownTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelClickToExit
            // 
            this.labelClickToExit.AutoSize = true;
            this.labelClickToExit.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelClickToExit.Location = new System.Drawing.Point(140, 172);
            this.labelClickToExit.Name = "labelClickToExit";
            this.labelClickToExit.Size = new System.Drawing.Size(76, 13);
            this.labelClickToExit.TabIndex = 21;
            this.labelClickToExit.Text = "Select to finish";
            this.labelClickToExit.Visible = false;
            // 
            // nGroupBox1
            // 
            this.nGroupBox1.Controls.Add(this.labelTourTime);
            this.nGroupBox1.Controls.Add(this.numericUpDownTime);
            this.nGroupBox1.Controls.Add(this.labelTourPreset);
            this.nGroupBox1.Controls.Add(this.ctrlNPictureAddPreset);
            this.nGroupBox1.Controls.Add(this.nComboBoxPreset);
            this.nGroupBox1.Location = new System.Drawing.Point(12, 86);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Size = new System.Drawing.Size(412, 75);
            this.nGroupBox1.TabIndex = 22;
            this.nGroupBox1.TabStop = false;
            // 
            // FormAddTour
            // 
            this.ClientSize = new System.Drawing.Size(430, 221);
            this.Controls.Add(this.nGroupBox1);
            this.Controls.Add(this.labelClickToExit);
            this.Controls.Add(this.labelTourId);
            this.Controls.Add(this.labelTourName);
            this.Controls.Add(this.nTextBoxName);
            this.Controls.Add(this.nComboBoxTourAvailableList);
            this.Controls.Add(this.ctrlNPictureStart);
            this.Controls.Add(this.ctrlNPictureEnd);
            this.Controls.Add(this.ctrlNPictureCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddTour";
            this.Text = "FormAddTour";
            this.Load += new System.EventHandler(this.FormAddTour_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).EndInit();
            this.nGroupBox1.ResumeLayout(false);
            this.nGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTourName;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox nTextBoxName;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox nComboBoxTourAvailableList;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureStart;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureEnd;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureCancel;
        private System.Windows.Forms.Label labelTourId;
        private System.Windows.Forms.Label labelTourPreset;
        private System.Windows.Forms.Label labelTourTime;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox nComboBoxPreset;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAddPreset;
        private System.Windows.Forms.NumericUpDown numericUpDownTime;
        private System.Windows.Forms.Label labelClickToExit;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox1;
    }
}
