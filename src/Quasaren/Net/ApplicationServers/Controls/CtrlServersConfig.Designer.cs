namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class CtrlServersConfig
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
            this.panel_servers = new System.Windows.Forms.Panel();
            this.webAppServer1 = new WebAppServer();
            this.ctrlPlaybackServer1 = new CtrlPlaybackServer();
            this.ctrlRtspServer1 = new CtrlRtspServer();
            this.ctrlQuasarenServer1 = new CtrlQuasarenServer();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
            this.nTabControl = new Quasaren.Forms.NBase_GUI.Controls.NTabControl();
            this.tabPageStreams = new System.Windows.Forms.TabPage();
            this.ctrlTreeServerDevices1 = new CtrlTreeServerDevices();
            this.tabPageInputOutput = new System.Windows.Forms.TabPage();
            this.ctrlTreeServerIO = new CtrlTreeServerIO();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.ctrlServerSettings3 = new CtrlServerSettings();
            this.Column_Camera = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.Column_On = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAuthorizationReq = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_servers.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.nTabControl.SuspendLayout();
            this.tabPageStreams.SuspendLayout();
            this.tabPageInputOutput.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_servers
            // 
            this.panel_servers.Controls.Add(this.webAppServer1);
            this.panel_servers.Controls.Add(this.ctrlPlaybackServer1);
            this.panel_servers.Controls.Add(this.ctrlRtspServer1);
            this.panel_servers.Controls.Add(this.ctrlQuasarenServer1);
            this.panel_servers.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_servers.Location = new System.Drawing.Point(0, 0);
            this.panel_servers.Name = "panel_servers";
            this.panel_servers.Size = new System.Drawing.Size(226, 747);
            this.panel_servers.TabIndex = 4;
            // 
            // webAppServer1
            // 
            this.webAppServer1.Location = new System.Drawing.Point(0, 355);
            this.webAppServer1.Name = "webAppServer1";
            this.webAppServer1.Size = new System.Drawing.Size(226, 199);
            this.webAppServer1.TabIndex = 3;
            // 
            // ctrlPlaybackServer1
            // 
            this.ctrlPlaybackServer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlPlaybackServer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlPlaybackServer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ctrlPlaybackServer1.Location = new System.Drawing.Point(0, 250);
            this.ctrlPlaybackServer1.Name = "ctrlPlaybackServer1";
            this.ctrlPlaybackServer1.Node = new System.Windows.Forms.TreeNode("", new System.Windows.Forms.TreeNode[0]);
            this.ctrlPlaybackServer1.Size = new System.Drawing.Size(226, 99);
            this.ctrlPlaybackServer1.TabIndex = 2;
            // 
            // ctrlRtspServer1
            // 
            this.ctrlRtspServer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlRtspServer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlRtspServer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ctrlRtspServer1.Location = new System.Drawing.Point(0, 150);
            this.ctrlRtspServer1.Name = "ctrlRtspServer1";
            this.ctrlRtspServer1.Node = new System.Windows.Forms.TreeNode("", new System.Windows.Forms.TreeNode[0]);
            this.ctrlRtspServer1.Size = new System.Drawing.Size(226, 100);
            this.ctrlRtspServer1.TabIndex = 1;
            // 
            // ctrlQuasarenServer1
            // 
            this.ctrlQuasarenServer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlQuasarenServer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlQuasarenServer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ctrlQuasarenServer1.Location = new System.Drawing.Point(0, 0);
            this.ctrlQuasarenServer1.Name = "ctrlQuasarenServer1";
            this.ctrlQuasarenServer1.Node = new System.Windows.Forms.TreeNode("", new System.Windows.Forms.TreeNode[0]);
            this.ctrlQuasarenServer1.Size = new System.Drawing.Size(226, 150);
            this.ctrlQuasarenServer1.TabIndex = 0;
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.okCanceSave1);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttons.Location = new System.Drawing.Point(226, 710);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Padding = new System.Windows.Forms.Padding(0, 5, 15, 5);
            this.panel_buttons.Size = new System.Drawing.Size(567, 37);
            this.panel_buttons.TabIndex = 7;
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.okCanceSave1.CancelVisable = true;
            this.okCanceSave1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okCanceSave1.Location = new System.Drawing.Point(0, 5);
            this.okCanceSave1.MinimumSize = new System.Drawing.Size(216, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.okCanceSave1.SaveVisable = true;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new System.Drawing.Size(552, 28);
            this.okCanceSave1.TabIndex = 6;
            // 
            // nTabControl
            // 
            this.nTabControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nTabControl.Controls.Add(this.tabPageStreams);
            this.nTabControl.Controls.Add(this.tabPageInputOutput);
            this.nTabControl.Controls.Add(this.tpSettings);
            this.nTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nTabControl.Location = new System.Drawing.Point(226, 0);
            this.nTabControl.Name = "nTabControl";
            this.nTabControl.SelectedIndex = 0;
            this.nTabControl.Size = new System.Drawing.Size(567, 710);
            this.nTabControl.TabIndex = 8;
            // 
            // tabPageStreams
            // 
            this.tabPageStreams.Controls.Add(this.ctrlTreeServerDevices1);
            this.tabPageStreams.Location = new System.Drawing.Point(4, 25);
            this.tabPageStreams.Name = "tabPageStreams";
            this.tabPageStreams.Size = new System.Drawing.Size(559, 681);
            this.tabPageStreams.TabIndex = 0;
            this.tabPageStreams.Text = "Streams";
            this.tabPageStreams.UseVisualStyleBackColor = true;
            // 
            // ctrlTreeServerDevices1
            // 
            this.ctrlTreeServerDevices1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTreeServerDevices1.Location = new System.Drawing.Point(0, 0);
            this.ctrlTreeServerDevices1.Name = "ctrlTreeServerDevices1";
            this.ctrlTreeServerDevices1.Node = new System.Windows.Forms.TreeNode("", new System.Windows.Forms.TreeNode[0]);
            this.ctrlTreeServerDevices1.Size = new System.Drawing.Size(559, 681);
            this.ctrlTreeServerDevices1.TabIndex = 6;
            // 
            // tabPageInputOutput
            // 
            this.tabPageInputOutput.Controls.Add(this.ctrlTreeServerIO);
            this.tabPageInputOutput.Location = new System.Drawing.Point(4, 25);
            this.tabPageInputOutput.Name = "tabPageInputOutput";
            this.tabPageInputOutput.Size = new System.Drawing.Size(559, 681);
            this.tabPageInputOutput.TabIndex = 1;
            this.tabPageInputOutput.Text = "Input/Output";
            this.tabPageInputOutput.UseVisualStyleBackColor = true;
            // 
            // ctrlTreeServerIO
            // 
            this.ctrlTreeServerIO.AllowDrop = true;
            this.ctrlTreeServerIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTreeServerIO.Location = new System.Drawing.Point(0, 0);
            this.ctrlTreeServerIO.Name = "ctrlTreeServerIO";
            this.ctrlTreeServerIO.Node = new System.Windows.Forms.TreeNode("", new System.Windows.Forms.TreeNode[0]);
            this.ctrlTreeServerIO.Size = new System.Drawing.Size(559, 681);
            this.ctrlTreeServerIO.TabIndex = 0;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.ctrlServerSettings3);
            this.tpSettings.Location = new System.Drawing.Point(4, 25);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettings.Size = new System.Drawing.Size(559, 681);
            this.tpSettings.TabIndex = 2;
            this.tpSettings.Text = "Settings";
            this.tpSettings.UseVisualStyleBackColor = true;
            // 
            // ctrlServerSettings3
            // 
            this.ctrlServerSettings3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlServerSettings3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctrlServerSettings3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ctrlServerSettings3.Location = new System.Drawing.Point(10, 10);
            this.ctrlServerSettings3.Name = "ctrlServerSettings3";
            this.ctrlServerSettings3.Node = null;
            this.ctrlServerSettings3.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.NormalColor;
            this.ctrlServerSettings3.Size = new System.Drawing.Size(332, 267);
            this.ctrlServerSettings3.TabIndex = 0;
            // 
            // Column_Camera
            // 
            this.Column_Camera.DefaultNodeImage = null;
            this.Column_Camera.HeaderText = "Camera";
            this.Column_Camera.Name = "Column_Camera";
            this.Column_Camera.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Camera.Width = 200;
            // 
            // Column_On
            // 
            this.Column_On.HeaderText = "On / Off";
            this.Column_On.Name = "Column_On";
            // 
            // colAuthorizationReq
            // 
            this.colAuthorizationReq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAuthorizationReq.HeaderText = "Authorization required";
            this.colAuthorizationReq.Name = "colAuthorizationReq";
            this.colAuthorizationReq.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_Path
            // 
            this.Column_Path.HeaderText = "Path";
            this.Column_Path.Name = "Column_Path";
            this.Column_Path.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Path.Width = 200;
            // 
            // Column_Description
            // 
            this.Column_Description.HeaderText = "Description";
            this.Column_Description.Name = "Column_Description";
            this.Column_Description.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlServersConfig
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.nTabControl);
            this.Controls.Add(this.panel_buttons);
            this.Controls.Add(this.panel_servers);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.MinimumSize = new System.Drawing.Size(793, 747);
            this.Name = "CtrlServersConfig";
            this.Size = new System.Drawing.Size(793, 747);
            this.panel_servers.ResumeLayout(false);
            this.panel_buttons.ResumeLayout(false);
            this.nTabControl.ResumeLayout(false);
            this.tabPageStreams.ResumeLayout(false);
            this.tabPageInputOutput.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panel_servers;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn Column_Camera;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Description;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_On;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAuthorizationReq;
        private CtrlQuasarenServer ctrlQuasarenServer1;
        private CtrlPlaybackServer ctrlPlaybackServer1;
        private CtrlRtspServer ctrlRtspServer1;
        private Quasaren.Forms.NBase_GUI.Controls.OKCanceSave okCanceSave1;
        private System.Windows.Forms.Panel panel_buttons;
        private Quasaren.Forms.NBase_GUI.Controls.NTabControl nTabControl;
        private System.Windows.Forms.TabPage tabPageStreams;
        private CtrlTreeServerDevices ctrlTreeServerDevices1;
        private System.Windows.Forms.TabPage tabPageInputOutput;
        private CtrlTreeServerIO ctrlTreeServerIO;
        private CtrlServerSettings ctrlServerSettings1;
        private System.Windows.Forms.TabPage tpSettings;
        private CtrlServerSettings ctrlServerSettings2;
        private CtrlServerSettings ctrlServerSettings3;
        private WebAppServer webAppServer1;
    }
}
