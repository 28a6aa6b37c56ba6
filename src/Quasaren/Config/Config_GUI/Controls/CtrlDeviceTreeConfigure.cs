using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Tree of the program's devices with the group rights as check box columns: share, privacy
    /// mask, digital zoom, PTZ and playback. The group editor fills and reads the cells; this
    /// control builds the rows, reports clicks on the check boxes and notes that a cell changed.
    /// </summary>
    public class CtrlDeviceTreeConfigure : UserControl
    {
        /// <summary>
        /// A click on a check box cell; the arguments are the grid's DataGridViewCellEventArgs.
        /// </summary>
        public event EventHandler CheckBoxChanged;

        private DeviceTreeGridView treeGridView_devices;
        private TreeGridColumn colName;
        private TreeGridViewCheckBoxColumn colShare;
        private TreeGridViewCheckBoxColumn colMask;
        private TreeGridViewCheckBoxColumn colZoom;
        private TreeGridViewCheckBoxColumn colPTZ;
        private TreeGridViewCheckBoxColumn colPlayback;
        private bool modified = false;

        public CtrlDeviceTreeConfigure()
        {
            InitializeComponent();
        }

        public TreeGridView TreeGridView_devices
        {
            get { return treeGridView_devices; }
        }

        /// <summary>
        /// Index of the share column.
        /// </summary>
        public int CheckBoxColumnIndex
        {
            get { return colShare.Index; }
        }

        public DataGridViewColumn ColumnShare { get { return colShare; } }
        public DataGridViewColumn ColumnZoom { get { return colZoom; } }
        public DataGridViewColumn ColumnPTZ { get { return colPTZ; } }
        public DataGridViewColumn ColumnPlayback { get { return colPlayback; } }

        /// <summary>
        /// Whether a cell changed since the owner last cleared it.
        /// </summary>
        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        /// <summary>
        /// Rebuilds the rows from the devices of the root.
        /// </summary>
        public void UpdateDevices()
        {
            if (Root.BaseQuasarenRoot == null || Root.BaseQuasarenRoot.Devices == null)
                return;
            DeviceTreeGridView.BuildNodes(Root.BaseQuasarenRoot.Devices.Devices, colName);
        }

        private void treeGridView_devices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && treeGridView_devices.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // The value of a check box being clicked is committed at once, so the owner reads
                // the new state.
                treeGridView_devices.CommitEdit(DataGridViewDataErrorContexts.Commit);
                CheckBoxChanged?.Invoke(this, e);
            }
        }

        private void treeGridView_devices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                modified = true;
        }

        private void InitializeComponent()
        {
            this.treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.DeviceTreeGridView();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colShare = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colMask = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colZoom = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colPTZ = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colPlayback = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).BeginInit();
            this.SuspendLayout();
            // 
            // treeGridView_devices
            // 
            this.treeGridView_devices.AllowUserToAddRows = false;
            this.treeGridView_devices.AllowUserToDeleteRows = false;
            this.treeGridView_devices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.treeGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colShare,
            this.colMask,
            this.colZoom,
            this.colPTZ,
            this.colPlayback});
            this.treeGridView_devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView_devices.Location = new System.Drawing.Point(0, 0);
            this.treeGridView_devices.MultiSelect = false;
            this.treeGridView_devices.Name = "treeGridView_devices";
            this.treeGridView_devices.RowHeadersVisible = false;
            this.treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_devices.Size = new System.Drawing.Size(600, 400);
            this.treeGridView_devices.TabIndex = 0;
            this.treeGridView_devices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellContentClick);
            this.treeGridView_devices.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellValueChanged);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DefaultNodeImage = null;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colShare
            // 
            this.colShare.HeaderCell = new TreeGridViewCheckBoxHeaderCell();
            this.colShare.HeaderText = "Share";
            this.colShare.Name = "colShare";
            this.colShare.Width = 60;
            // 
            // colMask
            // 
            // The mask box is toggled by the group editor, which opens the mask editor.
            this.colMask.HeaderText = "Mask";
            this.colMask.Name = "colMask";
            this.colMask.ReadOnly = true;
            this.colMask.Width = 60;
            // 
            // colZoom
            // 
            this.colZoom.HeaderCell = new TreeGridViewCheckBoxHeaderCell();
            this.colZoom.HeaderText = "Digital zoom";
            this.colZoom.Name = "colZoom";
            this.colZoom.Width = 60;
            // 
            // colPTZ
            // 
            this.colPTZ.HeaderCell = new TreeGridViewCheckBoxHeaderCell();
            this.colPTZ.HeaderText = "PTZ";
            this.colPTZ.Name = "colPTZ";
            this.colPTZ.Width = 60;
            // 
            // colPlayback
            // 
            this.colPlayback.HeaderCell = new TreeGridViewCheckBoxHeaderCell();
            this.colPlayback.HeaderText = "Playback";
            this.colPlayback.Name = "colPlayback";
            this.colPlayback.Width = 60;
            // 
            // CtrlDeviceTreeConfigure
            // 
            this.Controls.Add(this.treeGridView_devices);
            this.Name = "CtrlDeviceTreeConfigure";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
