using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Config.Config_GUI
{
    /// <summary>
    /// The devices a DeviceSearchEngine finds in the local network, one row each, with a box to
    /// pick those to add. The engine's events come from its searchers' threads and are shown on
    /// the control's own.
    /// </summary>
    public class CtrlSearchDevices : UserControl
    {
        /// <summary>
        /// A picked row: the device as the search found it.
        /// </summary>
        public class RowToAdd
        {
            public RowToAdd(DeviceFound device)
            {
                Device = device;
            }

            public DeviceFound Device { get; private set; }
        }

        private DeviceSearchEngine engine;
        private DataGridView gridDevices;
        private DataGridViewCheckBoxColumn columnAdd;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnModel;
        private DataGridViewTextBoxColumn columnAddress;
        private DataGridViewTextBoxColumn columnMac;
        private DataGridViewTextBoxColumn columnState;

        public CtrlSearchDevices()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whether the control shows buttons of its own; it has none, the page holding it has them.
        /// </summary>
        public bool ButtonsVisible { get; set; }

        public bool Scanning
        {
            get { return engine != null && engine.Scanning; }
        }

        public int DevicesCount
        {
            get { return gridDevices.Rows.Count; }
        }

        public int SelectedCount
        {
            get { return gridDevices.Rows.Cast<DataGridViewRow>().Count(r => Equals(r.Cells[columnAdd.Index].Value, true)); }
        }

        /// <summary>
        /// A new search engine with its searchers, and an empty list.
        /// </summary>
        public void Init()
        {
            Deinit();
            gridDevices.Rows.Clear();
            engine = new DeviceSearchEngine();
            engine.NewDevice += engine_NewDevice;
            engine.UpdateDevice += engine_UpdateDevice;
            engine.Open();
        }

        /// <summary>
        /// Stops the search and closes its searchers; a second call does nothing.
        /// </summary>
        public void Deinit()
        {
            if (engine == null)
                return;
            engine.NewDevice -= engine_NewDevice;
            engine.UpdateDevice -= engine_UpdateDevice;
            engine.Cancel();
            engine.Close();
            engine = null;
        }

        /// <summary>
        /// Empties the list and searches again.
        /// </summary>
        public void RefreshSearch()
        {
            if (engine == null)
                Init();
            engine.Cancel();
            engine.Clear();
            gridDevices.Rows.Clear();
            engine.Start();
        }

        public void StopScanning()
        {
            if (engine != null)
                engine.Cancel();
        }

        public void SelectAll()
        {
            SetSelected(true);
        }

        public void ClearSelection()
        {
            SetSelected(false);
        }

        private void SetSelected(bool selected)
        {
            gridDevices.EndEdit();
            foreach (DataGridViewRow row in gridDevices.Rows)
                row.Cells[columnAdd.Index].Value = selected;
        }

        public List<RowToAdd> GetSelected()
        {
            gridDevices.EndEdit();
            return gridDevices.Rows.Cast<DataGridViewRow>()
                .Where(r => Equals(r.Cells[columnAdd.Index].Value, true))
                .Select(r => new RowToAdd((DeviceFound)r.Tag))
                .ToList();
        }

        /// <summary>
        /// Builds the picked device, connected, and adds it to the root.
        /// </summary>
        public IDeviceIP CreateDevice(RowToAdd row)
        {
            return Engine.DeviceFactory.CreateDevice(row.Device, true);
        }

        private void engine_NewDevice(object sender, DeviceSearchEventArgs e)
        {
            OnOwnThread(() =>
            {
                int index = gridDevices.Rows.Add();
                gridDevices.Rows[index].Tag = e.DeviceInfo;
                gridDevices.Rows[index].Cells[columnAdd.Index].Value = false;
                ShowDevice(gridDevices.Rows[index]);
            });
        }

        private void engine_UpdateDevice(object sender, DeviceSearchEventArgs e)
        {
            OnOwnThread(() =>
            {
                DataGridViewRow row = gridDevices.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == e.DeviceInfo);
                if (row != null)
                    ShowDevice(row);
            });
        }

        private void ShowDevice(DataGridViewRow row)
        {
            DeviceFound device = (DeviceFound)row.Tag;
            row.Cells[columnName.Index].Value = device.Name;
            row.Cells[columnModel.Index].Value = device.Model;
            row.Cells[columnAddress.Index].Value = device.Address != null ? device.Address.ToString() : device.IP_address_string;
            row.Cells[columnMac.Index].Value = device.MacAddress;
            row.Cells[columnState.Index].Value = device.State.ToString();
        }

        private void OnOwnThread(Action action)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Deinit();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridDevices = new DataGridView();
            this.columnAdd = new DataGridViewCheckBoxColumn();
            this.columnName = new DataGridViewTextBoxColumn();
            this.columnModel = new DataGridViewTextBoxColumn();
            this.columnAddress = new DataGridViewTextBoxColumn();
            this.columnMac = new DataGridViewTextBoxColumn();
            this.columnState = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // gridDevices
            // 
            this.gridDevices.AllowUserToAddRows = false;
            this.gridDevices.AllowUserToDeleteRows = false;
            this.gridDevices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridDevices.BackgroundColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.gridDevices.Columns.AddRange(new DataGridViewColumn[] { this.columnAdd, this.columnName, this.columnModel, this.columnAddress, this.columnMac, this.columnState });
            this.gridDevices.Dock = DockStyle.Fill;
            this.gridDevices.Name = "gridDevices";
            this.gridDevices.RowHeadersVisible = false;
            this.gridDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // columns
            // 
            this.columnAdd.FillWeight = 20F;
            this.columnAdd.HeaderText = "";
            this.columnAdd.Name = "columnAdd";
            this.columnName.HeaderText = Quasaren.Common.Static.StaticTexts.text_name;
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            this.columnModel.HeaderText = "Model";
            this.columnModel.Name = "columnModel";
            this.columnModel.ReadOnly = true;
            this.columnAddress.HeaderText = "IP";
            this.columnAddress.Name = "columnAddress";
            this.columnAddress.ReadOnly = true;
            this.columnMac.HeaderText = "MAC";
            this.columnMac.Name = "columnMac";
            this.columnMac.ReadOnly = true;
            this.columnState.HeaderText = "";
            this.columnState.Name = "columnState";
            this.columnState.ReadOnly = true;
            // 
            // CtrlSearchDevices
            // 
            this.Controls.Add(this.gridDevices);
            this.Name = "CtrlSearchDevices";
            this.Size = new System.Drawing.Size(608, 279);
            ((System.ComponentModel.ISupportInitialize)(this.gridDevices)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
