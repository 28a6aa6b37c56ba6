using System;
using System.Drawing;
using System.Windows.Forms;
namespace Quasaren.Map.Maps.Forms
{
    partial class ViewMap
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat7 = new System.Drawing.StringFormat();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMap));
            this.nMenuStrip1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NMenuStrip();
            this.toolStripMenuItem_File = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.toolStripMenuItem_Open = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_Close = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.nToolStripMenuItem_Exit = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_view = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_LockProportion = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_ShowTree = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.openFileDialog1 = new Quasaren.Forms.FileDialog.NOpenFileDialog();
            this.viewMapControl = new Quasaren.Map.Maps.Controls.ViewMapControl();
            this.nMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nMenuStrip1
            // 
            this.nMenuStrip1.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            this.nMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_File,
            this.nToolStripMenuItem_view});
            this.nMenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.nMenuStrip1.Name = "nMenuStrip1";
            this.nMenuStrip1.Size = new System.Drawing.Size(713, 24);
            this.nMenuStrip1.TabIndex = 2;
            this.nMenuStrip1.Text = "nMenuStrip1";
            // 
            // toolStripMenuItem_File
            // 
            this.toolStripMenuItem_File.Border1 = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.Border2 = System.Drawing.Color.White;
            this.toolStripMenuItem_File.BorderAngle = 110F;
            this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Open,
            this.nToolStripMenuItem_Close,
            this.nToolStripSeparator1,
            this.nToolStripMenuItem_Exit});
            this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
            this.toolStripMenuItem_File.OffAngle = 110F;
            this.toolStripMenuItem_File.OffAngleFont = 90F;
            this.toolStripMenuItem_File.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.toolStripMenuItem_File.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripMenuItem_File.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_File.OffFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OffFirstColorFont = System.Drawing.Color.Gray;
            this.toolStripMenuItem_File.OffSecondColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.toolStripMenuItem_File.OnAngle = 110F;
            this.toolStripMenuItem_File.OnAngleFont = 90F;
            this.toolStripMenuItem_File.OnFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OnFirstColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_File.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.toolStripMenuItem_File.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.toolStripMenuItem_File.SF = stringFormat1;
            this.toolStripMenuItem_File.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItem_File.StaryImagePositionX = 5;
            this.toolStripMenuItem_File.StaryShutCatPositionX = 120;
            this.toolStripMenuItem_File.StaryTextPositionX = 25;
            this.toolStripMenuItem_File.Text = "File";
            this.toolStripMenuItem_File.TextOff = "File";
            this.toolStripMenuItem_File.TextOn = "File";
            // 
            // toolStripMenuItem_Open
            // 
            this.toolStripMenuItem_Open.Border1 = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.Border2 = System.Drawing.Color.White;
            this.toolStripMenuItem_Open.BorderAngle = 110F;
            this.toolStripMenuItem_Open.Name = "toolStripMenuItem_Open";
            this.toolStripMenuItem_Open.OffAngle = 110F;
            this.toolStripMenuItem_Open.OffAngleFont = 90F;
            this.toolStripMenuItem_Open.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.toolStripMenuItem_Open.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripMenuItem_Open.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_Open.OffFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OffFirstColorFont = System.Drawing.Color.Gray;
            this.toolStripMenuItem_Open.OffSecondColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.toolStripMenuItem_Open.OnAngle = 110F;
            this.toolStripMenuItem_Open.OnAngleFont = 90F;
            this.toolStripMenuItem_Open.OnFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OnFirstColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_Open.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.toolStripMenuItem_Open.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.toolStripMenuItem_Open.SF = stringFormat2;
            this.toolStripMenuItem_Open.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItem_Open.StaryImagePositionX = 5;
            this.toolStripMenuItem_Open.StaryShutCatPositionX = 120;
            this.toolStripMenuItem_Open.StaryTextPositionX = 25;
            this.toolStripMenuItem_Open.Text = "Open";
            this.toolStripMenuItem_Open.TextOff = "Open";
            this.toolStripMenuItem_Open.TextOn = "Open";
            this.toolStripMenuItem_Open.Click += new System.EventHandler(this.toolStripMenuItem_Open_Click);
            // 
            // nToolStripMenuItem_Close
            // 
            this.nToolStripMenuItem_Close.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Close.BorderAngle = 110F;
            this.nToolStripMenuItem_Close.Name = "nToolStripMenuItem_Close";
            this.nToolStripMenuItem_Close.OffAngle = 110F;
            this.nToolStripMenuItem_Close.OffAngleFont = 90F;
            this.nToolStripMenuItem_Close.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Close.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Close.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Close.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Close.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_Close.OnAngle = 110F;
            this.nToolStripMenuItem_Close.OnAngleFont = 90F;
            this.nToolStripMenuItem_Close.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Close.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Close.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Close.SF = stringFormat3;
            this.nToolStripMenuItem_Close.Size = new System.Drawing.Size(100, 22);
            this.nToolStripMenuItem_Close.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Close.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Close.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Close.Text = "Close";
            this.nToolStripMenuItem_Close.TextOff = "Close";
            this.nToolStripMenuItem_Close.TextOn = "Close";
            this.nToolStripMenuItem_Close.Visible = false;
            this.nToolStripMenuItem_Close.Click += new System.EventHandler(this.nToolStripMenuItem_Close_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            this.nToolStripSeparator1.ForeColor = System.Drawing.Color.White;
            // 
            // nToolStripMenuItem_Exit
            // 
            this.nToolStripMenuItem_Exit.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Exit.BorderAngle = 110F;
            this.nToolStripMenuItem_Exit.Name = "nToolStripMenuItem_Exit";
            this.nToolStripMenuItem_Exit.OffAngle = 110F;
            this.nToolStripMenuItem_Exit.OffAngleFont = 90F;
            this.nToolStripMenuItem_Exit.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Exit.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Exit.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Exit.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Exit.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_Exit.OnAngle = 110F;
            this.nToolStripMenuItem_Exit.OnAngleFont = 90F;
            this.nToolStripMenuItem_Exit.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Exit.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Exit.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Exit.SF = stringFormat4;
            this.nToolStripMenuItem_Exit.Size = new System.Drawing.Size(100, 22);
            this.nToolStripMenuItem_Exit.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Exit.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Exit.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Exit.Text = "Exit";
            this.nToolStripMenuItem_Exit.TextOff = "Exit";
            this.nToolStripMenuItem_Exit.TextOn = "Exit";
            this.nToolStripMenuItem_Exit.Click += new System.EventHandler(this.nToolStripMenuItem_Exit_Click);
            // 
            // nToolStripMenuItem_view
            // 
            this.nToolStripMenuItem_view.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_view.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_view.BorderAngle = 110F;
            this.nToolStripMenuItem_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItem_LockProportion,
            this.nToolStripMenuItem_ShowTree});
            this.nToolStripMenuItem_view.Name = "nToolStripMenuItem_view";
            this.nToolStripMenuItem_view.OffAngle = 110F;
            this.nToolStripMenuItem_view.OffAngleFont = 90F;
            this.nToolStripMenuItem_view.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_view.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_view.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_view.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_view.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_view.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_view.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_view.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_view.OnAngle = 110F;
            this.nToolStripMenuItem_view.OnAngleFont = 90F;
            this.nToolStripMenuItem_view.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_view.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_view.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_view.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat5.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_view.SF = stringFormat5;
            this.nToolStripMenuItem_view.Size = new System.Drawing.Size(41, 20);
            this.nToolStripMenuItem_view.StaryImagePositionX = 5;
            this.nToolStripMenuItem_view.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_view.StaryTextPositionX = 25;
            this.nToolStripMenuItem_view.Text = "View";
            this.nToolStripMenuItem_view.TextOff = "View";
            this.nToolStripMenuItem_view.TextOn = "View";
            // 
            // nToolStripMenuItem_LockProportion
            // 
            this.nToolStripMenuItem_LockProportion.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_LockProportion.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_LockProportion.BorderAngle = 110F;
            this.nToolStripMenuItem_LockProportion.Name = "nToolStripMenuItem_LockProportion";
            this.nToolStripMenuItem_LockProportion.OffAngle = 110F;
            this.nToolStripMenuItem_LockProportion.OffAngleFont = 90F;
            this.nToolStripMenuItem_LockProportion.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_LockProportion.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_LockProportion.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_LockProportion.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_LockProportion.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_LockProportion.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_LockProportion.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_LockProportion.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_LockProportion.OnAngle = 110F;
            this.nToolStripMenuItem_LockProportion.OnAngleFont = 90F;
            this.nToolStripMenuItem_LockProportion.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_LockProportion.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_LockProportion.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_LockProportion.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat6.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_LockProportion.SF = stringFormat6;
            this.nToolStripMenuItem_LockProportion.Size = new System.Drawing.Size(148, 22);
            this.nToolStripMenuItem_LockProportion.StaryImagePositionX = 5;
            this.nToolStripMenuItem_LockProportion.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_LockProportion.StaryTextPositionX = 25;
            this.nToolStripMenuItem_LockProportion.Text = "Lock proportion";
            this.nToolStripMenuItem_LockProportion.TextOff = "Lock proportion";
            this.nToolStripMenuItem_LockProportion.TextOn = "Lock proportion";
            this.nToolStripMenuItem_LockProportion.Click += new System.EventHandler(this.nToolStripMenuItem_LockProportion_Click);
            // 
            // nToolStripMenuItem_ShowTree
            // 
            this.nToolStripMenuItem_ShowTree.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_ShowTree.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_ShowTree.BorderAngle = 110F;
            this.nToolStripMenuItem_ShowTree.Checked = true;
            this.nToolStripMenuItem_ShowTree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.nToolStripMenuItem_ShowTree.Name = "nToolStripMenuItem_ShowTree";
            this.nToolStripMenuItem_ShowTree.OffAngle = 110F;
            this.nToolStripMenuItem_ShowTree.OffAngleFont = 90F;
            this.nToolStripMenuItem_ShowTree.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_ShowTree.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_ShowTree.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_ShowTree.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_ShowTree.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_ShowTree.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_ShowTree.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_ShowTree.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_ShowTree.OnAngle = 110F;
            this.nToolStripMenuItem_ShowTree.OnAngleFont = 90F;
            this.nToolStripMenuItem_ShowTree.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_ShowTree.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_ShowTree.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_ShowTree.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat7.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat7.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat7.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat7.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_ShowTree.SF = stringFormat7;
            this.nToolStripMenuItem_ShowTree.Size = new System.Drawing.Size(148, 22);
            this.nToolStripMenuItem_ShowTree.StaryImagePositionX = 5;
            this.nToolStripMenuItem_ShowTree.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_ShowTree.StaryTextPositionX = 25;
            this.nToolStripMenuItem_ShowTree.Text = "Show Tree";
            this.nToolStripMenuItem_ShowTree.TextOff = "Show Tree";
            this.nToolStripMenuItem_ShowTree.TextOn = "Show Tree";
            this.nToolStripMenuItem_ShowTree.Click += new System.EventHandler(this.nToolStripMenuItem_ShowTree_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "map";
            this.openFileDialog1.Filter = "Map files | *.map";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // viewMapControl
            // 
            this.viewMapControl.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.viewMapControl.CurrentRoot = null;
            this.viewMapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewMapControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.viewMapControl.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.viewMapControl.IsTreeVisable = true;
            this.viewMapControl.Location = new System.Drawing.Point(0, 24);
            this.viewMapControl.LockProportion = false;
            this.viewMapControl.MyRoot = null;
            this.viewMapControl.Name = "viewMapControl";
            this.viewMapControl.Size = new System.Drawing.Size(713, 391);
            this.viewMapControl.TabIndex = 3;
            // 
            // ViewMap
            // 
            this.ClientSize = new System.Drawing.Size(713, 415);
            this.Controls.Add(this.viewMapControl);
            this.Controls.Add(this.nMenuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewMap";
            this.TabText = "Viewer";
            this.Text = "Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewMap_FormClosing);
            this.Load += new System.EventHandler(this.ViewMap_Load);
            this.Leave += new System.EventHandler(this.ViewMap_Leave);
            this.MouseLeave += new System.EventHandler(this.ViewMap_MouseLeave);
            this.nMenuStrip1.ResumeLayout(false);
            this.nMenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.Menu.NMenuStrip nMenuStrip1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem toolStripMenuItem_File;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem toolStripMenuItem_Open;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_Close;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_Exit;
        private Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog1;
        private Quasaren.Map.Maps.Controls.ViewMapControl viewMapControl;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_view;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_ShowTree;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_LockProportion;
    }
}
