namespace Quasaren.FileSystem.NRecorder_GUI_2.Forms
{
    partial class DeviceListRecorderForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceListRecorderForm));
            this.ctrlNPicture_apply = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlNPicture_Close = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nToolStripMenuItem1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.deviceListRecorder = new Quasaren.FileSystem.NRecorder_GUI_2.Controls.DeviceListRecorder2();
            this.ctrlNPicture_Reset = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlNPicture_apply
            // 
            this.ctrlNPicture_apply.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_apply.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_apply.Location = new System.Drawing.Point(713, 0);
            this.ctrlNPicture_apply.Name = "ctrlNPicture_apply";
            this.ctrlNPicture_apply.Size = new System.Drawing.Size(77, 22);
            this.ctrlNPicture_apply.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_apply.TabIndex = 17;
            this.ctrlNPicture_apply.Text = "Apply";
            this.ctrlNPicture_apply.ToolTipString = "Start diagnostic";
            this.ctrlNPicture_apply.Click += new System.EventHandler(this.ctrlNPicture_apply_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_Reset);
            this.panel1.Controls.Add(this.ctrlNPicture_Close);
            this.panel1.Controls.Add(this.ctrlNPicture_apply);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 488);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(790, 22);
            this.panel1.TabIndex = 18;
            this.panel1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            // 
            // ctrlNPicture_Close
            // 
            this.ctrlNPicture_Close.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_Close.Location = new System.Drawing.Point(636, 0);
            this.ctrlNPicture_Close.Name = "ctrlNPicture_Close";
            this.ctrlNPicture_Close.Size = new System.Drawing.Size(77, 22);
            this.ctrlNPicture_Close.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Close.TabIndex = 18;
            this.ctrlNPicture_Close.Text = "Close";
            this.ctrlNPicture_Close.ToolTipString = "Start diagnostic";
            this.ctrlNPicture_Close.Click += new System.EventHandler(this.ctrlNPicture_Close_Click);
            // 
            // nToolStripMenuItem1
            // 
            this.nToolStripMenuItem1.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem1.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem1.BorderAngle = 110F;
            this.nToolStripMenuItem1.Name = "nToolStripMenuItem1";
            this.nToolStripMenuItem1.OffAngle = 110F;
            this.nToolStripMenuItem1.OffAngleFont = 90F;
            this.nToolStripMenuItem1.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem1.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem1.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem1.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem1.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem1.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem1.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem1.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem1.OnAngle = 110F;
            this.nToolStripMenuItem1.OnAngleFont = 90F;
            this.nToolStripMenuItem1.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem1.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem1.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            this.nToolStripMenuItem1.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem1.SF = stringFormat1;
            this.nToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.nToolStripMenuItem1.StaryImagePositionX = 5;
            this.nToolStripMenuItem1.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem1.StaryTextPositionX = 25;
            this.nToolStripMenuItem1.Text = "nToolStripMenuItem1";
            this.nToolStripMenuItem1.TextOff = "nToolStripMenuItem1";
            this.nToolStripMenuItem1.TextOn = "nToolStripMenuItem1";
            // 
            // deviceListRecorder
            // 
            this.deviceListRecorder.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.deviceListRecorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceListRecorder.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.deviceListRecorder.Location = new System.Drawing.Point(0, 0);
            this.deviceListRecorder.Name = "deviceListRecorder";
            treeNode1.Name = "";
            treeNode1.Text = "";
            this.deviceListRecorder.Node = treeNode1;
            this.deviceListRecorder.Size = new System.Drawing.Size(790, 488);
            this.deviceListRecorder.TabIndex = 0;
            // 
            // ctrlNPicture_Reset
            // 
            this.ctrlNPicture_Reset.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Reset.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_Reset.Location = new System.Drawing.Point(559, 0);
            this.ctrlNPicture_Reset.Name = "ctrlNPicture_Reset";
            this.ctrlNPicture_Reset.Size = new System.Drawing.Size(77, 22);
            this.ctrlNPicture_Reset.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Reset.TabIndex = 19;
            this.ctrlNPicture_Reset.Text = "Reset";
            this.ctrlNPicture_Reset.ToolTipString = "Start diagnostic";
            this.ctrlNPicture_Reset.Click += new System.EventHandler(this.ctrlNPicture_Reset_Click);
            // 
            // DeviceListRecorderForm
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            this.ClientSize = new System.Drawing.Size(790, 510);
            this.Controls.Add(this.deviceListRecorder);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceListRecorderForm";
            this.TabText = "Recorder";
            this.Text = "Recorder";
            this.Load += new System.EventHandler(this.DeviceListRecorderForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceListRecorderForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.FileSystem.NRecorder_GUI_2.Controls.DeviceListRecorder2 deviceListRecorder;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_apply;
        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Close;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Reset;
    }
}
