using System.Drawing;
using System.Windows.Forms;

using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms {
    partial class TimerEditor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.textBoxTimerName = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNameExist = new System.Windows.Forms.Label();
            this.listBoxTimers = new System.Windows.Forms.ListBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ctrlNPictureSave = new CtrlNPicture();
            this.ctrlNPictureCancel = new CtrlNPicture();
            this.ctrlNPictureRemove = new CtrlNPicture();
            this.ctrlNPictureAddTimer = new CtrlNPicture();
            this.nGroupBox1 = new NGroupBox();
            this.secsLabel = new System.Windows.Forms.Label();
            this.minsLabel = new System.Windows.Forms.Label();
            this.hoursLabel = new System.Windows.Forms.Label();
            this.daysLabel = new System.Windows.Forms.Label();
            this.numericUpDownDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSelectedTime = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonOnce = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.nGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxTimerName
            // 
            this.textBoxTimerName.Location = new System.Drawing.Point(35, 10);
            this.textBoxTimerName.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.textBoxTimerName.Name = "textBoxTimerName";
            this.textBoxTimerName.Size = new System.Drawing.Size(156, 20);
            this.textBoxTimerName.TabIndex = 107;
            this.textBoxTimerName.TextChanged += new System.EventHandler(this.textBoxTimerName_TextChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelName);
            this.flowLayoutPanel1.Controls.Add(this.textBoxTimerName);
            this.flowLayoutPanel1.Controls.Add(this.labelNameExist);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(162, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(617, 32);
            this.flowLayoutPanel1.TabIndex = 121;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(0, 15);
            this.labelName.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 108;
            this.labelName.Text = "Name";
            // 
            // labelNameExist
            // 
            this.labelNameExist.AutoSize = true;
            this.labelNameExist.Location = new System.Drawing.Point(194, 15);
            this.labelNameExist.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.labelNameExist.Name = "labelNameExist";
            this.labelNameExist.Size = new System.Drawing.Size(99, 13);
            this.labelNameExist.TabIndex = 109;
            this.labelNameExist.Text = "Name already exist!";
            // 
            // listBoxTimers
            // 
            this.listBoxTimers.FormattingEnabled = true;
            this.listBoxTimers.Location = new System.Drawing.Point(3, 12);
            this.listBoxTimers.Name = "listBoxTimers";
            this.listBoxTimers.Size = new System.Drawing.Size(156, 251);
            this.listBoxTimers.TabIndex = 118;
            this.listBoxTimers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxTimers_MouseClick);
            this.listBoxTimers.SelectedIndexChanged += new System.EventHandler(this.listBoxTimers_SelectedIndexChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.ctrlNPictureSave);
            this.flowLayoutPanel2.Controls.Add(this.ctrlNPictureCancel);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 301);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(492, 27);
            this.flowLayoutPanel2.TabIndex = 125;
            // 
            // ctrlNPictureSave
            // 
            this.ctrlNPictureSave.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureSave.HideText = false;
            this.ctrlNPictureSave.Location = new System.Drawing.Point(382, 3);
            this.ctrlNPictureSave.Name = "ctrlNPictureSave";
            this.ctrlNPictureSave.Size = new System.Drawing.Size(107, 22);
            this.ctrlNPictureSave.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureSave.TabIndex = 108;
            this.ctrlNPictureSave.Text = "Save";
            this.ctrlNPictureSave.ToolTipString = "";
            this.ctrlNPictureSave.Click += new System.EventHandler(this.ctrlNPictureSave_Click);
            // 
            // ctrlNPictureCancel
            // 
            this.ctrlNPictureCancel.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureCancel.HideText = false;
            this.ctrlNPictureCancel.Location = new System.Drawing.Point(268, 3);
            this.ctrlNPictureCancel.Name = "ctrlNPictureCancel";
            this.ctrlNPictureCancel.Size = new System.Drawing.Size(108, 22);
            this.ctrlNPictureCancel.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureCancel.TabIndex = 109;
            this.ctrlNPictureCancel.Text = "Cancel";
            this.ctrlNPictureCancel.ToolTipString = "";
            this.ctrlNPictureCancel.Click += new System.EventHandler(this.ctrlNPictureCancel_Click);
            // 
            // ctrlNPictureRemove
            // 
            this.ctrlNPictureRemove.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureRemove.HideText = false;
            this.ctrlNPictureRemove.Location = new System.Drawing.Point(86, 275);
            this.ctrlNPictureRemove.Name = "ctrlNPictureRemove";
            this.ctrlNPictureRemove.Size = new System.Drawing.Size(73, 22);
            this.ctrlNPictureRemove.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureRemove.TabIndex = 120;
            this.ctrlNPictureRemove.Text = "Remove";
            this.ctrlNPictureRemove.ToolTipString = "";
            this.ctrlNPictureRemove.Click += new System.EventHandler(this.ctrlNPictureRemove_Click);
            // 
            // ctrlNPictureAddTimer
            // 
            this.ctrlNPictureAddTimer.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureAddTimer.HideText = false;
            this.ctrlNPictureAddTimer.Location = new System.Drawing.Point(3, 275);
            this.ctrlNPictureAddTimer.Name = "ctrlNPictureAddTimer";
            this.ctrlNPictureAddTimer.Size = new System.Drawing.Size(78, 22);
            this.ctrlNPictureAddTimer.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureAddTimer.TabIndex = 119;
            this.ctrlNPictureAddTimer.Text = "Create new";
            this.ctrlNPictureAddTimer.ToolTipString = "";
            this.ctrlNPictureAddTimer.Click += new System.EventHandler(this.ctrlNPictureAddTimer_Click);
            // 
            // nGroupBox1
            // 
            this.nGroupBox1.Controls.Add(this.secsLabel);
            this.nGroupBox1.Controls.Add(this.minsLabel);
            this.nGroupBox1.Controls.Add(this.hoursLabel);
            this.nGroupBox1.Controls.Add(this.daysLabel);
            this.nGroupBox1.Controls.Add(this.numericUpDownDays);
            this.nGroupBox1.Controls.Add(this.numericUpDownHours);
            this.nGroupBox1.Controls.Add(this.numericUpDownMinutes);
            this.nGroupBox1.Controls.Add(this.numericUpDownSeconds);
            this.nGroupBox1.Controls.Add(this.radioButtonSelectedTime);
            this.nGroupBox1.Controls.Add(this.dateTimePicker1);
            this.nGroupBox1.Controls.Add(this.label1);
            this.nGroupBox1.Controls.Add(this.label2);
            this.nGroupBox1.Controls.Add(this.radioButtonOnce);
            this.nGroupBox1.ForeColor = System.Drawing.Color.Gainsboro;
            this.nGroupBox1.Location = new System.Drawing.Point(162, 50);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Size = new System.Drawing.Size(327, 247);
            this.nGroupBox1.TabIndex = 133;
            this.nGroupBox1.TabStop = false;
            this.nGroupBox1.Text = "Timer details";
            // 
            // secsLabel
            // 
            this.secsLabel.AutoSize = true;
            this.secsLabel.Location = new System.Drawing.Point(194, 172);
            this.secsLabel.Name = "secsLabel";
            this.secsLabel.Size = new System.Drawing.Size(47, 13);
            this.secsLabel.TabIndex = 144;
            this.secsLabel.Text = "seconds";
            // 
            // minsLabel
            // 
            this.minsLabel.AutoSize = true;
            this.minsLabel.Location = new System.Drawing.Point(150, 172);
            this.minsLabel.Name = "minsLabel";
            this.minsLabel.Size = new System.Drawing.Size(43, 13);
            this.minsLabel.TabIndex = 143;
            this.minsLabel.Text = "minutes";
            // 
            // hoursLabel
            // 
            this.hoursLabel.AutoSize = true;
            this.hoursLabel.Location = new System.Drawing.Point(106, 172);
            this.hoursLabel.Name = "hoursLabel";
            this.hoursLabel.Size = new System.Drawing.Size(33, 13);
            this.hoursLabel.TabIndex = 142;
            this.hoursLabel.Text = "hours";
            // 
            // daysLabel
            // 
            this.daysLabel.AutoSize = true;
            this.daysLabel.Location = new System.Drawing.Point(65, 172);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(29, 13);
            this.daysLabel.TabIndex = 141;
            this.daysLabel.Text = "days";
            // 
            // numericUpDownDays
            // 
            this.numericUpDownDays.Location = new System.Drawing.Point(59, 193);
            this.numericUpDownDays.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownDays.Name = "numericUpDownDays";
            this.numericUpDownDays.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownDays.TabIndex = 140;
            this.numericUpDownDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDays.ValueChanged += new System.EventHandler(this.numberUpDownChanged);
            // 
            // numericUpDownHours
            // 
            this.numericUpDownHours.Location = new System.Drawing.Point(109, 193);
            this.numericUpDownHours.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownHours.Name = "numericUpDownHours";
            this.numericUpDownHours.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownHours.TabIndex = 139;
            this.numericUpDownHours.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHours.ValueChanged += new System.EventHandler(this.numberUpDownChanged);
            // 
            // numericUpDownMinutes
            // 
            this.numericUpDownMinutes.Location = new System.Drawing.Point(153, 193);
            this.numericUpDownMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownMinutes.Name = "numericUpDownMinutes";
            this.numericUpDownMinutes.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownMinutes.TabIndex = 138;
            this.numericUpDownMinutes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMinutes.ValueChanged += new System.EventHandler(this.numberUpDownChanged);
            // 
            // numericUpDownSeconds
            // 
            this.numericUpDownSeconds.Location = new System.Drawing.Point(197, 193);
            this.numericUpDownSeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownSeconds.Name = "numericUpDownSeconds";
            this.numericUpDownSeconds.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownSeconds.TabIndex = 137;
            this.numericUpDownSeconds.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownSeconds.ValueChanged += new System.EventHandler(this.numberUpDownChanged);
            // 
            // radioButtonSelectedTime
            // 
            this.radioButtonSelectedTime.AutoSize = true;
            this.radioButtonSelectedTime.Location = new System.Drawing.Point(16, 145);
            this.radioButtonSelectedTime.Name = "radioButtonSelectedTime";
            this.radioButtonSelectedTime.Size = new System.Drawing.Size(159, 17);
            this.radioButtonSelectedTime.TabIndex = 135;
            this.radioButtonSelectedTime.Text = "Every period defined by user";
            this.radioButtonSelectedTime.UseVisualStyleBackColor = true;
            this.radioButtonSelectedTime.CheckedChanged += new System.EventHandler(this.radioButtonSelectedTime_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MM yyyy HH:mm:ss tt ";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(16, 51);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(277, 20);
            this.dateTimePicker1.TabIndex = 134;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gainsboro;
            this.label1.Location = new System.Drawing.Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 126;
            this.label1.Text = "First time start";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 127;
            this.label2.Text = "Select period";
            // 
            // radioButtonOnce
            // 
            this.radioButtonOnce.AutoSize = true;
            this.radioButtonOnce.Location = new System.Drawing.Point(16, 115);
            this.radioButtonOnce.Name = "radioButtonOnce";
            this.radioButtonOnce.Size = new System.Drawing.Size(71, 17);
            this.radioButtonOnce.TabIndex = 128;
            this.radioButtonOnce.Text = "Just once";
            this.radioButtonOnce.UseVisualStyleBackColor = true;
            this.radioButtonOnce.CheckedChanged += new System.EventHandler(this.radioButtonOnce_CheckedChanged);
            // 
            // TimerEditor
            // 
            this.ClientSize = new System.Drawing.Size(492, 328);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.ctrlNPictureRemove);
            this.Controls.Add(this.ctrlNPictureAddTimer);
            this.Controls.Add(this.listBoxTimers);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.nGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TimerEditor";
            this.Text = "TimerEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimerEditor_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.nGroupBox1.ResumeLayout(false);
            this.nGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TextBox textBoxTimerName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelNameExist;
        private CtrlNPicture ctrlNPictureRemove;
        private CtrlNPicture ctrlNPictureAddTimer;
        private System.Windows.Forms.ListBox listBoxTimers;
        private CtrlNPicture ctrlNPictureSave;
        private CtrlNPicture ctrlNPictureCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonOnce;
        private NGroupBox nGroupBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.NumericUpDown numericUpDownDays;
        private System.Windows.Forms.NumericUpDown numericUpDownHours;
        private System.Windows.Forms.NumericUpDown numericUpDownMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownSeconds;
        private System.Windows.Forms.RadioButton radioButtonSelectedTime;
        private System.Windows.Forms.Label secsLabel;
        private System.Windows.Forms.Label minsLabel;
        private System.Windows.Forms.Label hoursLabel;
        private System.Windows.Forms.Label daysLabel;
    }
}
