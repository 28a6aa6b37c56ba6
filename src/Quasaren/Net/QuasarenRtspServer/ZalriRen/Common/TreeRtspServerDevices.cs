/*
 * Shows devices and their cameras in a tree grid, keeps the visible camera rows refreshed, and
 * keeps camera selection in step with other windows. On Load it restores the saved column layout,
 * builds one node per device from the global device list, and only then sets isLoad, which allows
 * column-width changes to be saved. A one-second timer refreshes camera rows. Clicking a camera
 * row stores it in cnSelect and broadcasts it, and SelectObject handles selections coming from
 * elsewhere. The context menu sets or clears a whole checkbox column, chosen by the last
 * mouse-down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Common
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Implements ISelectedElement so the shared window list can push selections into this control
    /// through SelectObject and check IsDisposedObject.
    /// </summary>
    public class TreeRtspServerDevices : UserControl, Quasaren.Common.Interfaces.ISelectedElement
    {


        #region texts

        /// <summary>
        /// Default English header texts. They are ordinary fields, so the globalizer call in the
        /// constructor runs before TranslateTableHeader copies them into the columns.
        /// </summary>
        private string text_TablePath = "Path";
        private string text_TableLastConnect = "Last connect";
        private string text_TableActiveConnect = "Active";
        private string text_TableTotalConnect = "Total";
        private string text_TableON_OFF = "On/Off";
        private string text_TableVideo = "Video";
        private string text_TableAudi = "Audio";
        private string text_TableOther = "Other";

        /// <summary>
        /// Replaces the designer header texts once the columns exist. Camera and Description take
        /// shared texts from StaticTexts, the others take the fields above, and colAuthorizationReq
        /// keeps its designer text.
        /// </summary>
        private void TranslateTableHeader()
        {
            this.Column_ActiveConnection.HeaderText = this.text_TableActiveConnect;
            this.Column_Audio.HeaderText = this.text_TableAudi;
            this.Column_Camera.HeaderText = Quasaren.Common.Static.StaticTexts.text_camera;
            this.Column_Description.HeaderText = Quasaren.Common.Static.StaticTexts.text_name;
            this.Column_LastConnectionStamp.HeaderText = this.text_TableLastConnect;
            this.Column_On.HeaderText = this.text_TableON_OFF;
            this.Column_Other.HeaderText = this.text_TableOther;
            this.Column_Path.HeaderText = this.text_TablePath;
            this.Column_TotalConnection.HeaderText = this.text_TableTotalConnect;
            this.Column_VideoFrame.HeaderText = this.text_TableVideo;
        }

        private void TranslateContexMenu()
        {
            this.nToolStripMenuItem_deselect_all.Text = Quasaren.Common.Static.StaticTexts.text_DeselectAll;
            this.nToolStripMenuItem_select_all.Text = Quasaren.Common.Static.StaticTexts.text_SelectAll;
        }

        #endregion texts

        #region Variables

        /// <summary>
        /// flag je true kada je forma ucitana
        /// </summary>
        private bool isLoad = false;

        /// <summary>
        /// selekotvana kamera
        /// </summary>
        private Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode cnSelect = null;

        /// <summary>
        /// file za masvanje obelezja za kolone u tree
        /// </summary>
        private string treeRtspFileName = "TreeColumnConfigure.xml";
        #endregion Variables

        //mora zbog lokalizacije
        public TreeRtspServerDevices()
        {
            // Translation runs before InitializeComponent, while the header copy at the end of the
            // constructor runs after it, because the columns are created only there.
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
            isLoad = false;
            InitializeComponent();
            this.nToolStripMenuItem_select_all.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_select_all.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.nToolStripMenuItem_deselect_all.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_deselect_all.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            // Overrides the designer cell styles with the current palette at runtime.
            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            }

            if (treeGridView1.DefaultCellStyle != null)
            {
                treeGridView1.DefaultCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
                treeGridView1.DefaultCellStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
                treeGridView1.DefaultCellStyle.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
                treeGridView1.DefaultCellStyle.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            }
            // Must follow InitializeComponent, because before that the columns and menu items are
            // still null.
            TranslateTableHeader();
            TranslateContexMenu();
        }

        /// <summary>
        /// Dodaje novi cvor tipa DeviceNode
        /// </summary>
        /// <param name="dev"></param>
        protected void AddDeviceNode(Quasaren.Common.Interfaces.Devices.IDevice dev, Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNode root)
        {
            // Locks the grid so nodes are not added while timer1_Tick walks the rows.
            // BuildDeviceNodes already holds this lock, and C# locks are re-entrant on the same
            // thread. A null root adds the device at top level.
            lock (treeGridView1)
            {
                Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.DeviceNode c = new Nodes.DeviceNode(dev, treeGridView1);
                if (c != null)
                {
                    if(root != null)
                      root.Nodes.Add(c);
                    else
                      treeGridView1.Nodes.Add(c);
                }
            }
        }

        /// <summary>
        /// Konstruise sve tree nodove
        /// </summary>
        /// <param name="devices"></param>
        public void BuildDeviceNodes(List<Quasaren.Common.Interfaces.Devices.IDevice> devices)
        {
            // A null list leaves the current tree untouched. Locks are taken in the order list,
            // then grid, and any other code taking both should use the same order to avoid
            // deadlock. Clearing first makes each call a full rebuild, so a device listed twice
            // appears twice.
            if (devices != null)
            {
                lock (devices)
                {
                    lock (treeGridView1)
                    {
                        this.treeGridView1.Nodes.Clear();

                        foreach (Quasaren.Common.Interfaces.Devices.IDevice dev in devices)
                        {
                            AddDeviceNode(dev, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trigeruje se kada se forma ucita
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeRtspServerDevices_Load(object sender, EventArgs e)
        {
            // The saved layout is applied while isLoad is still false, so widths set here do not
            // trigger treeGridView1_ColumnWidthChanged to rewrite the same file.
            LoadTreeGridViewConfigure();
            // If any link in the Root chain is null, no nodes are built, but isLoad is still set
            // below.
            if (Quasaren.Common.Root.BaseQuasarenRoot != null)
            {
                if (Quasaren.Common.Root.BaseQuasarenRoot.Devices != null)
                {
                    if (Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices != null)
                    {
                        BuildDeviceNodes(Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices);
                    }
                }
            }
            isLoad = true;
        }

        /// <summary>
        /// Snima cvorove
        /// </summary>
        public void Save()
        {
            // Recurses from each top-level node through every descendant, collapsed or not, unlike
            // the Rows-based loops.
            foreach (Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNode node in this.treeGridView1.Nodes)
            {
                SaveNode(node);
            }
        }

        /// <summary>
        /// Snima cvor i sve njegove podcvorove
        /// </summary>
        /// <param name="node"></param>
        private void SaveNode(Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNode node)
        {
            // Only camera nodes persist themselves. Device nodes are walked just to reach their
            // children.
            Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode cn = node as Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode;
            if (cn != null)
                cn.Save();
            foreach (Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNode child in node.Nodes)
            {
                SaveNode(child);
            }
        }

        /// <summary>
        /// TimerTick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The designer enables the timer at 1000 ms before the control is shown, so ticks can
            // arrive before the grid exists or after disposal.
            if (this.IsDisposed)
                return;
            if (this.treeGridView1.Created == false)
                return;
            lock (treeGridView1)
            {
                // Rows holds only the rows shown in the grid, so camera nodes under a collapsed
                // device are not refreshed by this loop.
                for (int i = 0; i < this.treeGridView1.Rows.Count; i++)
                {
                    if (this.treeGridView1.Rows[i] is Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode)
                    {
                        Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode cn = (Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode)this.treeGridView1.Rows[i];
                        // Runs under the grid lock so BuildDeviceNodes cannot clear the rows
                        // mid-loop.
                        cn.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// markira kameru
        /// </summary>
        /// <param name="obj"></param>
        private void SelectCamera(object obj)
        {
            // Compares each visible camera row's Camera with obj by reference. The first match
            // replaces the whole selection and becomes cnSelect. If nothing matches, selection and
            // cnSelect stay as they were, including when obj belongs to a camera under a collapsed
            // device.
            for (int i = 0; i < this.treeGridView1.Rows.Count; i++)
            {
                if (this.treeGridView1.Rows[i] is Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode)
                {
                    Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode cn = (Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode)this.treeGridView1.Rows[i];
                    if (cn.Camera == obj)
                    {
                        this.treeGridView1.ClearSelection();
                        cn.Selected = true;
                        cnSelect = cn;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Pozvano kada je neki objekat selektovan u drugom formu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="obj"></param>
        public void SelectObject(object sender, object obj)
        {
            // The self-check matters because treeGridView1_CellMouseClick broadcasts with this as
            // sender.
            if (sender == this) //jer se inace prevede na beskonacnu petlju
                return;
            SelectCamera(obj);
        }

        /// <summary>
        /// Prekidac za timer
        /// </summary>
        public bool IsDisposedObject
        {
            // Reports disposal to the caller without exposing the control itself.
            get
            {
                return this.IsDisposed;
            }

        }

        private void treeGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {


        }

        #region Context Meni
        private void nToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (cnSelect == null)
                return;
            Quasaren.Common.Interfaces.IPictureSource camera = cnSelect.Camera as Quasaren.Common.Interfaces.IPictureSource;
            if (camera != null)
            {
            }
        }

        #endregion Context Meni

        private void treeGridView1_Leave(object sender, EventArgs e)
        {
        }

        private void treeGridView1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// funcija je za snimanje obelezja kolone
        /// </summary>
        public void SaveTreeGridView()
        {
            // The path is the config directory plus a backslash plus treeRtspFileName.
            // LoadTreeGridViewConfigure builds the same path, so the two must stay identical.
            string configName = Quasaren.Net.QuasarenRtspServer.IxtaRo.StaticInfo.ConfigDirectoryPath() + "\\" + treeRtspFileName;
            this.treeGridView1.SaveColumnsConfigure(configName);
        }

        /// <summary>
        /// funkcija ucitava konfiguraciju osobina kolona tree-a
        /// </summary>
        private void LoadTreeGridViewConfigure()
        {
            // Called only from the Load handler, before any nodes exist.
            string configName = Quasaren.Net.QuasarenRtspServer.IxtaRo.StaticInfo.ConfigDirectoryPath() + "\\" + treeRtspFileName;
            this.treeGridView1.LoadColumnsConfigure(configName);
        }

        private void treeGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative RowIndex means the header row was clicked. It is rejected here because
            // Rows[-1] would throw.
            if (e.RowIndex < 0)
                return;
            if (this.treeGridView1.Rows[e.RowIndex] is Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode)
            {
                Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode cn = (Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode)this.treeGridView1.Rows[e.RowIndex];
                // cnSelect is set before broadcasting, so it is already current if the broadcast
                // reaches other windows first.
                cnSelect = cn;
                Quasaren.Common.Root.Windows.SelectObject(this, cn.Camera);
            }
            switch (e.ColumnIndex)
            {
                // Column 6 is Column_On, by the designer's column order. Clicking it turns all
                // streams on only when the camera has no stream running and streaming is not
                // enabled. In any other state the click does nothing here, and the row is
                // refreshed at once so the checkbox shows the new state without waiting for the
                // timer.
                case 6:
                    Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode cnOnOff = this.treeGridView1.Rows[e.RowIndex] as Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes.CameraNode;
                    if (cnOnOff != null)
                    {
                        if ((cnOnOff.IsSomeStreamOn == false) && (cnOnOff.IsEnableStream == false))
                        {
                            cnOnOff.OnAllStream();
                            cnOnOff.Refresh();
                        }
                    }
                    break;
                // Column 10 is colAuthorizationReq, and a click there takes no action beyond the
                // selection above.
                case 10:
                    break;
            }
        }

        private void treeGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Kada se promeni sirina neke kolome snima osobine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Every width change rewrites the XML file after load. Changes made during
            // construction or while restoring the layout are ignored.
            if (isLoad)
                SaveTreeGridView();
        }

        /// <summary>
        /// Selektovanje i deselekotvanje cek box-ova
        /// </summary>
        /// <param name="state"></param>
        /// <param name="col"></param>
        private void SelectDeselectRows(bool state, TreeInfoClass col)
        {
            // Casts the enum value straight to a column index. If that index is not a checkbox
            // column, nothing happens. Otherwise every row in Rows gets the value, including
            // device rows, but hidden camera rows under collapsed devices do not.
            DataGridViewCheckBoxColumn dgvCheck = this.treeGridView1.Columns[(int)col] as DataGridViewCheckBoxColumn;
            if (dgvCheck != null)
            {
                int cnt = treeGridView1.Rows.Count;
                for (int i = 0; i < cnt; i++)
                {
                    treeGridView1.Rows[i].Cells[(int)col].Value = state;
                }
            }
        }


        #region FlagZaSelektovanje


        /// <summary>
        /// Remembers the last checkbox column pressed among On/Off, Other, Video and Audio. A press
        /// in any other column keeps the previous value, so the menu may act on an earlier column.
        /// It starts as Null before any press.
        /// </summary>
        TreeInfoClass selectedColumn = TreeInfoClass.Null;

        private void treeGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-button press raises CellMouseDown before the context menu opens, so the menu
            // items act on the column under the pointer.
            if (e.ColumnIndex == (int)TreeInfoClass.PozOnOff)
                selectedColumn = TreeInfoClass.PozOnOff;
            else if (e.ColumnIndex == (int)TreeInfoClass.PozOther)
                selectedColumn = TreeInfoClass.PozOther;
            else if (e.ColumnIndex == (int)TreeInfoClass.PozVideo)
                selectedColumn = TreeInfoClass.PozVideo;
            else if (e.ColumnIndex == (int)TreeInfoClass.PozAudio)
                selectedColumn = TreeInfoClass.PozAudio;
        }

        /// <summary>
        /// trigeruje se kada se selektuje select all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nToolStripMenuItem_select_all_Click(object sender, EventArgs e)
        {
            // Sets the remembered column to checked in every visible row.
            SelectDeselectRows(true, selectedColumn);
        }
        /// <summary>
        /// trigeruje se kada se selektuje deselect all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nToolStripMenuItem_deselect_all_Click(object sender, EventArgs e)
        {
            // Clears the remembered column in every visible row.
            SelectDeselectRows(false, selectedColumn);
        }

        #endregion FlagZaSelektovanje

        private void treeGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns timer1 and nContextMenu1, so the timer stops
        /// ticking with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Columns.AddRange fixes the column indices used by the switch in
        /// treeGridView1_CellMouseClick and by the TreeInfoClass casts. Reordering the columns here
        /// changes what those handlers touch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.nToolStripMenuItem_select_all = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_deselect_all = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.treeGridView1 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.Column_Camera = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.Column_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_LastConnectionStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ActiveConnection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TotalConnection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_On = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_VideoFrame = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Audio = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Other = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAuthorizationReq = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nContextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItem_select_all,
            this.nToolStripMenuItem_deselect_all});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(134, 48);
            // 
            // nToolStripMenuItem_select_all
            // 
            this.nToolStripMenuItem_select_all.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_select_all.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_select_all.BorderAngle = 110F;
            this.nToolStripMenuItem_select_all.Name = "nToolStripMenuItem_select_all";
            this.nToolStripMenuItem_select_all.OffAngle = 110F;
            this.nToolStripMenuItem_select_all.OffAngleFont = 90F;
            this.nToolStripMenuItem_select_all.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_select_all.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_select_all.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_select_all.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_select_all.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_select_all.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_select_all.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_select_all.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_select_all.OnAngle = 110F;
            this.nToolStripMenuItem_select_all.OnAngleFont = 90F;
            this.nToolStripMenuItem_select_all.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_select_all.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_select_all.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            this.nToolStripMenuItem_select_all.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_select_all.SF = stringFormat1;
            this.nToolStripMenuItem_select_all.Size = new System.Drawing.Size(133, 22);
            this.nToolStripMenuItem_select_all.StaryImagePositionX = 5;
            this.nToolStripMenuItem_select_all.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_select_all.StaryTextPositionX = 25;
            this.nToolStripMenuItem_select_all.Text = "Select all";
            this.nToolStripMenuItem_select_all.TextOff = "Select all";
            this.nToolStripMenuItem_select_all.TextOn = "Select all";
            this.nToolStripMenuItem_select_all.Click += new System.EventHandler(this.nToolStripMenuItem_select_all_Click);
            // 
            // nToolStripMenuItem_deselect_all
            // 
            this.nToolStripMenuItem_deselect_all.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_deselect_all.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_deselect_all.BorderAngle = 110F;
            this.nToolStripMenuItem_deselect_all.Name = "nToolStripMenuItem_deselect_all";
            this.nToolStripMenuItem_deselect_all.OffAngle = 110F;
            this.nToolStripMenuItem_deselect_all.OffAngleFont = 90F;
            this.nToolStripMenuItem_deselect_all.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_deselect_all.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_deselect_all.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_deselect_all.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_deselect_all.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_deselect_all.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_deselect_all.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_deselect_all.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_deselect_all.OnAngle = 110F;
            this.nToolStripMenuItem_deselect_all.OnAngleFont = 90F;
            this.nToolStripMenuItem_deselect_all.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_deselect_all.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_deselect_all.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            this.nToolStripMenuItem_deselect_all.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_deselect_all.SF = stringFormat2;
            this.nToolStripMenuItem_deselect_all.Size = new System.Drawing.Size(133, 22);
            this.nToolStripMenuItem_deselect_all.StaryImagePositionX = 5;
            this.nToolStripMenuItem_deselect_all.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_deselect_all.StaryTextPositionX = 25;
            this.nToolStripMenuItem_deselect_all.Text = "Deselect all";
            this.nToolStripMenuItem_deselect_all.TextOff = "Deselect all";
            this.nToolStripMenuItem_deselect_all.TextOn = "Deselect all";
            this.nToolStripMenuItem_deselect_all.Click += new System.EventHandler(this.nToolStripMenuItem_deselect_all_Click);
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowAllNodesSelection = false;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.treeGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView1.BorderStyleChild = null;
            this.treeGridView1.BorderStyleRoot = null;
            this.treeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Camera,
            this.Column_Path,
            this.Column_Description,
            this.Column_LastConnectionStamp,
            this.Column_ActiveConnection,
            this.Column_TotalConnection,
            this.Column_On,
            this.Column_VideoFrame,
            this.Column_Audio,
            this.Column_Other,
            this.colAuthorizationReq});
            this.treeGridView1.ContextMenuStrip = this.nContextMenu1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle2.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = System.Drawing.Color.Black;
            this.treeGridView1.Location = new System.Drawing.Point(0, 0);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.OnDrag = true;
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = true;
            this.treeGridView1.Size = new System.Drawing.Size(776, 304);
            this.treeGridView1.TabIndex = 1;
            this.treeGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView1_CellMouseClick);
            this.treeGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView1_CellMouseDown);
            this.treeGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView1_ColumnHeaderMouseDoubleClick);
            this.treeGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.treeGridView1_ColumnWidthChanged);
            this.treeGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView1_RowEnter);
            this.treeGridView1.Leave += new System.EventHandler(this.treeGridView1_Leave);
            this.treeGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeGridView1_MouseClick);
            // 
            // Column_Camera
            // 
            this.Column_Camera.DefaultNodeImage = null;
            this.Column_Camera.HeaderText = "Camera";
            this.Column_Camera.Name = "Column_Camera";
            this.Column_Camera.ReadOnly = true;
            this.Column_Camera.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Camera.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Camera.Width = 200;
            // 
            // Column_Path
            // 
            this.Column_Path.HeaderText = "Path";
            this.Column_Path.MinimumWidth = 150;
            this.Column_Path.Name = "Column_Path";
            this.Column_Path.ReadOnly = true;
            this.Column_Path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Path.Width = 150;
            // 
            // Column_Description
            // 
            this.Column_Description.HeaderText = "Description";
            this.Column_Description.Name = "Column_Description";
            this.Column_Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_LastConnectionStamp
            // 
            this.Column_LastConnectionStamp.HeaderText = "Last Connection";
            this.Column_LastConnectionStamp.MinimumWidth = 130;
            this.Column_LastConnectionStamp.Name = "Column_LastConnectionStamp";
            this.Column_LastConnectionStamp.ReadOnly = true;
            this.Column_LastConnectionStamp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_LastConnectionStamp.Width = 130;
            // 
            // Column_ActiveConnection
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_ActiveConnection.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_ActiveConnection.HeaderText = "Active connection";
            this.Column_ActiveConnection.Name = "Column_ActiveConnection";
            this.Column_ActiveConnection.ReadOnly = true;
            this.Column_ActiveConnection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ActiveConnection.Width = 60;
            // 
            // Column_TotalConnection
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_TotalConnection.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_TotalConnection.HeaderText = "Total connection";
            this.Column_TotalConnection.Name = "Column_TotalConnection";
            this.Column_TotalConnection.ReadOnly = true;
            this.Column_TotalConnection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_TotalConnection.Width = 60;
            // 
            // Column_On
            // 
            this.Column_On.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column_On.HeaderText = "On / Off";
            this.Column_On.Name = "Column_On";
            this.Column_On.Width = 46;
            // 
            // Column_VideoFrame
            // 
            this.Column_VideoFrame.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column_VideoFrame.HeaderText = "Video";
            this.Column_VideoFrame.Name = "Column_VideoFrame";
            this.Column_VideoFrame.Width = 39;
            // 
            // Column_Audio
            // 
            this.Column_Audio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column_Audio.HeaderText = "Audio";
            this.Column_Audio.Name = "Column_Audio";
            this.Column_Audio.Width = 39;
            // 
            // Column_Other
            // 
            this.Column_Other.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column_Other.HeaderText = "Other";
            this.Column_Other.Name = "Column_Other";
            this.Column_Other.Width = 38;
            // 
            // colAuthorizationReq
            // 
            this.colAuthorizationReq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colAuthorizationReq.HeaderText = "Authorization required";
            this.colAuthorizationReq.Name = "colAuthorizationReq";
            this.colAuthorizationReq.Width = 103;
            // 
            // TreeRtspServerDevices
            // 
            this.Controls.Add(this.treeGridView1);
            this.Name = "TreeRtspServerDevices";
            this.Size = new System.Drawing.Size(776, 304);
            this.Load += new System.EventHandler(this.TreeRtspServerDevices_Load);
            this.nContextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Also serves as the lock object shared by node building and the timer refresh.
        /// </summary>
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView1;
        /// <summary>
        /// Drives the once-a-second camera row refresh.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_select_all;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_deselect_all;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn Column_Camera;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_LastConnectionStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ActiveConnection;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_TotalConnection;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_On;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_VideoFrame;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Audio;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Other;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAuthorizationReq;

        #endregion
    }
}
