/*
 * Builds a settings page from a tree of node objects in up to four groups and, when a node is
 * selected, shows that node's panel docked in the right-hand area. Panels are built lazily from a
 * table of makers keyed by node type and cached per type, so returning to a node reuses its panel.
 * The panel shown, when it implements IClose, becomes the target that IsChanged, Save, Reset and
 * GetInfoChange forward to. The automatic login panel is a static instance kept outside the cache,
 * and the keyboard controller panel is built while the tree is built and placed in the cache then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Config.Config_GUI.Nodes;
using Quasaren.Config.Config_GUI.Nodes.ApplicationConfig;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The general settings page: a tree of the settings nodes on the left and, on the right, the
    /// panel of the node selected. Leaving a panel with unsaved changes asks whether to save them.
    /// </summary>
    public class Configure : NBaseControl, IClose, ISave, ISelectedElement
    {
        /// <summary>
        /// The automatic login panel, shared with the user editor, which saves it with the user.
        /// </summary>
        public static AutoLoginConfig CtrlAutoLogin
        {
            get
            {
                // A panel disposed along with some other page is replaced here, so callers never
                // get a dead control.
                if (ctrlAutoLogin == null || ctrlAutoLogin.IsDisposed)
                    ctrlAutoLogin = new AutoLoginConfig();
                return ctrlAutoLogin;
            }
        }
        /// <summary>
        /// Static, so every Configure page and the user editor share one instance.
        /// </summary>
        private static AutoLoginConfig ctrlAutoLogin;

        private TreeView treeView_nodes;
        private Panel panel_control;
        /// <summary>
        /// Null when no node is selected, or when the selected node has no panel or its panel does
        /// not implement IClose; the IClose members then return their defaults.
        /// </summary>
        private IClose actuallyUsingIClose;
        /// <summary>
        /// Keyed by node type, not node instance, so each node type gets one panel; this holds
        /// because BuildTree adds each node type once.
        /// </summary>
        private readonly Dictionary<Type, Control> panels = new Dictionary<Type, Control>();

        public Configure()
        {
            InitializeComponent();
            // BuildTree fills treeView_nodes, so it must run after InitializeComponent has created
            // it.
            BuildTree();
        }

        /// <summary>
        /// The panel shown now; IsChanged, Save and Reset act on it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IClose ActuallyUsingIClose
        {
            get { return actuallyUsingIClose; }
            set { actuallyUsingIClose = value; }
        }

        /// <summary>
        /// The tree of settings nodes.
        /// </summary>
        public TreeView Tree
        {
            get { return treeView_nodes; }
        }

        private void BuildTree()
        {
            NodeQuasaren general = new NodeQuasaren();
            general.Nodes.Add(new AutologinNode());
            general.Nodes.Add(new SecondPassword());
            general.Nodes.Add(new SleeperNode());
            // The log view settings belong to the log system's database; without one there is
            // nothing to set.
            if (Root.LogSystemObject != null && Root.LogSystemObject.DbViewSettings != null)
                general.Nodes.Add(new LogsSettingsNode());
            general.Nodes.Add(new QuasarenLogSettingsNode());
            general.Nodes.Add(new CurrLogSettingsNode());
            general.Nodes.Add(new ExportConfigNode());
            general.Nodes.Add(new EventSnapshotsNode());
            general.Nodes.Add(new IOWindowManagementNode());
            general.Nodes.Add(new DisplaySettingsNode());
            general.Nodes.Add(new OperatingSystemNode());
            general.Nodes.Add(new ApplicationPathsNode());
            general.Nodes.Add(new ConnectionManagementNode());
            general.Nodes.Add(new PosConfigNode());
            general.Nodes.Add(new RecorderTypeNode());
            // The recorder of the camera selected in the program (its disk space and diagnostic).
            general.Nodes.Add(new RecorderNode { SelectCameraChanel = Root.SelectCameraChanel as Quasaren.Common.Interfaces.Devices.ICamera });
            // Only the general group is expanded; the other groups start collapsed.
            treeView_nodes.Nodes.Add(general);
            general.Expand();
            QuasarenCommunicationNode communication = new QuasarenCommunicationNode();
            communication.Nodes.Add(new SmtpConfigNode());
            communication.Nodes.Add(new FtpSettingsNode());
            communication.Nodes.Add(new ModemSettingsNode());
            communication.Nodes.Add(new WebConfigNode());
            communication.Nodes.Add(new FirewallNode());
            treeView_nodes.Nodes.Add(communication);
            NodeOther other = new NodeOther();
            other.Nodes.Add(new Nodes.WatchDog());
            other.Nodes.Add(new BackupConfigNode());
            // The keyboard controller's page is the one the node holds; there is one only when a
            // controller is configured.
            if (Root.Controller != null)
            {
                // Built here rather than in panelMakers because the panel needs the controller
                // attached; caching it under ControllerSettingsNode lets GetPanel find it without
                // a maker.
                ControllerConfig controllerConfig = new ControllerConfig();
                controllerConfig.InitController(Root.Controller);
                controllerConfig.AttachController();
                panels.Add(typeof(ControllerSettingsNode), controllerConfig);
                other.Nodes.Add(new ControllerSettingsNode(controllerConfig));
            }
            treeView_nodes.Nodes.Add(other);
            // The test mode group is added only in test mode, so the DevelopNode maker is reached
            // only then.
            if (Quasaren.Common.Static.Version.TestMode)
            {
                NodeTestMod testMode = new NodeTestMod();
                testMode.Nodes.Add(new DevelopNode());
                treeView_nodes.Nodes.Add(testMode);
            }
        }

        /// <summary>
        /// How the panel of each settings node is made. Each panel is made in its own method, so a
        /// panel whose type cannot load (a WPF folder dialog, on Mono) fails only when its node is
        /// chosen.
        /// </summary>
        private static readonly Dictionary<Type, Func<Control>> panelMakers = new Dictionary<Type, Func<Control>>
        {
            { typeof(SecondPassword), () => new SecondPasswordConfigure() },
            { typeof(SleeperNode), () => new SleeperConfig() },
            { typeof(LogsSettingsNode), () => new CtrlDbSettings { DbViewSettings = Root.LogSystemObject.DbViewSettings } },
            { typeof(QuasarenLogSettingsNode), () => { CtrlNmslog nmslog = new CtrlNmslog(); nmslog.BindingWithData(Quasaren.LogSystem.LogSystem_Engine.Nlog.NlogConfiguration.LoadStatic()); return nmslog; } },
            { typeof(CurrLogSettingsNode), () => new Quasaren.LogSystem.LogSystem_GUI.LogControls.CtrlConfigCurrentEventList() },
            { typeof(ExportConfigNode), () => new CtrlExportConfigure() },
            { typeof(EventSnapshotsNode), () => new CtrlEventSnapshotsSettings { Setup = ModulesSetup.LoadFromFile() ?? new ModulesSetup() } },
            { typeof(IOWindowManagementNode), () => new CtrlEventsWindowManagementConfig() },
            { typeof(DisplaySettingsNode), () => new CtrlVideoPanelCfg { Settings = Quasaren.Video.DisplayConfig.LoadConfig() } },
            { typeof(OperatingSystemNode), () => new Quasaren.Config.Config_GUI.Controls.ApplicationConfig.CtrlOperatingSystem() },
            { typeof(ApplicationPathsNode), () => new CtrlApplicationPaths() },
            { typeof(ConnectionManagementNode), () => new Quasaren.Config.Config_GUI.Controls.ApplicationConfig.ConnectionManagementCfg() },
            { typeof(PosConfigNode), () => new PosConfig() },
            { typeof(RecorderTypeNode), () => new RecorderTypeConfigure() },
            { typeof(DevelopNode), () => new CtrlDevelop() },
            { typeof(RecorderNode), () => new Quasaren.FileSystem.NRecorder_GUI.Controls.RecorderControl { SelectCameraChanel = Root.SelectCameraChanel as Quasaren.Common.Interfaces.Devices.ICamera } },
            { typeof(SmtpConfigNode), () => new Quasaren.Net.SMTP_GUI.Controls.CtrlSMTPConfig(true) },
            { typeof(FtpSettingsNode), () => new Quasaren.Net.FTPClient_GUI.Controls.CtrlFTPClientConfig(true) },
            { typeof(ModemSettingsNode), () => new CtrlModemSettings(LoadModemSettings()) },
            // The function server on 558 is also Root.HttpServer: one page edits it.
            { typeof(WebConfigNode), () => new Quasaren.Net.ApplicationServers.Controls.CtrlWWWFunctionServer() },
            { typeof(FirewallNode), () => new Firewall_GUI.Controls.FirewallControl() },
            { typeof(Nodes.WatchDog), () => new WatchDogConfigure { Watchdog = Root.BaseQuasarenRoot.WatchDog } },
            { typeof(BackupConfigNode), () => new Quasaren.BackUpWriter.BackUpWriterCommon.Controls.CtrlBackup_VSS() },
        };

        /// <summary>
        /// The modem settings saved in the configuration, or new ones.
        /// </summary>
        private static Quasaren.Devices.ModemSettings LoadModemSettings()
        {
            Quasaren.Devices.ModemSettings settings;
            // A successful load that yields null still falls back to fresh settings.
            if (global::Quasaren.Vss.Configuration.Storage.Load(out settings) && settings != null)
                return settings;
            return new Quasaren.Devices.ModemSettings();
        }

        /// <summary>
        /// The panel of a settings node, made on first use; null for a node without a panel.
        /// </summary>
        private Control GetPanel(TreeNode node)
        {
            // Returned before the cache lookup, so the shared panel never enters panels and is not
            // disposed with the cached panels.
            if (node is AutologinNode)
                return CtrlAutoLogin;
            Control panel = null;
            Func<Control> maker;
            // Returns null for a null node, the cached panel for a known type, and null for a type
            // without a maker; a failed TryGetValue leaves panel null. Example: selecting the
            // NodeOther group header finds neither a cache entry nor a maker, so the right-hand
            // area is cleared.
            if (node == null || panels.TryGetValue(node.GetType(), out panel) || !panelMakers.TryGetValue(node.GetType(), out maker))
                return panel;
            // If the maker throws, nothing is cached and the next selection tries again.
            panel = maker();
            panels.Add(node.GetType(), panel);
            return panel;
        }

        private void treeView_nodes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The panel being left is asked about its unsaved changes first.
            Static.AskSaveSelected(actuallyUsingIClose);
            Control panel = GetPanel(e.Node);
            panel_control.SuspendLayout();
            // Clear only detaches the old panel; it stays alive in panels for reuse.
            panel_control.Controls.Clear();
            // Assigned even when null, so the IClose members stop acting on the panel that was
            // left.
            actuallyUsingIClose = panel as IClose;
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                panel_control.Controls.Add(panel);
                if (actuallyUsingIClose != null)
                {
                    // The node is set before Reset, and Reset runs every time a panel is shown,
                    // including a cached one.
                    actuallyUsingIClose.Node = e.Node;
                    actuallyUsingIClose.Reset();
                }
            }
            panel_control.ResumeLayout();
        }

        #region IClose Members
        /// <summary>
        /// With no IClose panel shown, the page reports no changes.
        /// </summary>
        public bool IsChanged()
        {
            return actuallyUsingIClose != null && actuallyUsingIClose.IsChanged();
        }

        /// <summary>
        /// Nothing to save counts as success.
        /// </summary>
        public bool Save()
        {
            if (actuallyUsingIClose != null)
                return actuallyUsingIClose.Save();
            return true;
        }

        /// <summary>
        /// As with Save, having no panel counts as a successful reset.
        /// </summary>
        public bool Reset()
        {
            if (actuallyUsingIClose != null)
                return actuallyUsingIClose.Reset();
            return true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNode Node
        {
            // Always the tree's current selection; values assigned to Node are ignored.
            get { return treeView_nodes.SelectedNode; }
            set { }
        }

        public string GetInfoChange()
        {
            // An empty string when no IClose panel is shown.
            return actuallyUsingIClose != null ? actuallyUsingIClose.GetInfoChange() : "";
        }
        #endregion

        #region ISelectedElement Members
        /// <summary>
        /// The general settings do not follow the object selected in the program.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
        }

        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The shared automatic login panel outlives this page.
                panel_control.Controls.Remove(ctrlAutoLogin);
                // Cached panels that are not shown are not children of this control, so they are
                // disposed explicitly; the panel currently shown is among them.
                foreach (Control panel in panels.Values)
                    panel.Dispose();
                panels.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tree docked on the left at 244 pixels wide and the scrolling panel area
        /// filling the rest, and connects AfterSelect to the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView_nodes = new System.Windows.Forms.TreeView();
            this.panel_control = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // treeView_nodes
            // 
            this.treeView_nodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.treeView_nodes.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView_nodes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.treeView_nodes.HideSelection = false;
            this.treeView_nodes.Location = new System.Drawing.Point(0, 0);
            this.treeView_nodes.Name = "treeView_nodes";
            this.treeView_nodes.Size = new System.Drawing.Size(244, 557);
            this.treeView_nodes.TabIndex = 0;
            this.treeView_nodes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_nodes_AfterSelect);
            // 
            // panel_control
            // 
            this.panel_control.AutoScroll = true;
            this.panel_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_control.Location = new System.Drawing.Point(244, 0);
            this.panel_control.Name = "panel_control";
            this.panel_control.Size = new System.Drawing.Size(946, 557);
            this.panel_control.TabIndex = 1;
            // 
            // Configure
            // 
            this.Controls.Add(this.panel_control);
            this.Controls.Add(this.treeView_nodes);
            this.Name = "Configure";
            this.Size = new System.Drawing.Size(1190, 557);
            this.ResumeLayout(false);
        }
    }
}
