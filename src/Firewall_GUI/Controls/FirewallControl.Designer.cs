using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Windows.Forms;

namespace Firewall_GUI.Controls
{
    partial class FirewallControl
    {
        private CtrlNPicture ctrlNPicture_denyList;
        private CtrlNPicture ctrlNPicture_AllowList;
        private Label label_IpFiltringMode;
        private ComboBox comboBox_IpFiltringMode;
        private NumericUpDown numericUpDown_maxConnection;
        private Label label_MaxConnection;
        private Label label1;
        private NumericUpDown numericUpDown_breakConnectionAfter;
        private Label label2;
        private Label label_second_symbol;
        private NumericUpDown numericUpDown_KeepAliveConnection;
        private Label label_KeepAliveConnection;
        private Label labelMaxPlaybackConnections;
        private NumericUpDown numericUpDownPlaybackConnetions;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label_IpFiltringMode = new System.Windows.Forms.Label();
            this.comboBox_IpFiltringMode = new System.Windows.Forms.ComboBox();
            this.numericUpDown_maxConnection = new System.Windows.Forms.NumericUpDown();
            this.label_MaxConnection = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_breakConnectionAfter = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label_second_symbol = new System.Windows.Forms.Label();
            this.numericUpDown_KeepAliveConnection = new System.Windows.Forms.NumericUpDown();
            this.label_KeepAliveConnection = new System.Windows.Forms.Label();
            this.labelMaxPlaybackConnections = new System.Windows.Forms.Label();
            this.numericUpDownPlaybackConnetions = new System.Windows.Forms.NumericUpDown();
            this.ctrlNPicture_denyList = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_AllowList = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_breakConnectionAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KeepAliveConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlaybackConnetions)).BeginInit();
            this.SuspendLayout();
            // 
            // label_IpFiltringMode
            // 
            this.label_IpFiltringMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_IpFiltringMode.Location = new System.Drawing.Point(0, 111);
            this.label_IpFiltringMode.Name = "label_IpFiltringMode";
            this.label_IpFiltringMode.Size = new System.Drawing.Size(231, 13);
            this.label_IpFiltringMode.TabIndex = 116;
            this.label_IpFiltringMode.Text = "Ip filtring mode:";
            this.label_IpFiltringMode.ForeColor = BasePalette.Gainsboro;
            this.label_IpFiltringMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_IpFiltringMode
            // 
            this.comboBox_IpFiltringMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_IpFiltringMode.FormattingEnabled = true;
            this.comboBox_IpFiltringMode.Location = new System.Drawing.Point(234, 111);
            this.comboBox_IpFiltringMode.Name = "comboBox_IpFiltringMode";
            this.comboBox_IpFiltringMode.Size = new System.Drawing.Size(160, 21);
            this.comboBox_IpFiltringMode.TabIndex = 115;
            // 
            // numericUpDown_maxConnection
            // 
            this.numericUpDown_maxConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_maxConnection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_maxConnection.Location = new System.Drawing.Point(234, 66);
            this.numericUpDown_maxConnection.Maximum = new decimal(new int[] {
            64000,
            0,
            0,
            0});
            this.numericUpDown_maxConnection.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_maxConnection.Name = "numericUpDown_maxConnection";
            this.numericUpDown_maxConnection.Size = new System.Drawing.Size(67, 16);
            this.numericUpDown_maxConnection.TabIndex = 113;
            this.numericUpDown_maxConnection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_maxConnection.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_MaxConnection
            // 
            this.label_MaxConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_MaxConnection.Location = new System.Drawing.Point(3, 65);
            this.label_MaxConnection.Name = "label_MaxConnection";
            this.label_MaxConnection.Size = new System.Drawing.Size(228, 13);
            this.label_MaxConnection.TabIndex = 112;
            this.label_MaxConnection.Text = "Max connection:";
            this.label_MaxConnection.ForeColor = BasePalette.Gainsboro;
            this.label_MaxConnection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(304, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 111;
            this.label1.Text = "[ s ]";
            this.label1.ForeColor = BasePalette.Gainsboro;
            // 
            // numericUpDown_breakConnectionAfter
            // 
            this.numericUpDown_breakConnectionAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_breakConnectionAfter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_breakConnectionAfter.Location = new System.Drawing.Point(234, 42);
            this.numericUpDown_breakConnectionAfter.Maximum = new decimal(new int[] {
            64000,
            0,
            0,
            0});
            this.numericUpDown_breakConnectionAfter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_breakConnectionAfter.Name = "numericUpDown_breakConnectionAfter";
            this.numericUpDown_breakConnectionAfter.Size = new System.Drawing.Size(67, 16);
            this.numericUpDown_breakConnectionAfter.TabIndex = 110;
            this.numericUpDown_breakConnectionAfter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_breakConnectionAfter.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(0, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 13);
            this.label2.TabIndex = 109;
            this.label2.Text = "Break connection after:";
            this.label2.ForeColor = BasePalette.Gainsboro;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_second_symbol
            // 
            this.label_second_symbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_second_symbol.AutoSize = true;
            this.label_second_symbol.Location = new System.Drawing.Point(304, 21);
            this.label_second_symbol.Name = "label_second_symbol";
            this.label_second_symbol.Size = new System.Drawing.Size(24, 13);
            this.label_second_symbol.TabIndex = 108;
            this.label_second_symbol.Text = "[ s ]";
            this.label_second_symbol.ForeColor = BasePalette.Gainsboro;
            // 
            // numericUpDown_KeepAliveConnection
            // 
            this.numericUpDown_KeepAliveConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_KeepAliveConnection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_KeepAliveConnection.Location = new System.Drawing.Point(234, 19);
            this.numericUpDown_KeepAliveConnection.Maximum = new decimal(new int[] {
            64000,
            0,
            0,
            0});
            this.numericUpDown_KeepAliveConnection.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_KeepAliveConnection.Name = "numericUpDown_KeepAliveConnection";
            this.numericUpDown_KeepAliveConnection.Size = new System.Drawing.Size(67, 16);
            this.numericUpDown_KeepAliveConnection.TabIndex = 107;
            this.numericUpDown_KeepAliveConnection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_KeepAliveConnection.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label_KeepAliveConnection
            // 
            this.label_KeepAliveConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_KeepAliveConnection.Location = new System.Drawing.Point(3, 22);
            this.label_KeepAliveConnection.Name = "label_KeepAliveConnection";
            this.label_KeepAliveConnection.Size = new System.Drawing.Size(228, 13);
            this.label_KeepAliveConnection.TabIndex = 106;
            this.label_KeepAliveConnection.Text = "Keep alive connection:";
            this.label_KeepAliveConnection.ForeColor = BasePalette.Gainsboro;
            this.label_KeepAliveConnection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMaxPlaybackConnections
            // 
            this.labelMaxPlaybackConnections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMaxPlaybackConnections.Location = new System.Drawing.Point(3, 89);
            this.labelMaxPlaybackConnections.Name = "labelMaxPlaybackConnections";
            this.labelMaxPlaybackConnections.Size = new System.Drawing.Size(228, 13);
            this.labelMaxPlaybackConnections.TabIndex = 112;
            this.labelMaxPlaybackConnections.Text = "Max playback streams";
            this.labelMaxPlaybackConnections.ForeColor = BasePalette.Gainsboro;
            this.labelMaxPlaybackConnections.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownPlaybackConnetions
            // 
            this.numericUpDownPlaybackConnetions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownPlaybackConnetions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownPlaybackConnetions.Location = new System.Drawing.Point(234, 89);
            this.numericUpDownPlaybackConnetions.Maximum = new decimal(new int[] {
            64000,
            0,
            0,
            0});
            this.numericUpDownPlaybackConnetions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPlaybackConnetions.Name = "numericUpDownPlaybackConnetions";
            this.numericUpDownPlaybackConnetions.Size = new System.Drawing.Size(67, 16);
            this.numericUpDownPlaybackConnetions.TabIndex = 113;
            this.numericUpDownPlaybackConnetions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPlaybackConnetions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlNPicture_denyList
            // 
            this.ctrlNPicture_denyList.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_denyList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPicture_denyList.BackColor = System.Drawing.Color.DimGray;
            this.ctrlNPicture_denyList.Location = new System.Drawing.Point(234, 166);
            this.ctrlNPicture_denyList.Name = "ctrlNPicture_denyList";
            this.ctrlNPicture_denyList.Size = new System.Drawing.Size(160, 22);
            this.ctrlNPicture_denyList.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_denyList.TabIndex = 118;
            this.ctrlNPicture_denyList.Text = "Deny list";
            this.ctrlNPicture_denyList.ToolTipString = "";
            this.ctrlNPicture_denyList.Click += new System.EventHandler(this.ctrlNPicture_denyList_Click);
            // 
            // ctrlNPicture_AllowList
            // 
            this.ctrlNPicture_AllowList.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_AllowList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPicture_AllowList.BackColor = System.Drawing.Color.DimGray;
            this.ctrlNPicture_AllowList.Location = new System.Drawing.Point(234, 138);
            this.ctrlNPicture_AllowList.Name = "ctrlNPicture_AllowList";
            this.ctrlNPicture_AllowList.Size = new System.Drawing.Size(160, 22);
            this.ctrlNPicture_AllowList.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_AllowList.TabIndex = 117;
            this.ctrlNPicture_AllowList.Text = "Allow list";
            this.ctrlNPicture_AllowList.ToolTipString = "";
            this.ctrlNPicture_AllowList.Click += new System.EventHandler(this.ctrlNPicture_AllowList_Click);
            // 
            // FirewallControl
            // 
            this.BackColor = BasePalette.Graphite;
            this.Controls.Add(this.ctrlNPicture_denyList);
            this.Controls.Add(this.ctrlNPicture_AllowList);
            this.Controls.Add(this.label_IpFiltringMode);
            this.Controls.Add(this.comboBox_IpFiltringMode);
            this.Controls.Add(this.numericUpDownPlaybackConnetions);
            this.Controls.Add(this.numericUpDown_maxConnection);
            this.Controls.Add(this.labelMaxPlaybackConnections);
            this.Controls.Add(this.label_MaxConnection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown_breakConnectionAfter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_second_symbol);
            this.Controls.Add(this.numericUpDown_KeepAliveConnection);
            this.Controls.Add(this.label_KeepAliveConnection);
            this.ForeColor = BasePalette.GraySelect;
            this.Name = "FirewallControl";
            this.Size = new System.Drawing.Size(411, 201);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_breakConnectionAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KeepAliveConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlaybackConnetions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
