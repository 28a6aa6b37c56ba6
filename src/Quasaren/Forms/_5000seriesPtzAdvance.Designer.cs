namespace Quasaren.Forms
{
    partial class _5000seriesPtzAdvance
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPagePresets = new System.Windows.Forms.TabPage();
            this.listBoxPresets = new System.Windows.Forms.ListBox();
            this.ctrlNPicturePresetRun = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicturePresetRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.tabPageTracks = new System.Windows.Forms.TabPage();
            this.listBoxTracks = new System.Windows.Forms.ListBox();
            this.ctrlNPictureTrackRun = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureTrackAdd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureTrackRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.tabPageScans = new System.Windows.Forms.TabPage();
            this.listBoxScans = new System.Windows.Forms.ListBox();
            this.ctrlNPictureScanRun = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureScanRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.tabPageTours = new System.Windows.Forms.TabPage();
            this.listBoxTours = new System.Windows.Forms.ListBox();
            this.ctrlNPictureTourRun = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureTourAdd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureTourRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureNorth = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureSetHome = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureResetHome = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPagePresets);
            this.tabControl1.Controls.Add(this.tabPageTracks);
            this.tabControl1.Controls.Add(this.tabPageScans);
            this.tabControl1.Controls.Add(this.tabPageTours);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(340, 250);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPagePresets
            // 
            this.tabPagePresets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPagePresets.Controls.Add(this.listBoxPresets);
            this.tabPagePresets.Controls.Add(this.ctrlNPicturePresetRun);
            this.tabPagePresets.Controls.Add(this.ctrlNPicturePresetRemove);
            this.tabPagePresets.Location = new System.Drawing.Point(4, 22);
            this.tabPagePresets.Name = "tabPagePresets";
            this.tabPagePresets.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePresets.Size = new System.Drawing.Size(332, 224);
            this.tabPagePresets.TabIndex = 0;
            this.tabPagePresets.Text = "Presets";
            // 
            // listBoxPresets
            // 
            this.listBoxPresets.FormattingEnabled = true;
            this.listBoxPresets.Location = new System.Drawing.Point(6, 6);
            this.listBoxPresets.Name = "listBoxPresets";
            this.listBoxPresets.Size = new System.Drawing.Size(320, 186);
            this.listBoxPresets.TabIndex = 0;
            // 
            // ctrlNPicturePresetRun
            // 
            this.ctrlNPicturePresetRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicturePresetRun.HideText = false;
            this.ctrlNPicturePresetRun.Location = new System.Drawing.Point(6, 196);
            this.ctrlNPicturePresetRun.Name = "ctrlNPicturePresetRun";
            this.ctrlNPicturePresetRun.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPicturePresetRun.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicturePresetRun.TabIndex = 1;
            this.ctrlNPicturePresetRun.Text = "Run";
            this.ctrlNPicturePresetRun.ToolTipString = "";
            this.ctrlNPicturePresetRun.Click += new System.EventHandler(this.ctrlNPicturePresetRun_Click);
            // 
            // ctrlNPicturePresetRemove
            // 
            this.ctrlNPicturePresetRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicturePresetRemove.HideText = false;
            this.ctrlNPicturePresetRemove.Location = new System.Drawing.Point(112, 196);
            this.ctrlNPicturePresetRemove.Name = "ctrlNPicturePresetRemove";
            this.ctrlNPicturePresetRemove.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPicturePresetRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicturePresetRemove.TabIndex = 2;
            this.ctrlNPicturePresetRemove.Text = "Remove";
            this.ctrlNPicturePresetRemove.ToolTipString = "";
            this.ctrlNPicturePresetRemove.Click += new System.EventHandler(this.ctrlNPicturePresetRemove_Click);
            // 
            // tabPageTracks
            // 
            this.tabPageTracks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageTracks.Controls.Add(this.listBoxTracks);
            this.tabPageTracks.Controls.Add(this.ctrlNPictureTrackRun);
            this.tabPageTracks.Controls.Add(this.ctrlNPictureTrackAdd);
            this.tabPageTracks.Controls.Add(this.ctrlNPictureTrackRemove);
            this.tabPageTracks.Location = new System.Drawing.Point(4, 22);
            this.tabPageTracks.Name = "tabPageTracks";
            this.tabPageTracks.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTracks.Size = new System.Drawing.Size(332, 224);
            this.tabPageTracks.TabIndex = 1;
            this.tabPageTracks.Text = "Tracks";
            // 
            // listBoxTracks
            // 
            this.listBoxTracks.FormattingEnabled = true;
            this.listBoxTracks.Location = new System.Drawing.Point(6, 6);
            this.listBoxTracks.Name = "listBoxTracks";
            this.listBoxTracks.Size = new System.Drawing.Size(320, 186);
            this.listBoxTracks.TabIndex = 0;
            // 
            // ctrlNPictureTrackRun
            // 
            this.ctrlNPictureTrackRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureTrackRun.HideText = false;
            this.ctrlNPictureTrackRun.Location = new System.Drawing.Point(6, 196);
            this.ctrlNPictureTrackRun.Name = "ctrlNPictureTrackRun";
            this.ctrlNPictureTrackRun.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureTrackRun.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureTrackRun.TabIndex = 1;
            this.ctrlNPictureTrackRun.Text = "Run";
            this.ctrlNPictureTrackRun.ToolTipString = "";
            this.ctrlNPictureTrackRun.Click += new System.EventHandler(this.ctrlNPictureTrackRun_Click);
            // 
            // ctrlNPictureTrackAdd
            // 
            this.ctrlNPictureTrackAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureTrackAdd.HideText = false;
            this.ctrlNPictureTrackAdd.Location = new System.Drawing.Point(112, 196);
            this.ctrlNPictureTrackAdd.Name = "ctrlNPictureTrackAdd";
            this.ctrlNPictureTrackAdd.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureTrackAdd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureTrackAdd.TabIndex = 2;
            this.ctrlNPictureTrackAdd.Text = "Add";
            this.ctrlNPictureTrackAdd.ToolTipString = "";
            this.ctrlNPictureTrackAdd.Click += new System.EventHandler(this.ctrlNPictureTrackAdd_Click);
            // 
            // ctrlNPictureTrackRemove
            // 
            this.ctrlNPictureTrackRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureTrackRemove.HideText = false;
            this.ctrlNPictureTrackRemove.Location = new System.Drawing.Point(218, 196);
            this.ctrlNPictureTrackRemove.Name = "ctrlNPictureTrackRemove";
            this.ctrlNPictureTrackRemove.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureTrackRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureTrackRemove.TabIndex = 3;
            this.ctrlNPictureTrackRemove.Text = "Remove";
            this.ctrlNPictureTrackRemove.ToolTipString = "";
            this.ctrlNPictureTrackRemove.Click += new System.EventHandler(this.ctrlNPictureTrackRemove_Click);
            // 
            // tabPageScans
            // 
            this.tabPageScans.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageScans.Controls.Add(this.listBoxScans);
            this.tabPageScans.Controls.Add(this.ctrlNPictureScanRun);
            this.tabPageScans.Controls.Add(this.ctrlNPictureScanRemove);
            this.tabPageScans.Location = new System.Drawing.Point(4, 22);
            this.tabPageScans.Name = "tabPageScans";
            this.tabPageScans.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScans.Size = new System.Drawing.Size(332, 224);
            this.tabPageScans.TabIndex = 2;
            this.tabPageScans.Text = "Scans";
            // 
            // listBoxScans
            // 
            this.listBoxScans.FormattingEnabled = true;
            this.listBoxScans.Location = new System.Drawing.Point(6, 6);
            this.listBoxScans.Name = "listBoxScans";
            this.listBoxScans.Size = new System.Drawing.Size(320, 186);
            this.listBoxScans.TabIndex = 0;
            // 
            // ctrlNPictureScanRun
            // 
            this.ctrlNPictureScanRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureScanRun.HideText = false;
            this.ctrlNPictureScanRun.Location = new System.Drawing.Point(6, 196);
            this.ctrlNPictureScanRun.Name = "ctrlNPictureScanRun";
            this.ctrlNPictureScanRun.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureScanRun.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureScanRun.TabIndex = 1;
            this.ctrlNPictureScanRun.Text = "Run";
            this.ctrlNPictureScanRun.ToolTipString = "";
            this.ctrlNPictureScanRun.Click += new System.EventHandler(this.ctrlNPictureScanRun_Click);
            // 
            // ctrlNPictureScanRemove
            // 
            this.ctrlNPictureScanRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureScanRemove.HideText = false;
            this.ctrlNPictureScanRemove.Location = new System.Drawing.Point(112, 196);
            this.ctrlNPictureScanRemove.Name = "ctrlNPictureScanRemove";
            this.ctrlNPictureScanRemove.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureScanRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureScanRemove.TabIndex = 2;
            this.ctrlNPictureScanRemove.Text = "Remove";
            this.ctrlNPictureScanRemove.ToolTipString = "";
            this.ctrlNPictureScanRemove.Click += new System.EventHandler(this.ctrlNPictureScanRemove_Click);
            // 
            // tabPageTours
            // 
            this.tabPageTours.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageTours.Controls.Add(this.listBoxTours);
            this.tabPageTours.Controls.Add(this.ctrlNPictureTourRun);
            this.tabPageTours.Controls.Add(this.ctrlNPictureTourAdd);
            this.tabPageTours.Controls.Add(this.ctrlNPictureTourRemove);
            this.tabPageTours.Location = new System.Drawing.Point(4, 22);
            this.tabPageTours.Name = "tabPageTours";
            this.tabPageTours.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTours.Size = new System.Drawing.Size(332, 224);
            this.tabPageTours.TabIndex = 3;
            this.tabPageTours.Text = "Tours";
            // 
            // listBoxTours
            // 
            this.listBoxTours.FormattingEnabled = true;
            this.listBoxTours.Location = new System.Drawing.Point(6, 6);
            this.listBoxTours.Name = "listBoxTours";
            this.listBoxTours.Size = new System.Drawing.Size(320, 186);
            this.listBoxTours.TabIndex = 0;
            // 
            // ctrlNPictureTourRun
            // 
            this.ctrlNPictureTourRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureTourRun.HideText = false;
            this.ctrlNPictureTourRun.Location = new System.Drawing.Point(6, 196);
            this.ctrlNPictureTourRun.Name = "ctrlNPictureTourRun";
            this.ctrlNPictureTourRun.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureTourRun.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureTourRun.TabIndex = 1;
            this.ctrlNPictureTourRun.Text = "Run";
            this.ctrlNPictureTourRun.ToolTipString = "";
            this.ctrlNPictureTourRun.Click += new System.EventHandler(this.ctrlNPictureTourRun_Click);
            // 
            // ctrlNPictureTourAdd
            // 
            this.ctrlNPictureTourAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureTourAdd.HideText = false;
            this.ctrlNPictureTourAdd.Location = new System.Drawing.Point(112, 196);
            this.ctrlNPictureTourAdd.Name = "ctrlNPictureTourAdd";
            this.ctrlNPictureTourAdd.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureTourAdd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureTourAdd.TabIndex = 2;
            this.ctrlNPictureTourAdd.Text = "Add";
            this.ctrlNPictureTourAdd.ToolTipString = "";
            this.ctrlNPictureTourAdd.Click += new System.EventHandler(this.ctrlNPictureTourAdd_Click);
            // 
            // ctrlNPictureTourRemove
            // 
            this.ctrlNPictureTourRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureTourRemove.HideText = false;
            this.ctrlNPictureTourRemove.Location = new System.Drawing.Point(218, 196);
            this.ctrlNPictureTourRemove.Name = "ctrlNPictureTourRemove";
            this.ctrlNPictureTourRemove.Size = new System.Drawing.Size(100, 22);
            this.ctrlNPictureTourRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureTourRemove.TabIndex = 3;
            this.ctrlNPictureTourRemove.Text = "Remove";
            this.ctrlNPictureTourRemove.ToolTipString = "";
            this.ctrlNPictureTourRemove.Click += new System.EventHandler(this.ctrlNPictureTourRemove_Click);
            // 
            // ctrlNPictureNorth
            // 
            this.ctrlNPictureNorth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureNorth.HideText = false;
            this.ctrlNPictureNorth.Location = new System.Drawing.Point(12, 268);
            this.ctrlNPictureNorth.Name = "ctrlNPictureNorth";
            this.ctrlNPictureNorth.Size = new System.Drawing.Size(106, 22);
            this.ctrlNPictureNorth.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureNorth.TabIndex = 1;
            this.ctrlNPictureNorth.Text = "North position";
            this.ctrlNPictureNorth.ToolTipString = "";
            this.ctrlNPictureNorth.Click += new System.EventHandler(this.ctrlNPictureNorth_Click);
            // 
            // ctrlNPictureSetHome
            // 
            this.ctrlNPictureSetHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureSetHome.HideText = false;
            this.ctrlNPictureSetHome.Location = new System.Drawing.Point(124, 268);
            this.ctrlNPictureSetHome.Name = "ctrlNPictureSetHome";
            this.ctrlNPictureSetHome.Size = new System.Drawing.Size(106, 22);
            this.ctrlNPictureSetHome.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureSetHome.TabIndex = 2;
            this.ctrlNPictureSetHome.Text = "Set home";
            this.ctrlNPictureSetHome.ToolTipString = "";
            this.ctrlNPictureSetHome.Click += new System.EventHandler(this.ctrlNPictureSetHome_Click);
            // 
            // ctrlNPictureResetHome
            // 
            this.ctrlNPictureResetHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureResetHome.HideText = false;
            this.ctrlNPictureResetHome.Location = new System.Drawing.Point(236, 268);
            this.ctrlNPictureResetHome.Name = "ctrlNPictureResetHome";
            this.ctrlNPictureResetHome.Size = new System.Drawing.Size(106, 22);
            this.ctrlNPictureResetHome.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureResetHome.TabIndex = 3;
            this.ctrlNPictureResetHome.Text = "Reset home";
            this.ctrlNPictureResetHome.ToolTipString = "";
            this.ctrlNPictureResetHome.Click += new System.EventHandler(this.ctrlNPictureResetHome_Click);
            // 
            // _5000seriesPtzAdvance
            // 
            this.ClientSize = new System.Drawing.Size(356, 300);
            this.Controls.Add(this.ctrlNPictureNorth);
            this.Controls.Add(this.ctrlNPictureSetHome);
            this.Controls.Add(this.ctrlNPictureResetHome);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_5000seriesPtzAdvance";
            this.Text = "Advanced";
            this.Load += new System.EventHandler(this._5000seriesPtzAdvance_Load);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPagePresets;
        private System.Windows.Forms.ListBox listBoxPresets;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicturePresetRun;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicturePresetRemove;
        private System.Windows.Forms.TabPage tabPageTracks;
        private System.Windows.Forms.ListBox listBoxTracks;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureTrackRun;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureTrackAdd;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureTrackRemove;
        private System.Windows.Forms.TabPage tabPageScans;
        private System.Windows.Forms.ListBox listBoxScans;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureScanRun;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureScanRemove;
        private System.Windows.Forms.TabPage tabPageTours;
        private System.Windows.Forms.ListBox listBoxTours;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureTourRun;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureTourAdd;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureTourRemove;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureNorth;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureSetHome;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureResetHome;
    }
}
