using System.Drawing;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_GUI.Controls
{
    partial class PlayBackServerCtrl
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.label_Port = new Label();
            this.ctrlNPicture_diagnostic = new CtrlNPicture();
            this.numericUpDown_Port = new NumericUpDown();
            this.checkBox_autorun = new CheckBox();
            this.label_Configuration = new Label();
            this.panel3 = new Panel();
            this.label_serverIs_ = new Label();
            this.ctrlNPicture_reset = new CtrlNPicture();
            this.ctrlNPicture_close = new CtrlNPicture();
            this.ctrlNPicture_Open = new CtrlNPicture();
            this.label_stat = new Label();
            this.panel2 = new Panel();
            this.timer1 = new Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_Port);
            this.panel1.Controls.Add(this.ctrlNPicture_diagnostic);
            this.panel1.Controls.Add(this.numericUpDown_Port);
            this.panel1.Controls.Add(this.checkBox_autorun);
            this.panel1.Controls.Add(this.label_Configuration);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label_serverIs_);
            this.panel1.Controls.Add(this.ctrlNPicture_reset);
            this.panel1.Controls.Add(this.ctrlNPicture_close);
            this.panel1.Controls.Add(this.ctrlNPicture_Open);
            this.panel1.Controls.Add(this.label_stat);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(214, 373);
            this.panel1.TabIndex = 0;
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new Point(5, 194);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new Size(29, 13);
            this.label_Port.TabIndex = 103;
            this.label_Port.Text = "Port:";
            // 
            // ctrlNPicture_diagnostic
            // 
            this.ctrlNPicture_diagnostic.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_diagnostic.Location = new Point(8, 223);
            this.ctrlNPicture_diagnostic.Name = "ctrlNPicture_diagnostic";
            this.ctrlNPicture_diagnostic.Size = new Size(65, 22);
            this.ctrlNPicture_diagnostic.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_diagnostic.TabIndex = 102;
            this.ctrlNPicture_diagnostic.Text = "Diagnostic";
            this.ctrlNPicture_diagnostic.ToolTipString = "";
            this.ctrlNPicture_diagnostic.Click += new System.EventHandler(this.ctrlNPicture_diagnostic_Click);
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.BorderStyle = BorderStyle.None;
            this.numericUpDown_Port.Location = new Point(42, 195);
            this.numericUpDown_Port.Maximum = new decimal(new int[] { 64000, 0, 0, 0 });
            this.numericUpDown_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new Size(67, 16);
            this.numericUpDown_Port.TabIndex = 101;
            this.numericUpDown_Port.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown_Port.Value = new decimal(new int[] { 554, 0, 0, 0 });
            // 
            // checkBox_autorun
            // 
            this.checkBox_autorun.AutoSize = true;
            this.checkBox_autorun.Location = new Point(8, 33);
            this.checkBox_autorun.Name = "checkBox_autorun";
            this.checkBox_autorun.Size = new Size(66, 17);
            this.checkBox_autorun.TabIndex = 100;
            this.checkBox_autorun.Text = "Auto run";
            this.checkBox_autorun.UseVisualStyleBackColor = true;
            // 
            // label_Configuration
            // 
            this.label_Configuration.AutoSize = true;
            this.label_Configuration.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_Configuration.Location = new Point(5, 168);
            this.label_Configuration.Name = "label_Configuration";
            this.label_Configuration.Size = new Size(83, 13);
            this.label_Configuration.TabIndex = 99;
            this.label_Configuration.Text = "Configuration";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(184, 184, 184);
            this.panel3.Location = new Point(8, 186);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(200, 1);
            this.panel3.TabIndex = 98;
            // 
            // label_serverIs_
            // 
            this.label_serverIs_.AutoSize = true;
            this.label_serverIs_.Location = new Point(5, 147);
            this.label_serverIs_.Name = "label_serverIs_";
            this.label_serverIs_.Size = new Size(89, 13);
            this.label_serverIs_.TabIndex = 97;
            this.label_serverIs_.Text = "Server is running.";
            // 
            // ctrlNPicture_reset
            // 
            this.ctrlNPicture_reset.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_reset.Location = new Point(8, 113);
            this.ctrlNPicture_reset.Name = "ctrlNPicture_reset";
            this.ctrlNPicture_reset.Size = new Size(65, 22);
            this.ctrlNPicture_reset.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_reset.TabIndex = 96;
            this.ctrlNPicture_reset.Text = "Restart";
            this.ctrlNPicture_reset.ToolTipString = "";
            this.ctrlNPicture_reset.Click += new System.EventHandler(this.ctrlNPicture_reset_Click);
            // 
            // ctrlNPicture_close
            // 
            this.ctrlNPicture_close.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_close.Location = new Point(8, 85);
            this.ctrlNPicture_close.Name = "ctrlNPicture_close";
            this.ctrlNPicture_close.Size = new Size(65, 22);
            this.ctrlNPicture_close.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_close.TabIndex = 95;
            this.ctrlNPicture_close.Text = "Stop";
            this.ctrlNPicture_close.ToolTipString = "";
            this.ctrlNPicture_close.Click += new System.EventHandler(this.ctrlNPicture_close_Click);
            // 
            // ctrlNPicture_Open
            // 
            this.ctrlNPicture_Open.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_Open.Location = new Point(8, 57);
            this.ctrlNPicture_Open.Name = "ctrlNPicture_Open";
            this.ctrlNPicture_Open.Size = new Size(65, 22);
            this.ctrlNPicture_Open.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Open.TabIndex = 94;
            this.ctrlNPicture_Open.Text = "Start";
            this.ctrlNPicture_Open.ToolTipString = "";
            this.ctrlNPicture_Open.Click += new System.EventHandler(this.ctrlNPicture_Open_Click);
            // 
            // label_stat
            // 
            this.label_stat.AutoSize = true;
            this.label_stat.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_stat.Location = new Point(5, 7);
            this.label_stat.Name = "label_stat";
            this.label_stat.Size = new Size(44, 13);
            this.label_stat.TabIndex = 93;
            this.label_stat.Text = "Status";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(184, 184, 184);
            this.panel2.Location = new Point(8, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(200, 1);
            this.panel2.TabIndex = 92;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PlayBackServerCtrl
            // 
            this.BackColor = BasePalette.Graphite;
            this.Controls.Add(this.panel1);
            this.ForeColor = BasePalette.GraySelect;
            this.Name = "PlayBackServerCtrl";
            this.Size = new Size(591, 373);
            this.Load += new System.EventHandler(this.PlayBackServerCtrl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private Label label_Port;
        private CtrlNPicture ctrlNPicture_diagnostic;
        private NumericUpDown numericUpDown_Port;
        private CheckBox checkBox_autorun;
        private Label label_Configuration;
        private Panel panel3;
        private Label label_serverIs_;
        private CtrlNPicture ctrlNPicture_reset;
        private CtrlNPicture ctrlNPicture_close;
        private CtrlNPicture ctrlNPicture_Open;
        private Label label_stat;
        private Panel panel2;
        private System.Windows.Forms.Timer timer1;
    }
}
