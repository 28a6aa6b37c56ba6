namespace Quasaren.Map.Maps.Forms
{
    partial class EditMap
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat7 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat8 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat9 = new System.Drawing.StringFormat();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMap));
            this.nMenuStrip1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NMenuStrip();
            this.toolStripMenuItem_File = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_New = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.toolStripMenuItem_Open = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_save2 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_saveAs = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_Close = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.nToolStripMenuItem_Exit = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_window = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_config = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.treeView_buildings = new System.Windows.Forms.TreeView();
            this.saveFileDialog_map = new Quasaren.Forms.FileDialog.NSaveFileDialog();
            this.openFileDialog_map = new Quasaren.Forms.FileDialog.NOpenFileDialog();
            this.panel_left = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.listElements1 = new Quasaren.Map.Maps.Controls.ListElements();
            this.panelControlMap = new System.Windows.Forms.Panel();
            this.ctrlNPicture_removeLavel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_addLavel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.panel_controls = new System.Windows.Forms.Panel();
            this.nMenuStrip1.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.panelControlMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // nMenuStrip1
            // 
            this.nMenuStrip1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            this.nMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_File,
            this.nToolStripMenuItem_window});
            this.nMenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.nMenuStrip1.Name = "nMenuStrip1";
            this.nMenuStrip1.Size = new System.Drawing.Size(733, 24);
            this.nMenuStrip1.TabIndex = 1;
            this.nMenuStrip1.Text = "nMenuStrip1";
            // 
            // toolStripMenuItem_File
            // 
            this.toolStripMenuItem_File.Border1 = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.Border2 = System.Drawing.Color.White;
            this.toolStripMenuItem_File.BorderAngle = 110F;
            this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItem_New,
            this.toolStripMenuItem_Open,
            this.nToolStripMenuItem_save2,
            this.nToolStripMenuItem_saveAs,
            this.nToolStripMenuItem_Close,
            this.nToolStripSeparator1,
            this.nToolStripMenuItem_Exit});
            this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
            this.toolStripMenuItem_File.OffAngle = 110F;
            this.toolStripMenuItem_File.OffAngleFont = 90F;
            this.toolStripMenuItem_File.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_File.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.toolStripMenuItem_File.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripMenuItem_File.OffFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OffFirstColorFont = System.Drawing.Color.Gray;
            this.toolStripMenuItem_File.OffSecondColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.toolStripMenuItem_File.OnAngle = 110F;
            this.toolStripMenuItem_File.OnAngleFont = 90F;
            this.toolStripMenuItem_File.OnFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_File.OnFirstColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_File.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.toolStripMenuItem_File.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.toolStripMenuItem_File.SF = stringFormat1;
            this.toolStripMenuItem_File.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem_File.StaryImagePositionX = 5;
            this.toolStripMenuItem_File.StaryShutCatPositionX = 120;
            this.toolStripMenuItem_File.StaryTextPositionX = 25;
            this.toolStripMenuItem_File.Text = "File";
            this.toolStripMenuItem_File.TextOff = "File";
            this.toolStripMenuItem_File.TextOn = "File";
            // 
            // nToolStripMenuItem_New
            // 
            this.nToolStripMenuItem_New.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_New.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_New.BorderAngle = 110F;
            this.nToolStripMenuItem_New.Name = "nToolStripMenuItem_New";
            this.nToolStripMenuItem_New.OffAngle = 110F;
            this.nToolStripMenuItem_New.OffAngleFont = 90F;
            this.nToolStripMenuItem_New.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_New.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_New.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_New.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_New.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_New.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_New.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_New.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_New.OnAngle = 110F;
            this.nToolStripMenuItem_New.OnAngleFont = 90F;
            this.nToolStripMenuItem_New.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_New.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_New.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_New.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_New.SF = stringFormat2;
            this.nToolStripMenuItem_New.Size = new System.Drawing.Size(138, 22);
            this.nToolStripMenuItem_New.StaryImagePositionX = 5;
            this.nToolStripMenuItem_New.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_New.StaryTextPositionX = 25;
            this.nToolStripMenuItem_New.Text = "New";
            this.nToolStripMenuItem_New.TextOff = "New";
            this.nToolStripMenuItem_New.TextOn = "New";
            this.nToolStripMenuItem_New.Click += new System.EventHandler(this.nToolStripMenuItem_New_Click);
            // 
            // toolStripMenuItem_Open
            // 
            this.toolStripMenuItem_Open.Border1 = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.Border2 = System.Drawing.Color.White;
            this.toolStripMenuItem_Open.BorderAngle = 110F;
            this.toolStripMenuItem_Open.Name = "toolStripMenuItem_Open";
            this.toolStripMenuItem_Open.OffAngle = 110F;
            this.toolStripMenuItem_Open.OffAngleFont = 90F;
            this.toolStripMenuItem_Open.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_Open.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.toolStripMenuItem_Open.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripMenuItem_Open.OffFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OffFirstColorFont = System.Drawing.Color.Gray;
            this.toolStripMenuItem_Open.OffSecondColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.toolStripMenuItem_Open.OnAngle = 110F;
            this.toolStripMenuItem_Open.OnAngleFont = 90F;
            this.toolStripMenuItem_Open.OnFirstColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_Open.OnFirstColorFont = System.Drawing.Color.White;
            this.toolStripMenuItem_Open.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.toolStripMenuItem_Open.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.toolStripMenuItem_Open.SF = stringFormat3;
            this.toolStripMenuItem_Open.Size = new System.Drawing.Size(138, 22);
            this.toolStripMenuItem_Open.StaryImagePositionX = 5;
            this.toolStripMenuItem_Open.StaryShutCatPositionX = 120;
            this.toolStripMenuItem_Open.StaryTextPositionX = 25;
            this.toolStripMenuItem_Open.Text = "Open";
            this.toolStripMenuItem_Open.TextOff = "Open";
            this.toolStripMenuItem_Open.TextOn = "Open";
            this.toolStripMenuItem_Open.Click += new System.EventHandler(this.toolStripMenuItem_Open_Click);
            // 
            // nToolStripMenuItem_save2
            // 
            this.nToolStripMenuItem_save2.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_save2.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_save2.BorderAngle = 110F;
            this.nToolStripMenuItem_save2.Name = "nToolStripMenuItem_save2";
            this.nToolStripMenuItem_save2.OffAngle = 110F;
            this.nToolStripMenuItem_save2.OffAngleFont = 90F;
            this.nToolStripMenuItem_save2.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_save2.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_save2.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_save2.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_save2.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_save2.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_save2.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_save2.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_save2.OnAngle = 110F;
            this.nToolStripMenuItem_save2.OnAngleFont = 90F;
            this.nToolStripMenuItem_save2.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_save2.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_save2.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_save2.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_save2.SF = stringFormat4;
            this.nToolStripMenuItem_save2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.nToolStripMenuItem_save2.Size = new System.Drawing.Size(138, 22);
            this.nToolStripMenuItem_save2.StaryImagePositionX = 5;
            this.nToolStripMenuItem_save2.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_save2.StaryTextPositionX = 25;
            this.nToolStripMenuItem_save2.Text = "Save";
            this.nToolStripMenuItem_save2.TextOff = "Save";
            this.nToolStripMenuItem_save2.TextOn = "Save";
            this.nToolStripMenuItem_save2.Click += new System.EventHandler(this.nToolStripMenuItem_save2_Click);
            // 
            // nToolStripMenuItem_saveAs
            // 
            this.nToolStripMenuItem_saveAs.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveAs.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_saveAs.BorderAngle = 110F;
            this.nToolStripMenuItem_saveAs.Name = "nToolStripMenuItem_saveAs";
            this.nToolStripMenuItem_saveAs.OffAngle = 110F;
            this.nToolStripMenuItem_saveAs.OffAngleFont = 90F;
            this.nToolStripMenuItem_saveAs.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveAs.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_saveAs.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_saveAs.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_saveAs.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveAs.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_saveAs.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveAs.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_saveAs.OnAngle = 110F;
            this.nToolStripMenuItem_saveAs.OnAngleFont = 90F;
            this.nToolStripMenuItem_saveAs.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_saveAs.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_saveAs.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_saveAs.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat5.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_saveAs.SF = stringFormat5;
            this.nToolStripMenuItem_saveAs.Size = new System.Drawing.Size(138, 22);
            this.nToolStripMenuItem_saveAs.StaryImagePositionX = 5;
            this.nToolStripMenuItem_saveAs.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_saveAs.StaryTextPositionX = 25;
            this.nToolStripMenuItem_saveAs.Text = "Save as";
            this.nToolStripMenuItem_saveAs.TextOff = "Save as";
            this.nToolStripMenuItem_saveAs.TextOn = "Save as";
            this.nToolStripMenuItem_saveAs.Click += new System.EventHandler(this.nToolStripMenuItem_save_Click);
            // 
            // nToolStripMenuItem_Close
            // 
            this.nToolStripMenuItem_Close.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Close.BorderAngle = 110F;
            this.nToolStripMenuItem_Close.Name = "nToolStripMenuItem_Close";
            this.nToolStripMenuItem_Close.OffAngle = 110F;
            this.nToolStripMenuItem_Close.OffAngleFont = 90F;
            this.nToolStripMenuItem_Close.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Close.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Close.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Close.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Close.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_Close.OnAngle = 110F;
            this.nToolStripMenuItem_Close.OnAngleFont = 90F;
            this.nToolStripMenuItem_Close.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Close.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Close.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Close.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat6.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Close.SF = stringFormat6;
            this.nToolStripMenuItem_Close.Size = new System.Drawing.Size(138, 22);
            this.nToolStripMenuItem_Close.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Close.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Close.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Close.Text = "Close";
            this.nToolStripMenuItem_Close.TextOff = "Close";
            this.nToolStripMenuItem_Close.TextOn = "Close";
            this.nToolStripMenuItem_Close.Click += new System.EventHandler(this.nToolStripMenuItem_Close_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator1.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new System.Drawing.Size(135, 6);
            // 
            // nToolStripMenuItem_Exit
            // 
            this.nToolStripMenuItem_Exit.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Exit.BorderAngle = 110F;
            this.nToolStripMenuItem_Exit.Name = "nToolStripMenuItem_Exit";
            this.nToolStripMenuItem_Exit.OffAngle = 110F;
            this.nToolStripMenuItem_Exit.OffAngleFont = 90F;
            this.nToolStripMenuItem_Exit.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Exit.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Exit.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Exit.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Exit.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_Exit.OnAngle = 110F;
            this.nToolStripMenuItem_Exit.OnAngleFont = 90F;
            this.nToolStripMenuItem_Exit.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Exit.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Exit.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Exit.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat7.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat7.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat7.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat7.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Exit.SF = stringFormat7;
            this.nToolStripMenuItem_Exit.Size = new System.Drawing.Size(138, 22);
            this.nToolStripMenuItem_Exit.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Exit.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Exit.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Exit.Text = "Exit";
            this.nToolStripMenuItem_Exit.TextOff = "Exit";
            this.nToolStripMenuItem_Exit.TextOn = "Exit";
            this.nToolStripMenuItem_Exit.Click += new System.EventHandler(this.nToolStripMenuItem_Exit_Click);
            // 
            // nToolStripMenuItem_window
            // 
            this.nToolStripMenuItem_window.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_window.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_window.BorderAngle = 110F;
            this.nToolStripMenuItem_window.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItem_config});
            this.nToolStripMenuItem_window.Name = "nToolStripMenuItem_window";
            this.nToolStripMenuItem_window.OffAngle = 110F;
            this.nToolStripMenuItem_window.OffAngleFont = 90F;
            this.nToolStripMenuItem_window.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_window.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_window.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_window.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_window.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_window.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_window.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_window.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_window.OnAngle = 110F;
            this.nToolStripMenuItem_window.OnAngleFont = 90F;
            this.nToolStripMenuItem_window.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_window.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_window.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_window.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat8.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat8.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat8.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat8.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_window.SF = stringFormat8;
            this.nToolStripMenuItem_window.Size = new System.Drawing.Size(63, 20);
            this.nToolStripMenuItem_window.StaryImagePositionX = 5;
            this.nToolStripMenuItem_window.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_window.StaryTextPositionX = 25;
            this.nToolStripMenuItem_window.Text = "Window";
            this.nToolStripMenuItem_window.TextOff = "Window";
            this.nToolStripMenuItem_window.TextOn = "Window";
            this.nToolStripMenuItem_window.Visible = false;
            // 
            // nToolStripMenuItem_config
            // 
            this.nToolStripMenuItem_config.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_config.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_config.BorderAngle = 110F;
            this.nToolStripMenuItem_config.Name = "nToolStripMenuItem_config";
            this.nToolStripMenuItem_config.OffAngle = 110F;
            this.nToolStripMenuItem_config.OffAngleFont = 90F;
            this.nToolStripMenuItem_config.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_config.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_config.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_config.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_config.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_config.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_config.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_config.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_config.OnAngle = 110F;
            this.nToolStripMenuItem_config.OnAngleFont = 90F;
            this.nToolStripMenuItem_config.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_config.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_config.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_config.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat9.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat9.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat9.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat9.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_config.SF = stringFormat9;
            this.nToolStripMenuItem_config.Size = new System.Drawing.Size(127, 22);
            this.nToolStripMenuItem_config.StaryImagePositionX = 5;
            this.nToolStripMenuItem_config.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_config.StaryTextPositionX = 25;
            this.nToolStripMenuItem_config.Text = "Properties";
            this.nToolStripMenuItem_config.TextOff = "Properties";
            this.nToolStripMenuItem_config.TextOn = "Properties";
            this.nToolStripMenuItem_config.Visible = false;
            this.nToolStripMenuItem_config.Click += new System.EventHandler(this.nToolStripMenuItem_config_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 495);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(733, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // treeView_buildings
            // 
            this.treeView_buildings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_buildings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_buildings.Location = new System.Drawing.Point(0, 33);
            this.treeView_buildings.Name = "treeView_buildings";
            this.treeView_buildings.Size = new System.Drawing.Size(221, 200);
            this.treeView_buildings.TabIndex = 4;
            this.treeView_buildings.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_buildings_ItemDrag);
            this.treeView_buildings.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_buildings_AfterSelect);
            this.treeView_buildings.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_buildings_NodeMouseClick);
            this.treeView_buildings.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_buildings_DragOver);
            // 
            // saveFileDialog_map
            // 
            this.saveFileDialog_map.DefaultExt = "map";
            this.saveFileDialog_map.Filter = "Mapa|*.map";
            this.saveFileDialog_map.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_map_FileOk);
            // 
            // openFileDialog_map
            // 
            this.openFileDialog_map.DefaultExt = "map";
            this.openFileDialog_map.Filter = "Mapa|*.map";
            this.openFileDialog_map.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_map_FileOk);
            // 
            // panel_left
            // 
            this.panel_left.AutoScroll = true;
            this.panel_left.Controls.Add(this.splitter1);
            this.panel_left.Controls.Add(this.treeView_buildings);
            this.panel_left.Controls.Add(this.listElements1);
            this.panel_left.Controls.Add(this.panelControlMap);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(0, 24);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(221, 471);
            this.panel_left.TabIndex = 7;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Black;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 231);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(221, 2);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // listElements1
            // 
            this.listElements1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listElements1.Location = new System.Drawing.Point(0, 233);
            this.listElements1.MinimumSize = new System.Drawing.Size(0, 148);
            this.listElements1.Name = "listElements1";
            this.listElements1.Size = new System.Drawing.Size(221, 238);
            this.listElements1.TabIndex = 5;
            // 
            // panelControlMap
            // 
            this.panelControlMap.Controls.Add(this.ctrlNPicture_removeLavel);
            this.panelControlMap.Controls.Add(this.ctrlNPicture_addLavel);
            this.panelControlMap.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlMap.Location = new System.Drawing.Point(0, 0);
            this.panelControlMap.Name = "panelControlMap";
            this.panelControlMap.Size = new System.Drawing.Size(221, 33);
            this.panelControlMap.TabIndex = 6;
            // 
            // ctrlNPicture_removeLavel
            // 
            this.ctrlNPicture_removeLavel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_removeLavel.Location = new System.Drawing.Point(30, 3);
            this.ctrlNPicture_removeLavel.Name = "ctrlNPicture_removeLavel";
            this.ctrlNPicture_removeLavel.Size = new System.Drawing.Size(21, 22);
            this.ctrlNPicture_removeLavel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_removeLavel.TabIndex = 9;
            this.ctrlNPicture_removeLavel.Text = "-";
            this.ctrlNPicture_removeLavel.ToolTipString = "";
            this.ctrlNPicture_removeLavel.Click += new System.EventHandler(this.ctrlNPicture_removeLavel_Click);
            // 
            // ctrlNPicture_addLavel
            // 
            this.ctrlNPicture_addLavel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_addLavel.Location = new System.Drawing.Point(3, 3);
            this.ctrlNPicture_addLavel.Name = "ctrlNPicture_addLavel";
            this.ctrlNPicture_addLavel.Size = new System.Drawing.Size(21, 22);
            this.ctrlNPicture_addLavel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_addLavel.TabIndex = 8;
            this.ctrlNPicture_addLavel.Text = "+";
            this.ctrlNPicture_addLavel.ToolTipString = "";
            this.ctrlNPicture_addLavel.Click += new System.EventHandler(this.ctrlNPicture_addLavel_Click);
            // 
            // panel_controls
            // 
            this.panel_controls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_controls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_controls.Location = new System.Drawing.Point(221, 24);
            this.panel_controls.Name = "panel_controls";
            this.panel_controls.Size = new System.Drawing.Size(512, 471);
            this.panel_controls.TabIndex = 5;
            // 
            // EditMap
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(733, 517);
            this.Controls.Add(this.panel_controls);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.nMenuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.nMenuStrip1;
            this.Name = "EditMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TabText = "Maps Editor";
            this.Text = "Maps Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditMap_FormClosing);
            this.nMenuStrip1.ResumeLayout(false);
            this.nMenuStrip1.PerformLayout();
            this.panel_left.ResumeLayout(false);
            this.panelControlMap.ResumeLayout(false);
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
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TreeView treeView_buildings;
        private System.Windows.Forms.Panel panel_controls;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_New;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_saveAs;
        private Quasaren.Forms.FileDialog.NSaveFileDialog saveFileDialog_map;
        private Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog_map;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_window;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_config;
        private System.Windows.Forms.Panel panel_left;
        private Quasaren.Map.Maps.Controls.ListElements listElements1;
        private System.Windows.Forms.Panel panelControlMap;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_addLavel;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_removeLavel;
        private System.Windows.Forms.Splitter splitter1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_save2;
    }
}
