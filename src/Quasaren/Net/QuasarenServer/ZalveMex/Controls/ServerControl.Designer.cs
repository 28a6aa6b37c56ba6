using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.QuasarenServer.ZalveMex.Controls
{
    partial class ServerControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_Port = new System.Windows.Forms.Label();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.checkBox_autorun = new System.Windows.Forms.CheckBox();
            this.label_Configuration = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_serverIs_ = new System.Windows.Forms.Label();
            this.label_stat = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label_QuasarenConnectionCount_Value = new System.Windows.Forms.Label();
            this.ctrlNPicture_reset = new CtrlNPicture();
            this.ctrlNPicture_close = new CtrlNPicture();
            this.ctrlNPicture_Open = new CtrlNPicture();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(17, 207);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(29, 13);
            this.label_Port.TabIndex = 110;
            this.label_Port.Text = "Port:";
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_Port.Location = new System.Drawing.Point(59, 206);
            this.numericUpDown_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(67, 16);
            this.numericUpDown_Port.TabIndex = 109;
            this.numericUpDown_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_Port.Value = new decimal(new int[] { 554, 0, 0, 0 });
            // 
            // checkBox_autorun
            // 
            this.checkBox_autorun.AutoSize = true;
            this.checkBox_autorun.Location = new System.Drawing.Point(6, 33);
            this.checkBox_autorun.Name = "checkBox_autorun";
            this.checkBox_autorun.Size = new System.Drawing.Size(63, 17);
            this.checkBox_autorun.TabIndex = 108;
            this.checkBox_autorun.Text = "Autorun";
            this.checkBox_autorun.UseVisualStyleBackColor = true;
            // 
            // label_Configuration
            // 
            this.label_Configuration.AutoSize = true;
            this.label_Configuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_Configuration.Location = new System.Drawing.Point(5, 178);
            this.label_Configuration.Name = "label_Configuration";
            this.label_Configuration.Size = new System.Drawing.Size(83, 13);
            this.label_Configuration.TabIndex = 107;
            this.label_Configuration.Text = "Configuration";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.panel3.Location = new System.Drawing.Point(8, 196);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(300, 1);
            this.panel3.TabIndex = 106;
            // 
            // label_serverIs_
            // 
            this.label_serverIs_.AutoSize = true;
            this.label_serverIs_.ForeColor = System.Drawing.Color.Gold;
            this.label_serverIs_.Location = new System.Drawing.Point(5, 153);
            this.label_serverIs_.Name = "label_serverIs_";
            this.label_serverIs_.Size = new System.Drawing.Size(89, 13);
            this.label_serverIs_.TabIndex = 105;
            this.label_serverIs_.Text = "Server is running.";
            // 
            // label_stat
            // 
            this.label_stat.AutoSize = true;
            this.label_stat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_stat.Location = new System.Drawing.Point(3, 9);
            this.label_stat.Name = "label_stat";
            this.label_stat.Size = new System.Drawing.Size(44, 13);
            this.label_stat.TabIndex = 104;
            this.label_stat.Text = "Status";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.panel1.Location = new System.Drawing.Point(6, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 1);
            this.panel1.TabIndex = 103;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 236);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "Connection count:";
            // 
            // label_QuasarenConnectionCount_Value
            // 
            this.label_QuasarenConnectionCount_Value.AutoSize = true;
            this.label_QuasarenConnectionCount_Value.Location = new System.Drawing.Point(117, 236);
            this.label_QuasarenConnectionCount_Value.Name = "label_QuasarenConnectionCount_Value";
            this.label_QuasarenConnectionCount_Value.Size = new System.Drawing.Size(13, 13);
            this.label_QuasarenConnectionCount_Value.TabIndex = 129;
            this.label_QuasarenConnectionCount_Value.Text = "0";
            // 
            // ctrlNPicture_reset
            // 
            this.ctrlNPicture_reset.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_reset.Location = new System.Drawing.Point(7, 113);
            this.ctrlNPicture_reset.Name = "ctrlNPicture_reset";
            this.ctrlNPicture_reset.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_reset.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_reset.TabIndex = 127;
            this.ctrlNPicture_reset.Text = "Restart";
            this.ctrlNPicture_reset.ToolTipString = "";
            this.ctrlNPicture_reset.Click += new System.EventHandler(this.ctrlNPicture_reset_Click);
            // 
            // ctrlNPicture_close
            // 
            this.ctrlNPicture_close.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_close.Location = new System.Drawing.Point(7, 85);
            this.ctrlNPicture_close.Name = "ctrlNPicture_close";
            this.ctrlNPicture_close.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_close.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_close.TabIndex = 126;
            this.ctrlNPicture_close.Text = "Stop";
            this.ctrlNPicture_close.ToolTipString = "";
            this.ctrlNPicture_close.Click += new System.EventHandler(this.ctrlNPicture_close_Click);
            // 
            // ctrlNPicture_Open
            // 
            this.ctrlNPicture_Open.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Open.Location = new System.Drawing.Point(7, 57);
            this.ctrlNPicture_Open.Name = "ctrlNPicture_Open";
            this.ctrlNPicture_Open.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_Open.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Open.TabIndex = 125;
            this.ctrlNPicture_Open.Text = "Start";
            this.ctrlNPicture_Open.ToolTipString = "";
            this.ctrlNPicture_Open.Click += new System.EventHandler(this.ctrlNPicture_Open_Click);
            // 
            // ServerControl
            // 
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_QuasarenConnectionCount_Value);
            this.Controls.Add(this.ctrlNPicture_reset);
            this.Controls.Add(this.ctrlNPicture_close);
            this.Controls.Add(this.ctrlNPicture_Open);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.numericUpDown_Port);
            this.Controls.Add(this.checkBox_autorun);
            this.Controls.Add(this.label_Configuration);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label_serverIs_);
            this.Controls.Add(this.label_stat);
            this.Controls.Add(this.panel1);
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "ServerControl";
            this.Size = new System.Drawing.Size(730, 522);
            this.Load += new System.EventHandler(this.ServerControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private System.Windows.Forms.CheckBox checkBox_autorun;
        private System.Windows.Forms.Label label_Configuration;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_serverIs_;
        private System.Windows.Forms.Label label_stat;
        private System.Windows.Forms.Panel panel1;
        private CtrlNPicture ctrlNPicture_reset;
        private CtrlNPicture ctrlNPicture_close;
        private CtrlNPicture ctrlNPicture_Open;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_QuasarenConnectionCount_Value;
    }
}
