using System;

namespace Quasaren.Config.Config_GUI.Controls
{
    partial class DevConfigControl
    {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("");
            this.tabControl_devConfig = new Quasaren.Forms.NBase_GUI.Controls.NTabControl();
            this.tabPage_general = new System.Windows.Forms.TabPage();
            this.ctrlGeneralConfig1 = new Quasaren.Config.Config_GUI.Controls.CtrlGeneralConfig();
            this.tabPage_RecordingMode = new System.Windows.Forms.TabPage();
            this.recordingConfiguration1 = new RecordingConfigure();
            this.tabPage_Analytics = new System.Windows.Forms.TabPage();
            this.ctrlAnalytic1 = new Quasaren.Config.Config_GUI.Controls.CtrlAnalyticsRecorder();
            this.tabPage_advanced = new System.Windows.Forms.TabPage();
            this.ctrlAdvancedConfig1 = new Quasaren.Config.Config_GUI.Controls.CtrlAdvancedConfig();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl_devConfig.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            this.tabPage_RecordingMode.SuspendLayout();
            this.tabPage_Analytics.SuspendLayout();
            this.tabPage_advanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_devConfig
            // 
            this.tabControl_devConfig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabControl_devConfig.Controls.Add(this.tabPage_general);
            this.tabControl_devConfig.Controls.Add(this.tabPage_RecordingMode);
            this.tabControl_devConfig.Controls.Add(this.tabPage_Analytics);
            this.tabControl_devConfig.Controls.Add(this.tabPage_advanced);
            this.tabControl_devConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_devConfig.Location = new System.Drawing.Point(0, 0);
            this.tabControl_devConfig.Name = "tabControl_devConfig";
            this.tabControl_devConfig.SelectedIndex = 0;
            this.tabControl_devConfig.Size = new System.Drawing.Size(1020, 555);
            this.tabControl_devConfig.TabIndex = 0;
            this.tabControl_devConfig.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_devConfig_Selecting);
            // 
            // tabPage_general
            // 
            this.tabPage_general.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.tabPage_general.Controls.Add(this.ctrlGeneralConfig1);
            this.tabPage_general.Location = new System.Drawing.Point(4, 25);
            this.tabPage_general.Name = "tabPage_general";
            this.tabPage_general.Size = new System.Drawing.Size(1012, 526);
            this.tabPage_general.TabIndex = 2;
            this.tabPage_general.Text = "General";
            this.tabPage_general.Resize += new System.EventHandler(this.tabPage_general_Resize);
            // 
            // ctrlGeneralConfig1
            // 
            this.ctrlGeneralConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlGeneralConfig1.Location = new System.Drawing.Point(0, 0);
            this.ctrlGeneralConfig1.Name = "ctrlGeneralConfig1";
            treeNode1.Name = "";
            treeNode1.Text = "";
            this.ctrlGeneralConfig1.Node = treeNode1;
            this.ctrlGeneralConfig1.Size = new System.Drawing.Size(1012, 526);
            this.ctrlGeneralConfig1.TabIndex = 0;
            // 
            // tabPage_RecordingMode
            // 
            this.tabPage_RecordingMode.AutoScroll = true;
            this.tabPage_RecordingMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.tabPage_RecordingMode.Controls.Add(this.recordingConfiguration1);
            this.tabPage_RecordingMode.Location = new System.Drawing.Point(4, 25);
            this.tabPage_RecordingMode.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_RecordingMode.Name = "tabPage_RecordingMode";
            this.tabPage_RecordingMode.Size = new System.Drawing.Size(1012, 526);
            this.tabPage_RecordingMode.TabIndex = 1;
            this.tabPage_RecordingMode.Text = "RecordingMode";
            // 
            // recordingConfiguration1
            // 
            this.recordingConfiguration1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.recordingConfiguration1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordingConfiguration1.Location = new System.Drawing.Point(0, 0);
            this.recordingConfiguration1.Name = "recordingConfiguration1";
            this.recordingConfiguration1.Node = null;
            this.recordingConfiguration1.Size = new System.Drawing.Size(1012, 526);
            this.recordingConfiguration1.TabIndex = 0;
            // 
            // tabPage_Analytics
            // 
            this.tabPage_Analytics.Controls.Add(this.ctrlAnalytic1);
            this.tabPage_Analytics.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Analytics.Name = "tabPage_Analytics";
            this.tabPage_Analytics.Size = new System.Drawing.Size(1012, 526);
            this.tabPage_Analytics.TabIndex = 3;
            this.tabPage_Analytics.Text = "Recording Analytics";
            this.tabPage_Analytics.UseVisualStyleBackColor = true;
            // 
            // ctrlAnalytic1
            // 
            this.ctrlAnalytic1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlAnalytic1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlAnalytic1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlAnalytic1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ctrlAnalytic1.Location = new System.Drawing.Point(0, 0);
            this.ctrlAnalytic1.Name = "ctrlAnalytic1";
            treeNode2.Name = "";
            treeNode2.Text = "";
            this.ctrlAnalytic1.Node = treeNode2;
            this.ctrlAnalytic1.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark;
            this.ctrlAnalytic1.Size = new System.Drawing.Size(1012, 526);
            this.ctrlAnalytic1.TabIndex = 0;
            // 
            // tabPage_advanced
            // 
            this.tabPage_advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.tabPage_advanced.Controls.Add(this.ctrlAdvancedConfig1);
            this.tabPage_advanced.Location = new System.Drawing.Point(4, 25);
            this.tabPage_advanced.Name = "tabPage_advanced";
            this.tabPage_advanced.Size = new System.Drawing.Size(1012, 526);
            this.tabPage_advanced.TabIndex = 0;
            this.tabPage_advanced.Text = "Advanced";
            // 
            // ctrlAdvancedConfig1
            // 
            this.ctrlAdvancedConfig1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlAdvancedConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlAdvancedConfig1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ctrlAdvancedConfig1.Location = new System.Drawing.Point(0, 0);
            this.ctrlAdvancedConfig1.Name = "ctrlAdvancedConfig1";
            treeNode3.Name = "";
            treeNode3.Text = "";
            this.ctrlAdvancedConfig1.Node = treeNode3;
            this.ctrlAdvancedConfig1.Size = new System.Drawing.Size(1012, 526);
            this.ctrlAdvancedConfig1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DevConfigControl
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.tabControl_devConfig);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "DevConfigControl";
            this.Size = new System.Drawing.Size(1020, 555);
            this.tabControl_devConfig.ResumeLayout(false);
            this.tabPage_general.ResumeLayout(false);
            this.tabPage_RecordingMode.ResumeLayout(false);
            this.tabPage_Analytics.ResumeLayout(false);
            this.tabPage_advanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
