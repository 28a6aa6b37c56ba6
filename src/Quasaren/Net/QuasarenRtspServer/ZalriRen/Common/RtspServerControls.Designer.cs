namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Common
{
    partial class RtspServerControls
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new System.Windows.Forms.Panel();
            label_Port = new System.Windows.Forms.Label();
            ctrlNPicture_diagnostic = new Forms.NBase_GUI.Controls.CtrlNPicture();
            numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            checkBox_autorun = new System.Windows.Forms.CheckBox();
            label_Configuration = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            label_serverIs_ = new System.Windows.Forms.Label();
            ctrlNPicture_reset = new Forms.NBase_GUI.Controls.CtrlNPicture();
            ctrlNPicture_close = new Forms.NBase_GUI.Controls.CtrlNPicture();
            ctrlNPicture_Open = new Forms.NBase_GUI.Controls.CtrlNPicture();
            label_stat = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            timer1 = new System.Windows.Forms.Timer(components);
            panel4 = new System.Windows.Forms.Panel();
            treeRtspServerDevices1 = new TreeRtspServerDevices();
            panel5 = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Port).BeginInit();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(label_Port);
            panel2.Controls.Add(ctrlNPicture_diagnostic);
            panel2.Controls.Add(numericUpDown_Port);
            panel2.Controls.Add(checkBox_autorun);
            panel2.Controls.Add(label_Configuration);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(label_serverIs_);
            panel2.Controls.Add(ctrlNPicture_reset);
            panel2.Controls.Add(ctrlNPicture_close);
            panel2.Controls.Add(ctrlNPicture_Open);
            panel2.Controls.Add(label_stat);
            panel2.Controls.Add(panel1);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(212, 488);
            panel2.TabIndex = 79;
            // 
            // label_Port
            // 
            label_Port.AutoSize = true;
            label_Port.Location = new System.Drawing.Point(3, 187);
            label_Port.Name = "label_Port";
            label_Port.Size = new System.Drawing.Size(31, 13);
            label_Port.TabIndex = 91;
            label_Port.Text = "Port:";
            // 
            // ctrlNPicture_diagnostic
            // 
            ctrlNPicture_diagnostic.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_diagnostic.Location = new System.Drawing.Point(6, 216);
            ctrlNPicture_diagnostic.Name = "ctrlNPicture_diagnostic";
            ctrlNPicture_diagnostic.Size = new System.Drawing.Size(65, 22);
            ctrlNPicture_diagnostic.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.NORM;
            ctrlNPicture_diagnostic.TabIndex = 90;
            ctrlNPicture_diagnostic.Text = "Diagnostic";
            ctrlNPicture_diagnostic.ToolTipString = "";
            ctrlNPicture_diagnostic.Click += ctrlNPicture_diagnostic_Click;
            // 
            // numericUpDown_Port
            // 
            numericUpDown_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            numericUpDown_Port.Location = new System.Drawing.Point(40, 188);
            numericUpDown_Port.Maximum = new decimal(new int[] { 64000, 0, 0, 0 });
            numericUpDown_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_Port.Name = "numericUpDown_Port";
            numericUpDown_Port.Size = new System.Drawing.Size(67, 17);
            numericUpDown_Port.TabIndex = 89;
            numericUpDown_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown_Port.Value = new decimal(new int[] { 554, 0, 0, 0 });
            // 
            // checkBox_autorun
            // 
            checkBox_autorun.AutoSize = true;
            checkBox_autorun.Location = new System.Drawing.Point(6, 26);
            checkBox_autorun.Name = "checkBox_autorun";
            checkBox_autorun.Size = new System.Drawing.Size(68, 17);
            checkBox_autorun.TabIndex = 88;
            checkBox_autorun.Text = "Auto run";
            toolTip1.SetToolTip(checkBox_autorun, "If this value is set, RTSP server will be run at the same time when Quasaren process was running.");
            checkBox_autorun.UseVisualStyleBackColor = true;
            // 
            // label_Configuration
            // 
            label_Configuration.AutoSize = true;
            label_Configuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            label_Configuration.Location = new System.Drawing.Point(3, 161);
            label_Configuration.Name = "label_Configuration";
            label_Configuration.Size = new System.Drawing.Size(83, 13);
            label_Configuration.TabIndex = 86;
            label_Configuration.Text = "Configuration";
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(184, 184, 184);
            panel3.Location = new System.Drawing.Point(6, 179);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(200, 1);
            panel3.TabIndex = 85;
            // 
            // label_serverIs_
            // 
            label_serverIs_.AutoSize = true;
            label_serverIs_.Location = new System.Drawing.Point(3, 140);
            label_serverIs_.Name = "label_serverIs_";
            label_serverIs_.Size = new System.Drawing.Size(92, 13);
            label_serverIs_.TabIndex = 84;
            label_serverIs_.Text = "Server is running.";
            // 
            // ctrlNPicture_reset
            // 
            ctrlNPicture_reset.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_reset.Location = new System.Drawing.Point(6, 106);
            ctrlNPicture_reset.Name = "ctrlNPicture_reset";
            ctrlNPicture_reset.Size = new System.Drawing.Size(65, 22);
            ctrlNPicture_reset.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.NORM;
            ctrlNPicture_reset.TabIndex = 83;
            ctrlNPicture_reset.Text = "Restart";
            ctrlNPicture_reset.ToolTipString = "";
            ctrlNPicture_reset.Click += ctrlNPicture_reset_Click;
            // 
            // ctrlNPicture_close
            // 
            ctrlNPicture_close.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_close.Location = new System.Drawing.Point(6, 78);
            ctrlNPicture_close.Name = "ctrlNPicture_close";
            ctrlNPicture_close.Size = new System.Drawing.Size(65, 22);
            ctrlNPicture_close.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.NORM;
            ctrlNPicture_close.TabIndex = 82;
            ctrlNPicture_close.Text = "Stop";
            ctrlNPicture_close.ToolTipString = "";
            ctrlNPicture_close.Click += ctrlNPicture_close_Click;
            // 
            // ctrlNPicture_Open
            // 
            ctrlNPicture_Open.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_Open.Location = new System.Drawing.Point(6, 50);
            ctrlNPicture_Open.Name = "ctrlNPicture_Open";
            ctrlNPicture_Open.Size = new System.Drawing.Size(65, 22);
            ctrlNPicture_Open.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.NORM;
            ctrlNPicture_Open.TabIndex = 81;
            ctrlNPicture_Open.Text = "Start";
            ctrlNPicture_Open.ToolTipString = "";
            ctrlNPicture_Open.Click += ctrlNPicture_Open_Click;
            // 
            // label_stat
            // 
            label_stat.AutoSize = true;
            label_stat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            label_stat.Location = new System.Drawing.Point(3, 0);
            label_stat.Name = "label_stat";
            label_stat.Size = new System.Drawing.Size(44, 13);
            label_stat.TabIndex = 80;
            label_stat.Text = "Status";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(184, 184, 184);
            panel1.Location = new System.Drawing.Point(6, 18);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(200, 1);
            panel1.TabIndex = 79;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // panel4
            // 
            panel4.Controls.Add(treeRtspServerDevices1);
            panel4.Controls.Add(panel5);
            panel4.Controls.Add(panel6);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(212, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(562, 488);
            panel4.TabIndex = 81;
            // 
            // treeRtspServerDevices1
            // 
            treeRtspServerDevices1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeRtspServerDevices1.Location = new System.Drawing.Point(0, 0);
            treeRtspServerDevices1.Name = "treeRtspServerDevices1";
            treeRtspServerDevices1.Size = new System.Drawing.Size(548, 472);
            treeRtspServerDevices1.TabIndex = 80;
            treeRtspServerDevices1.Load += treeRtspServerDevices1_Load;
            treeRtspServerDevices1.MouseDown += treeRtspServerDevices1_MouseDown;
            // 
            // panel5
            // 
            panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel5.Location = new System.Drawing.Point(0, 472);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(548, 16);
            panel5.TabIndex = 81;
            // 
            // panel6
            // 
            panel6.Dock = System.Windows.Forms.DockStyle.Right;
            panel6.Location = new System.Drawing.Point(548, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(14, 488);
            panel6.TabIndex = 82;
            // 
            // RtspServerControls
            // 
            BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            Controls.Add(panel4);
            Controls.Add(panel2);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            Name = "RtspServerControls";
            Size = new System.Drawing.Size(774, 488);
            Load += RtspServerControls_Load;
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Port).EndInit();
            panel4.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBox_autorun;
        private System.Windows.Forms.Label label_Configuration;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_serverIs_;
        private Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_reset;
        private Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_close;
        private Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Open;
        private System.Windows.Forms.Label label_stat;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private Quasaren.Net.QuasarenRtspServer.ZalriRen.Common.TreeRtspServerDevices treeRtspServerDevices1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_diagnostic;
    }
}
