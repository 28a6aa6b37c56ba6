using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Quasaren.Forms.FenvaZa
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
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
        private ToolStripMenuItem menuLogOut;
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
        private ToolStripMenuItem menuServersConfig;
        private ToolStripMenuItem menuConfiguration;
        private ToolStripMenuItem menuScenarios;
        private ToolStripMenuItem menuBackup;
        private ToolStripMenuItem menuVideo3;
        private ToolStripMenuItem menuVideo4;
        private ToolStripMenuItem menuVideo5;
        private ToolStripMenuItem menuVideo6;
        private ToolStripMenuItem menuEvents;
        private ToolStripMenuItem menuSchedule;
        private ToolStripMenuItem menuPos;
        private ToolStripMenuItem menuPtz;
        private ToolStripMenuItem menuProperties;
        private ToolStripMenuItem menuDisks;
        private ToolStripMenuItem menuEventList;
        private ToolStripMenuItem menuRecordingsInfo;
        private ToolStripMenuItem menuRecorderDevices;
        private ToolStripMenuItem menuDiagnostics;
        private ToolStripMenuItem menuDeviceDiagnostic;
        private ToolStripMenuItem menuDigitalIO;
        private ToolStripMenuItem menuClients;
        private ToolStripMenuItem menuGrants;
        private ToolStripMenuItem menuPlaybackClients;
        private DockContent configuration;
        private Form scenarios;
        private DockContent ptz;
        private DockContent properties;
        private DockContent disks;
        private global::Quasaren.Pos.Forms.FormPos pos;
        private FormDiag deviceDiagnostic;

        public FormQuasaren()
        {
            InitializeComponent();
            // The panel the video log shows in when it is asked for while closed.
            Root.ParentPanel = dockPanel;
            // The live video wall, window 1, docked as a document.
            Root.Windows.ShowVideo1 = () =>
            {
                global::Quasaren.Forms.FormVideoPtzPrimary.CreateInstance(dockPanel);
                Root.Windows.Video1Form = Reopenable(global::Quasaren.Forms.FormVideoPtzPrimary.Instance, Root.Windows.Video1Form, global::Quasaren.Forms.FormVideoPtzPrimary.TrashInstance);
            };
            // The video log (window 2): the event lists, the maps and the POS window open
            // cameras and recordings in it.
            Root.Windows.CreateFormVideo2 = () =>
            {
                if (Root.Windows.Video2Form == null || Root.Windows.Video2Form.IsDisposed)
                {
                    var form = new global::Quasaren.Video.VideoLog.VideoForm();
                    Root.Windows.Video2Form = form;
                    form.FormClosed += (s, e) => { if (Root.Windows.Video2Form == form) Root.Windows.Video2Form = null; };
                    ShowWindow(form);
                }
            };
            Root.Windows.ShowVideo2 = () =>
            {
                Root.Windows.CreateFormVideo2();
                ((DockContent)Root.Windows.Video2Form).Activate();
            };
            // The video windows 3 to 6, docked as documents, and the 1x1 window of one camera.
            Root.Windows.ShowVideo3 = () =>
            {
                global::Quasaren.Forms.FormVideoPtz_3.CreateInstance(dockPanel);
                Root.Windows.Video3Form = Reopenable(global::Quasaren.Forms.FormVideoPtz_3.Instance, Root.Windows.Video3Form, global::Quasaren.Forms.FormVideoPtz_3.TrashInstance);
            };
            Root.Windows.ShowVideo4 = () =>
            {
                global::Quasaren.Forms.FormVideoPtz_4.CreateInstance(dockPanel);
                Root.Windows.Video4Form = Reopenable(global::Quasaren.Forms.FormVideoPtz_4.Instance, Root.Windows.Video4Form, global::Quasaren.Forms.FormVideoPtz_4.TrashInstance);
            };
            Root.Windows.ShowVideo5 = () =>
            {
                global::Quasaren.Forms.FormVideoPtz_5.CreateInstance(dockPanel);
                Root.Windows.Video5Form = Reopenable(global::Quasaren.Forms.FormVideoPtz_5.Instance, Root.Windows.Video5Form, global::Quasaren.Forms.FormVideoPtz_5.TrashInstance);
            };
            Root.Windows.ShowVideo6 = () =>
            {
                global::Quasaren.Forms.FormVideoPtz_6.CreateInstance(dockPanel);
                Root.Windows.Video6Form = Reopenable(global::Quasaren.Forms.FormVideoPtz_6.Instance, Root.Windows.Video6Form, global::Quasaren.Forms.FormVideoPtz_6.TrashInstance);
            };
            Root.Windows.ShowFormVideo1x1 = camera => global::Quasaren.Forms.FormVideoWindow.ShowVideo(dockPanel, camera);
            // The player, docked as a document; hidden at the side when no playback is left.
            // Built and shown on this window's thread: the video log starts playback from a pool thread.
            Root.Windows.ShowPlayer = () => Invoke((Action)(() => ShowWindow(Root.Windows.CreatePlayer())));
            // The VideoTec controller opens the player when playback starts in its live mode.
            Root.Windows.CreateFormPlayer = Root.Windows.ShowPlayer;
            Root.Windows.SetPlayerAutoHide = () =>
            {
                if (Root.Windows.PlayerControl != null && !Root.Windows.PlayerControl.IsDisposed && Root.Windows.PlayerControl.DockPanel != null)
                    Root.Windows.PlayerControl.DockState = DockState.DockBottomAutoHide;
            };
            // The exports: AVI (the player opens its own only while none is open), DAT, records.
            Root.Windows.ShowAviExport = () =>
            {
                var form = new global::AviBackup_GUI.AviBackup();
                Root.Windows.AviExportForm = form;
                form.FormClosed += (s, e) => Root.Windows.AviExportForm = null;
                form.Show(this);
            };
            Root.Windows.ShowDatExport = () => new global::DatBackup_GUI.DatBackup().Show(this);
            Root.Windows.ShowRecordExport = () => new global::RecordBackup_GUI.RecordBackupForm().Show(this);
            // The servers' diagnostic windows: RTSP, playback, web clients.
            Root.Windows.ShowRtspDiagnostic = () => ShowWindow(new global::Quasaren.Net.QuasarenRtspServer.ZalriRen.RtspServerControl());
            Root.Windows.ShowPlaybackServerDiagnostic = () => new global::Quasaren.Net.PlaybackServer.PlaybackServer_GUI.PlaybackServerControl().Show(this);
            Root.Windows.ShowQuasarenServerDiagnostic = () => new global::Quasaren.Net.QuasarenServer.ZalveMex.QuasarenServerControl().Show(this);
            Root.Windows.ShowWebServerDiagnostic = () => ShowWindow(new global::WebAppDiagnostics.WebAppServerDiagnostic());
            // A server double-clicked on a map: the device list shows that device expanded, the others collapsed.
            Root.Windows.CollapseAllonDeviceList = (sender, device) =>
            {
                ShowDeviceList();
                ((global::Quasaren.Common.Interfaces.ICollapsingNodes)deviceList.Controls[0]).OnlyOneExpand(device);
            };
        }

        /// <summary>
        /// File > Log out: the start's log out, then its login window (false when nobody logged in
        /// again, which closes the main window).
        /// </summary>
        public Func<bool> LogOut { get; set; }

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
            this.menuLogOut = new ToolStripMenuItem();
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
            this.menuServersConfig = new ToolStripMenuItem();
            this.menuConfiguration = new ToolStripMenuItem();
            this.menuScenarios = new ToolStripMenuItem();
            this.menuBackup = new ToolStripMenuItem();
            this.menuVideo3 = new ToolStripMenuItem();
            this.menuVideo4 = new ToolStripMenuItem();
            this.menuVideo5 = new ToolStripMenuItem();
            this.menuVideo6 = new ToolStripMenuItem();
            this.menuEvents = new ToolStripMenuItem();
            this.menuSchedule = new ToolStripMenuItem();
            this.menuPos = new ToolStripMenuItem();
            this.menuPtz = new ToolStripMenuItem();
            this.menuProperties = new ToolStripMenuItem();
            this.menuDisks = new ToolStripMenuItem();
            this.menuEventList = new ToolStripMenuItem();
            this.menuRecordingsInfo = new ToolStripMenuItem();
            this.menuRecorderDevices = new ToolStripMenuItem();
            this.menuDiagnostics = new ToolStripMenuItem();
            this.menuDeviceDiagnostic = new ToolStripMenuItem();
            this.menuDigitalIO = new ToolStripMenuItem();
            this.menuClients = new ToolStripMenuItem();
            this.menuGrants = new ToolStripMenuItem();
            this.menuPlaybackClients = new ToolStripMenuItem();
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
            this.menuMain.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuView, this.menuExports, this.menuServers, this.menuDiagnostics });
            this.menuMain.Name = "menuMain";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] { this.menuConfiguration, this.menuScenarios, this.menuBackup, this.menuLicenses, this.menuLogOut, this.menuExit });
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "File";
            this.menuFile.DropDownOpening += menu_DropDownOpening;
            // The configuration (ControlConfigure: devices, schedules, users, general settings).
            this.menuConfiguration.Name = "menuConfiguration";
            this.menuConfiguration.Text = "Configuration";
            this.menuConfiguration.Click += (s, e) => ShowConfiguration();
            // The input/output scenarios (CtrlInputOutput) in a window of their own: docked,
            // DockPanelSuite throws under Mono (DockPane.ActiveContent).
            this.menuScenarios.Name = "menuScenarios";
            this.menuScenarios.Text = "Events configuration";
            this.menuScenarios.Click += (s, e) => ShowScenarios();
            // The configuration's backup, exported to a file.
            this.menuBackup.Name = "menuBackup";
            this.menuBackup.Text = "Configuration backup";
            this.menuBackup.Click += (s, e) => new global::Quasaren.BackUpWriter.BackUpWriter_GUI.Forms.FormBackup().Show(this);
            this.menuLicenses.Name = "menuLicenses";
            this.menuLicenses.Text = "Licences";
            this.menuLicenses.Click += (s, e) => { using (var form = new global::Licensing.GUI.Forms.FormLicenses()) form.ShowDialog(this); };
            this.menuLogOut.Name = "menuLogOut";
            this.menuLogOut.Text = "Log out";
            this.menuLogOut.Click += (s, e) => { if (LogOut != null && !LogOut()) Close(); };
            this.menuExit.Name = "menuExit";
            this.menuExit.Text = "Exit";
            this.menuExit.Click += (s, e) => Close();
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new ToolStripItem[] { this.menuVideo1, this.menuVideo2, this.menuVideo3, this.menuVideo4, this.menuVideo5, this.menuVideo6, this.menuPlayer, this.menuDeviceList, this.menuEvents, this.menuEventList, this.menuSchedule, this.menuPos, this.menuPtz, this.menuProperties, this.menuDisks, this.menuRecorderDevices, this.menuRecordingsInfo, this.menuMaps, this.menuMapEditor });
            this.menuView.Name = "menuView";
            this.menuView.Text = "View";
            this.menuView.DropDownOpening += menu_DropDownOpening;
            this.menuVideo1.Name = "menuVideo1";
            this.menuVideo1.Text = "Video wall";
            this.menuVideo1.Click += (s, e) => Show(Root.Windows.ShowVideo1);
            this.menuVideo2.Name = "menuVideo2";
            this.menuVideo2.Text = "Video log";
            this.menuVideo2.Click += (s, e) => Show(Root.Windows.ShowVideo2);
            this.menuVideo3.Name = "menuVideo3";
            this.menuVideo3.Text = "Video 3";
            this.menuVideo3.Click += (s, e) => Show(Root.Windows.ShowVideo3);
            this.menuVideo4.Name = "menuVideo4";
            this.menuVideo4.Text = "Video 4";
            this.menuVideo4.Click += (s, e) => Show(Root.Windows.ShowVideo4);
            this.menuVideo5.Name = "menuVideo5";
            this.menuVideo5.Text = "Video 5";
            this.menuVideo5.Click += (s, e) => Show(Root.Windows.ShowVideo5);
            this.menuVideo6.Name = "menuVideo6";
            this.menuVideo6.Text = "Video 6";
            this.menuVideo6.Click += (s, e) => Show(Root.Windows.ShowVideo6);
            this.menuPlayer.Name = "menuPlayer";
            this.menuPlayer.Text = "Player";
            this.menuPlayer.Click += (s, e) => Show(Root.Windows.ShowPlayer);
            this.menuDeviceList.Name = "menuDeviceList";
            this.menuDeviceList.Text = "Device list";
            this.menuDeviceList.Click += (s, e) => ShowDeviceList();
            // The current events, one window.
            this.menuEvents.Name = "menuEvents";
            this.menuEvents.Text = "Events";
            this.menuEvents.Click += (s, e) => ShowEvents();
            // The schedule of the camera selected in the device list, one window.
            this.menuSchedule.Name = "menuSchedule";
            this.menuSchedule.Text = "Schedule";
            this.menuSchedule.Click += (s, e) => ShowSchedule();
            // The POS terminals (FormPos), one window.
            this.menuPos.Name = "menuPos";
            this.menuPos.Text = "POS";
            this.menuPos.Click += (s, e) => ShowPos();
            // The PTZ panel of the camera selected in the device list (CtrlPTZ), one window.
            this.menuPtz.Name = "menuPtz";
            this.menuPtz.Text = "PTZ";
            this.menuPtz.Click += (s, e) => ShowPtz();
            // The properties of the object chosen in a window (Root.NPropertyGrid), one window.
            this.menuProperties.Name = "menuProperties";
            this.menuProperties.Text = "Properties";
            this.menuProperties.Click += (s, e) => ShowProperties();
            // The disks (AllDiskViewer, ControlDisk), one window.
            this.menuDisks.Name = "menuDisks";
            this.menuDisks.Text = "Disks";
            this.menuDisks.Click += (s, e) => ShowDisks();
            // The event log with its filter, the recorder's disks by device and camera,
            // the recordings of the devices.
            this.menuEventList.Name = "menuEventList";
            this.menuEventList.Text = "Event log";
            this.menuEventList.Click += (s, e) => ShowWindow(Dock(new global::Quasaren.LogSystem.LogSystem_GUI.LogControls.CtrlEventList(), "Event log"));
            this.menuRecorderDevices.Name = "menuRecorderDevices";
            this.menuRecorderDevices.Text = "Recorder";
            this.menuRecorderDevices.Click += (s, e) => ShowWindow(new global::Quasaren.FileSystem.NRecorder_GUI_2.Forms.DeviceListRecorderForm());
            this.menuRecordingsInfo.Name = "menuRecordingsInfo";
            this.menuRecordingsInfo.Text = "Recordings info";
            this.menuRecordingsInfo.Click += (s, e) => ShowWindow(new global::Quasaren.RecInfo.Forms.FormRecordingsInfo());
            // The maps: the viewer and the editor, for users whose group has maps switched on.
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
            this.menuServers.DropDownItems.AddRange(new ToolStripItem[] { this.menuServersConfig, this.menuRtspDiagnostic, this.menuPlaybackServerDiagnostic, this.menuPlaybackClients, this.menuQuasarenServerDiagnostic, this.menuWebServerDiagnostic });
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
            // The servers' settings, whose pages open the diagnostics above.
            this.menuServersConfig.Name = "menuServersConfig";
            this.menuServersConfig.Text = "Settings";
            this.menuServersConfig.Click += (s, e) => ShowWindow(new global::Quasaren.Net.ApplicationServers.Forms.FormServersConfig());
            // The playback server's clients.
            this.menuPlaybackClients.Name = "menuPlaybackClients";
            this.menuPlaybackClients.Text = "Playback clients";
            this.menuPlaybackClients.Click += (s, e) => ShowWindow(Dock(new global::Quasaren.Net.PlaybackServer.PlaybackServer_GUI.Controls.PlaybackClientList(), "Playback clients"));
            // 
            // menuDiagnostics
            // 
            this.menuDiagnostics.DropDownItems.AddRange(new ToolStripItem[] { this.menuDeviceDiagnostic, this.menuDigitalIO, this.menuClients, this.menuGrants });
            this.menuDiagnostics.Name = "menuDiagnostics";
            this.menuDiagnostics.Text = "Diagnostics";
            // The streams of the camera selected in the device list, one window.
            this.menuDeviceDiagnostic.Name = "menuDeviceDiagnostic";
            this.menuDeviceDiagnostic.Text = "Camera diagnostic";
            this.menuDeviceDiagnostic.Click += (s, e) => ShowDeviceDiagnostic();
            this.menuDigitalIO.Name = "menuDigitalIO";
            this.menuDigitalIO.Text = "Digital inputs and outputs";
            this.menuDigitalIO.Click += (s, e) => ShowWindow(new FormDIO { Devices = Root.BaseQuasarenRoot?.Devices });
            this.menuClients.Name = "menuClients";
            this.menuClients.Text = "Clients";
            this.menuClients.Click += (s, e) => ShowWindow(new FormClients());
            this.menuGrants.Name = "menuGrants";
            this.menuGrants.Text = "Grants";
            this.menuGrants.Click += (s, e) => ShowWindow(new FormGrants());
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
        /// Enables each entry of the menu being opened whose window has registered how it is shown
        /// and which the logged-in user's group is allowed (Group, set in the group editor).
        /// </summary>
        private void menu_DropDownOpening(object sender, EventArgs e)
        {
            global::Quasaren.Common.Base.Accounts.Group group = Root.CurrentLogin?.User?.OwnerGroup;
            menuVideo1.Enabled = Root.Windows.ShowVideo1 != null && group?.Video1 == true;
            menuVideo2.Enabled = Root.Windows.ShowVideo2 != null && group?.Video2 == true;
            menuVideo3.Enabled = Root.Windows.ShowVideo3 != null && group?.Video3 == true;
            menuVideo4.Enabled = Root.Windows.ShowVideo4 != null && group?.Video4 == true;
            menuVideo5.Enabled = Root.Windows.ShowVideo5 != null && group?.Video5 == true;
            menuVideo6.Enabled = Root.Windows.ShowVideo6 != null && group?.Video6 == true;
            menuPlayer.Enabled = Root.Windows.ShowPlayer != null;
            menuMaps.Enabled = menuMapEditor.Enabled = group?.MapsActive == true;
            menuDeviceList.Enabled = group?.DevicesActive == true;
            menuEvents.Enabled = menuEventList.Enabled = group?.LogsActive == true;
            menuPos.Enabled = group?.Pos == true;
            menuRecordingsInfo.Enabled = group?.RecInfo == true;
            menuBackup.Enabled = group?.Backup == true;
            menuExit.Enabled = group?.TurnOffActive == true;
            menuAviExport.Enabled = Root.Windows.ShowAviExport != null;
            menuDatExport.Enabled = Root.Windows.ShowDatExport != null;
            menuRecordExport.Enabled = Root.Windows.ShowRecordExport != null;
            menuRtspDiagnostic.Enabled = Root.Windows.ShowRtspDiagnostic != null;
            menuPlaybackServerDiagnostic.Enabled = Root.Windows.ShowPlaybackServerDiagnostic != null;
            menuQuasarenServerDiagnostic.Enabled = Root.Windows.ShowQuasarenServerDiagnostic != null;
            menuWebServerDiagnostic.Enabled = Root.Windows.ShowWebServerDiagnostic != null;
        }

        /// <summary>
        /// The root's devices and their cameras (CtrlDeviceList), docked as a document; one window.
        /// </summary>
        public void ShowDeviceList()
        {
            if (deviceList == null || deviceList.IsDisposed)
            {
                var list = new global::Quasaren.Forms.Controls.CtrlDeviceList { Dock = DockStyle.Fill };
                deviceList = new DockContent { Text = "Devices", Name = "deviceList" };
                deviceList.Controls.Add(list);
                list.Devices = Root.BaseQuasarenRoot?.Devices;
                list.CameraSelected += (s, e) => CameraSelected(e.Cam);
            }
            ShowWindow(deviceList);
        }

        /// <summary>
        /// A camera chosen in the device list goes to the windows that show one camera: the
        /// schedule, the PTZ panel and the camera diagnostic.
        /// </summary>
        private void CameraSelected(global::Quasaren.Common.Interfaces.Devices.ICamera camera)
        {
            if (Root.FormSchedule != null && !Root.FormSchedule.IsDisposed)
            {
                Root.FormSchedule.Camera = camera;
                Root.FormSchedule.ScheduleContainerEnabled = true;
            }
            if (ptz != null && !ptz.IsDisposed)
                ((global::Quasaren.Forms.Controls.CtrlPTZ)ptz.Controls[0]).Icamera = camera;
            if (deviceDiagnostic != null && !deviceDiagnostic.IsDisposed)
                deviceDiagnostic.DiagControl.DiagItem = camera;
        }

        /// <summary>
        /// The configuration (ControlConfigure), docked as a document; one window. Closing it
        /// with changes asks whether to save them.
        /// </summary>
        public void ShowConfiguration()
        {
            if (configuration == null || configuration.IsDisposed)
            {
                var control = new global::Quasaren.Config.Config_GUI.Controls.ControlConfigure();
                configuration = Dock(control, global::Quasaren.Common.Static.StaticTexts.text_configuration ?? "Configuration");
                configuration.FormClosing += (s, e) => { if (control.IsChanged()) e.Cancel = !control.Closing(); };
            }
            ShowWindow(configuration);
        }

        /// <summary>
        /// The scenario editor (CtrlInputOutput) over the engine the start opened, in the
        /// settings window (FormControlDisplay; the editor has its own OK and Save). Closing it, by
        /// its OK or otherwise, asks about an unsaved page (the editor's TryClose: Yes saves it,
        /// Cancel keeps the window) and saves the scenarios' file; one window.
        /// </summary>
        public void ShowScenarios()
        {
            if (scenarios == null || scenarios.IsDisposed)
            {
                var control = new global::Quasaren.InputOutputModule.InputOutput_GUI.Controls.CtrlInputOutput { Size = new System.Drawing.Size(1200, 800) };
                var window = new FormControlDisplay(control, global::Quasaren.Common.Static.StaticTexts.text_InputOutputConfigure ?? "Events configuration", FormControlDisplay.Buttons.None);
                window.FormClosing += (s, e) =>
                {
                    if (control.TryClose(control))
                        Root.InputOutputEngine.SaveToFile();
                    else
                        e.Cancel = true;
                };
                scenarios = window;
            }
            if (!scenarios.Visible)
                scenarios.Show(this);
            scenarios.Activate();
        }

        /// <summary>
        /// The current events (FormCurrentLog), beside the main window.
        /// </summary>
        public void ShowEvents()
        {
            var form = global::Quasaren.LogSystem.LogSystem_GUI.Forms.FormCurrentLog.Instance;
            if (!form.Visible)
                form.Show(this);
            form.Activate();
        }

        /// <summary>
        /// The schedule window, set as Root.FormSchedule, which the device list reads.
        /// </summary>
        public void ShowSchedule()
        {
            if (Root.FormSchedule == null || Root.FormSchedule.IsDisposed)
            {
                Root.FormSchedule = new global::Quasaren.TorteDor.Forms.FormSchedule();
                Root.FormSchedule.ScheduleContainerEnabled = false;
            }
            ShowWindow(Root.FormSchedule);
        }

        /// <summary>
        /// The POS terminals (FormPos), docked as a document; one window.
        /// </summary>
        public void ShowPos()
        {
            if (pos == null || pos.IsDisposed)
                pos = new global::Quasaren.Pos.Forms.FormPos();
            ShowWindow(pos);
        }

        /// <summary>
        /// The PTZ panel (CtrlPTZ) of the camera selected in the device list; one window.
        /// </summary>
        public void ShowPtz()
        {
            if (ptz == null || ptz.IsDisposed)
            {
                var control = new global::Quasaren.Forms.Controls.CtrlPTZ();
                control.Icamera = Root.SelectCameraChanel as global::Quasaren.Common.Interfaces.Devices.ICamera;
                ptz = Dock(control, "PTZ");
            }
            ShowWindow(ptz);
        }

        /// <summary>
        /// The property grid of the program (Root.NPropertyGrid): the windows show in it the object
        /// chosen in them (the disk panel, whether the grid is shown or not); one window, which
        /// closing hides.
        /// </summary>
        public void ShowProperties()
        {
            CreateProperties();
            ShowWindow(properties);
        }

        private void CreateProperties()
        {
            if (properties == null || properties.IsDisposed)
            {
                var grid = new global::Quasaren.Forms.NBase_GUI.Controls.NPropertyGrid();
                properties = Dock(grid, "Properties");
                properties.HideOnClose = true;
                properties.Disposed += (s, e) => { if (Root.NPropertyGrid == grid) Root.NPropertyGrid = null; };
                Root.NPropertyGrid = grid;
            }
        }

        /// <summary>
        /// The disks (AllDiskViewer and ControlDisk); one window.
        /// </summary>
        public void ShowDisks()
        {
            if (disks == null || disks.IsDisposed)
            {
                var viewer = new global::Quasaren.FileSystem.NRecorder_GUI_2.Controls.AllDiskViewer();
                disks = Dock(viewer, "Disks");
                // The disk panel's Load shows its object in the program's property grid.
                CreateProperties();
                var disk = new global::Quasaren.FileSystem.NExplorer.Control.ControlDisk { Dock = DockStyle.Top };
                disks.Controls.Add(disk);
                viewer.BuildControls();
            }
            ShowWindow(disks);
        }

        /// <summary>
        /// The camera diagnostic (FormDiag) of the camera selected in the device list; one
        /// window.
        /// </summary>
        public void ShowDeviceDiagnostic()
        {
            if (deviceDiagnostic == null || deviceDiagnostic.IsDisposed)
            {
                deviceDiagnostic = new FormDiag();
                deviceDiagnostic.DiagControl.DiagItem = Root.SelectCameraChanel;
            }
            ShowWindow(deviceDiagnostic);
        }

        /// <summary>
        /// A docked window that holds one control, filled.
        /// </summary>
        private static DockContent Dock(Control control, string text)
        {
            var window = new DockContent { Text = text, TabText = text };
            control.Dock = DockStyle.Fill;
            window.Controls.Add(control);
            return window;
        }

        private static void Show(Action show)
        {
            if (show != null)
                show();
        }

        /// <summary>
        /// A video window closed from its tab is disposed: its instance is then dropped, so that
        /// the menu makes a new one.
        /// </summary>
        private static Form Reopenable(Form form, Form before, Action trash)
        {
            if (form != before)
                form.FormClosed += (s, e) => trash();
            return form;
        }
    }
}
