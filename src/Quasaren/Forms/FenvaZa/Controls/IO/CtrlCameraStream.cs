/*
 * A device tree grid with a three-state checkbox column whose ticks are mirrored into a camera
 * presenter, which owns the real selection. The host calls InitializeParameter and
 * ConnectPresenter before the user interacts, since the click handlers read the settings and call
 * CameraPresenter with no null check. Each PropertyChanged from the presenter rebuilds the tree
 * through DeviceNodeBuilder, reapplies checks from the presenter's selection and refreshes the
 * header checkbox. Row and header clicks update the presenter and, when auto-save is set, Save
 * passes straight to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.IO.Presenter;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using System.Runtime.CompilerServices;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    // CtrlCameraStream
    public partial class CtrlCameraStream : UserControl, IClose, ISave
    {
        /// <summary>
        /// Null until ConnectPresenter sets it, and only the first presenter passed there is kept.
        /// </summary>
        public Presenter.ICtrlCameraPresenter CameraPresenter;

        public List<int> Cameras
        {
            get
            {
                // Rebuilt on every read by walking the grid rows, so each read returns a new list.
                return AllCamera();
            }
        }

        public CtrlCameraStream()
        {

            // This runs first because the color and text setup below write to controls created
            // here.
            InitializeComponent();
            InicializeControlsColor();
            InitializeTexts();

            // The cast on the next line throws InvalidCastException unless the header cell is a
            // TreeGridViewCheckBoxHeaderCell once this call returns.
            this.colCheckBox.AddHeaderCheckBox();
            ((TreeGridViewCheckBoxHeaderCell)this.colCheckBox.HeaderCell).OnCheckBoxClicked += this.HeaderCell_OnCheckBoxClicked;
        }

        private void HeaderCell_OnCheckBoxClicked(int columnIndex, bool state)
        {
            // Column 0 is the checkbox column: checked adds the id of every camera row now in the
            // grid, unchecked clears the presenter's whole selection.
            if (columnIndex == 0)
            {
                if (state)
                    CameraPresenter.AddAllCamera(this.AllCamera());
                else
                    CameraPresenter.RemoveAllCameras();

                if(paramiters.isAutoSaveOn) this.Save();
            }
        }

        public bool ColumnHeadersVisible
        {
            set
            {
                this.treeGridView_devices.ColumnHeadersVisible = value;
            }
        }

        /// <summary>
        /// Replaces the designer colors with palette colors; each cell style is checked for null
        /// before it is written.
        /// </summary>
        private void InicializeControlsColor()
        {
            this.treeGridView_devices.BackgroundColor = CalsavexPalette.BasePalette.GrayLight;

            if (this.treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
            {
                this.treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
                this.treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
            }

            if (this.treeGridView_devices.DefaultCellStyle != null)
            {
                this.treeGridView_devices.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
                this.treeGridView_devices.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextDark;
                this.treeGridView_devices.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
                this.treeGridView_devices.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
            }


            this.expandAllToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            this.expandAllToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            this.collapseAllToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            this.collapseAllToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            this.BackColor = CalsavexPalette.BasePalette.Graphite;
        }

        private void InitializeTexts()
        {
            this.collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
            this.expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;
        }

        public void InitializeParameter(Settings Paramiters)
        {
            // Settings is a struct, so this keeps a copy and later changes to the caller's value
            // are not seen.
            this.paramiters = Paramiters;
        }

        private void RebuildDevice()
        {
            try
            {
                // The builder gets the inverse of checkedDeviceEnable, so true here passes false.
                DeviceNodeBuilder.SetParameters(paramiters.mode, !paramiters.checkedDeviceEnable);
                DeviceNodeBuilder.RebuildDevicesFromRoot(treeGridView_devices);
                treeGridView_devices.PerformLayout();
            }
            catch (Exception)
            {
            }
        }

        private void treeGridView_devices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // A negative row index is the header row, whose clicks go to
                // HeaderCell_OnCheckBoxClicked instead.
                if (e.RowIndex < 0) return;

                if (treeGridView_devices.Rows[e.RowIndex].Cells[0] is CheckBoxEmptyCell) return;

                // Only Checked counts as true; Unchecked and Indeterminate both give false and so
                // remove the row's cameras.
                CheckState checkState = (CheckState)treeGridView_devices.Rows[e.RowIndex].Cells[0].Value;

                bool value = checkState == CheckState.Checked;

                CheckUncheckNode(e.RowIndex, value);
                

                if (paramiters.isAutoSaveOn) this.Save();

                TreeGridViewCheckBoxHeaderCell headerCell = this.colCheckBox.HeaderCell as TreeGridViewCheckBoxHeaderCell;
                headerCell?.RefreshState();
            }
        }

        private void CheckUncheckNode(int rowIndex, bool value)
        {
            // On an enabled device row every child camera gets the same value, so ticking a device
            // with cameras 3 and 5 adds both ids; a disabled device only has its tick cleared and
            // the presenter is left alone.
            if (treeGridView_devices.Rows[rowIndex] is DeviceNode deviceNode)
            {
                if (deviceNode.Enabled)
                {
                    foreach (CameraNode camera in deviceNode.Nodes)
                    {
                        if (camera is INodeCheck myCamera)
                            CameraPresenter.AddRemoveCameraFromList(myCamera.QuasarenId, value);
                    }
                }
                else
                    deviceNode.Check = false;
            }
            else if (treeGridView_devices.Rows[rowIndex] is CameraNode camera)
            {
                if (camera is INodeCheck myCamera)
                {
                    // A false return from the presenter undoes the tick, so the row shows what the
                    // presenter actually holds.
                    if (CameraPresenter.AddRemoveCameraFromList(myCamera.QuasarenId, value) == false)
                        camera.Check = false;
                }
            }
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only top-level nodes are expanded; collapse below does the same for its nodes.
            foreach (TreeGridNode row in this.treeGridView_devices.Nodes)
                row.Expand();
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNode row in this.treeGridView_devices.Nodes)
                row.Collapse();
        }

        public virtual bool IsChanged()
        {
            return CameraPresenter.IsChanged();
        }

        public virtual bool Save()
        {
            return CameraPresenter.Save();
        }

        /// <summary>
        /// Does nothing and always reports false.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        public TreeNode Node
        {
            get
            {
                // Each read returns a new empty TreeNode, and values set here are dropped.
                return new TreeNode();
            }
            set
            {

            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        public void ConnectPresenter(ICtrlCameraPresenter tempCameras)
        {
            // Later calls are ignored, which also keeps the handler from being subscribed twice.
            if (CameraPresenter == null)
            {
                CameraPresenter = tempCameras;
                CameraPresenter.PropertyChanged += TempCameras_PropertyChanged;
            }
        }

        private void TempCameras_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Rebuild comes before marking so the checks land on the rows the rebuild left in the
            // grid.
            RebuildDevice();

            MarkSelectedCamera();

            TreeGridViewCheckBoxHeaderCell headerCell = this.colCheckBox.HeaderCell as TreeGridViewCheckBoxHeaderCell;
            headerCell?.RefreshState();
        }

        protected virtual void MarkSelectedCamera()
        {
            TreeGridViewCheckBoxHeaderCell HeaderCell = this.colCheckBox.HeaderCell as TreeGridViewCheckBoxHeaderCell;
            // The header flag is cleared first and RefreshState is left to the caller.
            if (HeaderCell != null) HeaderCell._checked = false;

            foreach (TreeGridNode node in treeGridView_devices.Rows)
            {
                // Any row implementing INodeCheck, device or camera, is set from the presenter: if
                // it holds only id 7, the row with QuasarenId 7 is checked and every other one is
                // unchecked.
                if (node is INodeCheck myCamera)
                    if(CameraPresenter.ContainsCamera(myCamera.QuasarenId)) myCamera.Check = true;
                    else myCamera.Check = false;
            }
        }

        protected virtual List<int> AllCamera()
        {
            List<int> cameras = new List<int>();

            foreach (TreeGridNode node in treeGridView_devices.Rows)
            {
                // Device rows are skipped, so only camera ids are collected, in row order.
                if (node is CameraNode camera)
                {
                    if (camera is INodeCheck myCamera)
                        cameras.Add(myCamera.QuasarenId);
                }
            }

            return cameras;
        }

        #region Properties

        [Browsable(true)]
        public int RowsCount
        {
            get
            {
                // Maps straight to the layout panel, which the designer builds with two rows at 70
                // and 30 percent and the grid in the first.
                return this.tLP_01.RowCount;
            }
            set
            {
                this.tLP_01.RowCount = value;
            }
        }

        #endregion
    }
}
