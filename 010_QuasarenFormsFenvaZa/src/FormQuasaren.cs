using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Quasaren.Forms.FenvaZa
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root (041); the static root is meant here.
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The main window: a docking panel that holds the program's windows, and a menu that opens
    /// them. The windows register how they are shown in Root.Windows; an entry whose window has
    /// not registered is greyed out.
    /// </summary>
    public class FormQuasaren : Form
    {
        private DockPanel dockPanel;
        private MenuStrip menuMain;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuLicenses;
        private ToolStripMenuItem menuView;
        private ToolStripMenuItem menuVideo1;
        private ToolStripMenuItem menuDeviceList;
        private ToolStripMenuItem menuMaps;
        private ToolStripMenuItem menuMapEditor;
        private DockContent deviceList;
        private ToolStripMenuItem menuVideo2;
        private ToolStripMenuItem menuPlayer;
        private ToolStripMenuItem menuExports;
        private ToolStripMenuItem menuAviExport;
        private ToolStripMenuItem menuDatExport;
        private ToolStripMenuItem menuRecordExport;
        private ToolStripMenuItem menuServers;
        private ToolStripMenuItem menuRtspDiagnostic;
        private ToolStripMenuItem menuPlaybackServerDiagnostic;
        private ToolStripMenuItem menuQuasarenServerDiagnostic;
        private ToolStripMenuItem menuWebServerDiagnostic;

        public FormQuasaren()
        {
            InitializeComponent();
            // The live video wall (070), window 1, docked as a document.
            Root.Windows.ShowVideo1 = () =>
            {
                global::Quasaren.Forms.FormVideoPtzPrimary.CreateInstance(dockPanel);
                Root.Windows.Video1Form = global::Quasaren.Forms.FormVideoPtzPrimary.Instance;
            };
            // The player (114), docked as a document.
            Root.Windows.ShowPlayer = () => ShowWindow(Root.Windows.CreatePlayer());
            // The exports: AVI (091; the player opens its own only while none is open), DAT (045), records (112).
            Root.Windows.ShowAviExport = () =>
            {
                var form = new global::AviBackup_GUI.AviBackup();
                Root.Windows.AviExportForm = form;
                form.FormClosed += (s, e) => Root.Windows.AviExportForm = null;
                form.Show(this);
            };
            Root.Windows.ShowDatExport = () => new global::DatBackup_GUI.DatBackup().Show(this);
            Root.Windows.ShowRecordExport = () => new global::RecordBackup_GUI.RecordBackupForm().Show(this);
            // The servers' diagnostic windows: RTSP (086), playback (071), web clients (019).
            Root.Windows.ShowRtspDiagnostic = () => ShowWindow(new global::Quasaren.Net.QuasarenRtspServer.ZalriRen.RtspServerControl());
            Root.Windows.ShowPlaybackServerDiagnostic = () => new global::Quasaren.Net.PlaybackServer.PlaybackServer_GUI.PlaybackServerControl().Show(this);
            Root.Windows.ShowWebServerDiagnostic = () => ShowWindow(new global::WebAppDiagnostics.WebAppServerDiagnostic());
        }

        /// <summary>
        /// The panel the program's windows dock into.
        /// </summary>
        public DockPanel DockPanel
        {
            get { return dockPanel; }
        }

        /// <summary>
        /// Shows a window in the main window's docking panel, as a tabbed document.
        /// </summary>
        public void ShowWindow(DockContent window)
        {
            window.Show(dockPanel, DockState.Document);
        }

        private void InitializeComponent()
        {
            this.dockPanel = new DockPanel();
            this.menuMain = new MenuStrip();
            this.menuFile = new ToolStripMenuItem();
            this.menuExit = new ToolStripMenuItem();
            this.menuLicenses = new ToolStripMenuItem();
            this.menuView = new ToolStripMenuItem();
            this.menuVideo1 = new ToolStripMenuItem();
            this.menuDeviceList = new ToolStripMenuItem();
            this.menuMaps = new ToolStripMenuItem();
            this.menuMapEditor = new ToolStripMenuItem();
            this.menuVideo2 = new ToolStripMenuItem();
            this.menuPlayer = new ToolStripMenuItem();
            this.menuExports = new ToolStripMenuItem();
            this.menuAviExport = new ToolStripMenuItem();
            this.menuDatExport = new ToolStripMenuItem();
            this.menuRecordExport = new ToolStripMenuItem();
            this.menuServers = new ToolStripMenuItem();
            this.menuRtspDiagnostic = new ToolStripMenuItem();
            this.menuPlaybackServerDiagnostic = new ToolStripMenuItem();
            this.menuQuasarenServerDiagnostic = new ToolStripMenuItem();
            this.menuWebServerDiagnostic = new ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = DockStyle.Fill;
            this.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel.Name = "dockPanel";
            // Under this package version a panel shows no window until its theme is set.
            this.dockPanel.Theme = new PlainDockTheme();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuView, this.menuExports, this.menuServers });
            this.menuMain.Name = "menuMain";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] { this.menuLicenses, this.menuExit });
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "File";
            this.menuLicenses.Name = "menuLicenses";
            this.menuLicenses.Text = "Licences";
            this.menuLicenses.Click += (s, e) => { using (var form = new global::Licensing.GUI.Forms.FormLicenses()) form.ShowDialog(this); };
            this.menuExit.Name = "menuExit";
            this.menuExit.Text = "Exit";
            this.menuExit.Click += (s, e) => Close();
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new ToolStripItem[] { this.menuVideo1, this.menuVideo2, this.menuPlayer, this.menuDeviceList, this.menuMaps, this.menuMapEditor });
            this.menuView.Name = "menuView";
            this.menuView.Text = "View";
            this.menuView.DropDownOpening += menu_DropDownOpening;
            this.menuVideo1.Name = "menuVideo1";
            this.menuVideo1.Text = "Video wall";
            this.menuVideo1.Click += (s, e) => Show(Root.Windows.ShowVideo1);
            this.menuVideo2.Name = "menuVideo2";
            this.menuVideo2.Text = "Video log";
            this.menuVideo2.Click += (s, e) => Show(Root.Windows.ShowVideo2);
            this.menuPlayer.Name = "menuPlayer";
            this.menuPlayer.Text = "Player";
            this.menuPlayer.Click += (s, e) => Show(Root.Windows.ShowPlayer);
            this.menuDeviceList.Name = "menuDeviceList";
            this.menuDeviceList.Text = "Device list";
            this.menuDeviceList.Click += (s, e) => ShowDeviceList();
            // The maps (110): the viewer and the editor, for users whose group has maps switched on.
            this.menuMaps.Name = "menuMaps";
            this.menuMaps.Text = "Maps";
            this.menuMaps.Click += (s, e) => ShowWindow(new global::Quasaren.Map.Maps.Forms.ViewMap());
            this.menuMapEditor.Name = "menuMapEditor";
            this.menuMapEditor.Text = "Map editor";
            this.menuMapEditor.Click += (s, e) => ShowWindow(new global::Quasaren.Map.Maps.Forms.EditMap());
            // 
            // menuExports
            // 
            this.menuExports.DropDownItems.AddRange(new ToolStripItem[] { this.menuAviExport, this.menuDatExport, this.menuRecordExport });
            this.menuExports.Name = "menuExports";
            this.menuExports.Text = "Exports and backups";
            this.menuExports.DropDownOpening += menu_DropDownOpening;
            this.menuAviExport.Name = "menuAviExport";
            this.menuAviExport.Text = "AVI export";
            this.menuAviExport.Click += (s, e) => Show(Root.Windows.ShowAviExport);
            this.menuDatExport.Name = "menuDatExport";
            this.menuDatExport.Text = "DAT backup";
            this.menuDatExport.Click += (s, e) => Show(Root.Windows.ShowDatExport);
            this.menuRecordExport.Name = "menuRecordExport";
            this.menuRecordExport.Text = "Record backup";
            this.menuRecordExport.Click += (s, e) => Show(Root.Windows.ShowRecordExport);
            // 
            // menuServers
            // 
            this.menuServers.DropDownItems.AddRange(new ToolStripItem[] { this.menuRtspDiagnostic, this.menuPlaybackServerDiagnostic, this.menuQuasarenServerDiagnostic, this.menuWebServerDiagnostic });
            this.menuServers.Name = "menuServers";
            this.menuServers.Text = "Servers";
            this.menuServers.DropDownOpening += menu_DropDownOpening;
            this.menuRtspDiagnostic.Name = "menuRtspDiagnostic";
            this.menuRtspDiagnostic.Text = "RTSP server";
            this.menuRtspDiagnostic.Click += (s, e) => Show(Root.Windows.ShowRtspDiagnostic);
            this.menuPlaybackServerDiagnostic.Name = "menuPlaybackServerDiagnostic";
            this.menuPlaybackServerDiagnostic.Text = "Playback server";
            this.menuPlaybackServerDiagnostic.Click += (s, e) => Show(Root.Windows.ShowPlaybackServerDiagnostic);
            this.menuQuasarenServerDiagnostic.Name = "menuQuasarenServerDiagnostic";
            this.menuQuasarenServerDiagnostic.Text = "Quasaren server";
            this.menuQuasarenServerDiagnostic.Click += (s, e) => Show(Root.Windows.ShowQuasarenServerDiagnostic);
            this.menuWebServerDiagnostic.Name = "menuWebServerDiagnostic";
            this.menuWebServerDiagnostic.Text = "Web server";
            this.menuWebServerDiagnostic.Click += (s, e) => Show(Root.Windows.ShowWebServerDiagnostic);
            // 
            // FormQuasaren
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormQuasaren";
            this.Text = "Quasaren";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Enables each entry of the menu being opened whose window has registered how it is shown.
        /// </summary>
        private void menu_DropDownOpening(object sender, EventArgs e)
        {
            menuVideo1.Enabled = Root.Windows.ShowVideo1 != null;
            menuVideo2.Enabled = Root.Windows.ShowVideo2 != null;
            menuPlayer.Enabled = Root.Windows.ShowPlayer != null;
            menuMaps.Enabled = menuMapEditor.Enabled = Root.CurrentLogin?.User?.OwnerGroup?.MapsActive == true;
            menuAviExport.Enabled = Root.Windows.ShowAviExport != null;
            menuDatExport.Enabled = Root.Windows.ShowDatExport != null;
            menuRecordExport.Enabled = Root.Windows.ShowRecordExport != null;
            menuRtspDiagnostic.Enabled = Root.Windows.ShowRtspDiagnostic != null;
            menuPlaybackServerDiagnostic.Enabled = Root.Windows.ShowPlaybackServerDiagnostic != null;
            menuQuasarenServerDiagnostic.Enabled = Root.Windows.ShowQuasarenServerDiagnostic != null;
            menuWebServerDiagnostic.Enabled = Root.Windows.ShowWebServerDiagnostic != null;
        }

        /// <summary>
        /// The root's devices and their cameras (070 CtrlDeviceList), docked as a document; one window.
        /// </summary>
        public void ShowDeviceList()
        {
            if (deviceList == null || deviceList.IsDisposed)
            {
                var list = new global::Quasaren.Forms.Controls.CtrlDeviceList { Dock = DockStyle.Fill };
                deviceList = new DockContent { Text = "Devices", Name = "deviceList" };
                deviceList.Controls.Add(list);
                list.Devices = Root.BaseQuasarenRoot?.Devices;
            }
            ShowWindow(deviceList);
        }

        private static void Show(Action show)
        {
            if (show != null)
                show();
        }
    }
}
