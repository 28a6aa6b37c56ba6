namespace Quasaren.Config.Config_GUI.Controls
{
    partial class RecordingConfigure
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_recordingMode = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.label_recordingMode = new System.Windows.Forms.Label();
            this.ctrlNPicture_copy2all = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.scheduleConfiguration1 = new ScheduleConfiguration();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_copy2all);
            this.panel1.Controls.Add(this.comboBox_recordingMode);
            this.panel1.Controls.Add(this.label_recordingMode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1042, 33);
            this.panel1.TabIndex = 5;
            // 
            // comboBox_recordingMode
            // 
            this.comboBox_recordingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_recordingMode.FormattingEnabled = true;
            this.comboBox_recordingMode.Location = new System.Drawing.Point(119, 7);
            this.comboBox_recordingMode.Name = "comboBox_recordingMode";
            this.comboBox_recordingMode.Size = new System.Drawing.Size(182, 21);
            this.comboBox_recordingMode.TabIndex = 100001;
            this.comboBox_recordingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_recordingMode_SelectedIndexChanged);
            // 
            // label_recordingMode
            // 
            this.label_recordingMode.AutoSize = true;
            this.label_recordingMode.Location = new System.Drawing.Point(12, 10);
            this.label_recordingMode.Name = "label_recordingMode";
            this.label_recordingMode.Size = new System.Drawing.Size(85, 13);
            this.label_recordingMode.TabIndex = 100002;
            this.label_recordingMode.Text = "Recording mode";
            // 
            // ctrlNPicture_copy2all
            // 
            this.ctrlNPicture_copy2all.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_copy2all.HideText = false;
            this.ctrlNPicture_copy2all.Location = new System.Drawing.Point(362, 6);
            this.ctrlNPicture_copy2all.Name = "ctrlNPicture_copy2all";
            this.ctrlNPicture_copy2all.Size = new System.Drawing.Size(137, 22);
            this.ctrlNPicture_copy2all.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_copy2all.TabIndex = 500022;
            this.ctrlNPicture_copy2all.Text = "Copy to all";
            this.ctrlNPicture_copy2all.ToolTipString = "";
            this.ctrlNPicture_copy2all.Click += new System.EventHandler(this.ctrlNPicture_copy2all_Click);
            // 
            // scheduleConfiguration1
            // 
            this.scheduleConfiguration1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleConfiguration1.EditMode = false;
            this.scheduleConfiguration1.Location = new System.Drawing.Point(0, 33);
            this.scheduleConfiguration1.ModeReadonly = false;
            this.scheduleConfiguration1.Name = "scheduleConfiguration1";
            this.scheduleConfiguration1.Node = null;
            this.scheduleConfiguration1.Size = new System.Drawing.Size(1042, 489);
            this.scheduleConfiguration1.TabIndex = 4;
            // 
            // RecordingConfigure
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.Controls.Add(this.scheduleConfiguration1);
            this.Controls.Add(this.panel1);
            this.Name = "RecordingConfigure";
            this.Size = new System.Drawing.Size(1042, 522);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox comboBox_recordingMode;
        private System.Windows.Forms.Label label_recordingMode;
        private ScheduleConfiguration scheduleConfiguration1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_copy2all;
    }
}
