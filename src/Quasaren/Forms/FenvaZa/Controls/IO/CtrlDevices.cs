/*
 * Shows devices in a tree grid with a three-state checkbox column and lets the user choose which
 * cameras go in a list held by an ICtrlDevicesPresenter. Ticking a row or the header checkbox
 * sends the change to the presenter, and saves at once when auto-save is on. The presenter's
 * PropertyChanged event drives the reverse path: the tree is rebuilt, every checkable row's tick
 * is set from the presenter's list, and the Connect/Disconnect radio buttons follow
 * FunctionConnect. The handlers call DevicesPresenter without a null check, so ConnectPresenter
 * must run before the user can click.
 */
#region using directives

using Quasaren.Common;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.IO.Presenter;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;

#endregion

namespace Quasaren.Forms.FenvaZa.Controls.IO;

public partial class CtrlDevices : Quasaren.Forms.NBase_GUI.Controls.NBaseControl, IClose, ISave
{
    /// <summary>
    /// Holds default values until InitializeParameter runs; being a struct, it is a copy, so later
    /// edits to the caller's Settings do not reach it.
    /// </summary>
    private Settings paramiters;
    public ICtrlDevicesPresenter DevicesPresenter;

    /// <summary>
    /// Built anew on each read by scanning the grid rows, so it reflects the rows from the last
    /// rebuild.
    /// </summary>
    public List<Int32> Cameras
    {
        get => AllDevice();
    }

    /// <summary>
    /// isAutoSaveOn makes every checkbox change call Save; mode and the negated checkedDeviceEnable
    /// are handed to DeviceNodeBuilder.SetParameters before each rebuild.
    /// </summary>
    public struct Settings
    {
        public Boolean isAutoSaveOn;
        public TreeDeviceMode mode;
        public Boolean checkedDeviceEnable;
    }

    public CtrlDevices()
    {
        InitializeComponent();
        InicializeControlsColor();
        InitializeTexts();
        // The header checkbox is added before the next line casts HeaderCell to
        // TreeGridViewCheckBoxHeaderCell, which that cast relies on.
        colCheckBox.AddHeaderCheckBox();
        ((TreeGridViewCheckBoxHeaderCell)colCheckBox.HeaderCell).OnCheckBoxClicked += HeaderCell_OnCheckBoxClicked;
    }

    /// <summary>
    /// Only column 0 is handled; a checked header adds the ids of all DeviceNode rows, an unchecked
    /// one clears the presenter's whole list.
    /// </summary>
    private void HeaderCell_OnCheckBoxClicked(int columnIndex, bool state)
    {
        if (columnIndex != 0) return;
        if (state)
            DevicesPresenter.AddAllCamera(AllDevice());
        else
            DevicesPresenter.RemoveAllCameras();

        if (paramiters.isAutoSaveOn)
            Save();
    }

    public Boolean ColumnHeadersVisible
    {
        set => treeGridView_devices.ColumnHeadersVisible = value;
    }

    /// <summary>
    /// Palette colours replace the designer's fixed colours; the null checks skip styles that are
    /// absent.
    /// </summary>
    private void InicializeControlsColor()
    {
        treeGridView_devices.BackgroundColor = CalsavexPalette.BasePalette.GrayLight;
        if (treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
        {
            treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
            treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
        }
            
        if (treeGridView_devices.DefaultCellStyle != null)
        {
            treeGridView_devices.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
            treeGridView_devices.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextDark;
            treeGridView_devices.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
            treeGridView_devices.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
        }


        expandAllToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
        expandAllToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
        collapseAllToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
        collapseAllToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
        this.BackColor = CalsavexPalette.BasePalette.Graphite;
    }

    private void InitializeTexts()
    {
        collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
        expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;
        rbConnect.Text = StaticTexts.text_Connect;
        rbDisconnect.Text = StaticTexts.text_Disconnect;
    }

    public void InitializeParameter(Settings Paramiters)
    {
        paramiters = Paramiters;
    }

    /// <summary>
    /// Parameters are set on the builder before the rebuild, so the current mode applies; an
    /// exception from either call is caught here, so the PropertyChanged handler still goes on to
    /// MarkSelectedCamera with whatever rows the grid then holds.
    /// </summary>
    private void RebuildDevice()
    {
        try
        {
            DeviceNodeBuilder.SetParameters(paramiters.mode, !paramiters.checkedDeviceEnable);
            DeviceNodeBuilder.RebuildDevicesFromRoot(treeGridView_devices);
            treeGridView_devices.PerformLayout();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// A negative row index is the header row, and CheckBoxEmptyCell rows have no checkbox, so both
    /// return early.
    /// </summary>
    private void treeGridView_devices_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.ColumnIndex == 0)
        {
            if (e.RowIndex < 0)
                return;

            if (treeGridView_devices.Rows[e.RowIndex].Cells[0] is CheckBoxEmptyCell)
                return;

            // For example, a cell showing Checked gives true, while Unchecked or Indeterminate
            // gives false.
            var oldValue = ((System.Windows.Forms.CheckState)treeGridView_devices.Rows[e.RowIndex].Cells[0].Value) == System.Windows.Forms.CheckState.Checked;
            CheckUncheckNode(e.RowIndex, oldValue);

            if (paramiters.isAutoSaveOn)
                Save();

            // The header is refreshed after the row change so its state matches the rows.
            TreeGridViewCheckBoxHeaderCell headerCell = (TreeGridViewCheckBoxHeaderCell)colCheckBox.HeaderCell;
            if (headerCell != null)
            {
                headerCell.RefreshState();
            }
        }
    }

    /// <summary>
    /// Rows that are not DeviceNode, or do not implement INodeCheck, are ignored.
    /// </summary>
    private void CheckUncheckNode(int rowIndex, bool value)
    {
        var node = treeGridView_devices.Rows[rowIndex] as DeviceNode;
        if (node != null)
        {
            if (node is INodeCheck)
            {
                DevicesPresenter.AddRemoveCameraFromList(((INodeCheck)node).QuasarenId, value);
            }
        }
    }

    /// <summary>
    /// Iterates only the top-level Nodes collection.
    /// </summary>
    private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
        foreach (TreeGridNode item in treeGridView_devices.Nodes)
        {
            item.Expand();
        }
    }

    private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
        foreach (TreeGridNode item in treeGridView_devices.Nodes)
        {
            item.Collapse();
        }
    }

    public virtual Boolean IsChanged() => DevicesPresenter.IsChanged();

    public virtual Boolean Save() => DevicesPresenter.Save();

    public Boolean Reset() => false;

    public TreeNode Node
    {
        get => new TreeNode();
        set { }
    }

    public String GetInfoChange()
    {
        return String.Empty;
    }

    /// <summary>
    /// Only the first presenter is kept and subscribed; later calls are ignored.
    /// </summary>
    public void ConnectPresenter(ICtrlDevicesPresenter tempCameras)
    {
        if (DevicesPresenter == null)
        {
            DevicesPresenter = tempCameras;
            DevicesPresenter.PropertyChanged += TempCameras_PropertyChanged;
        }
    }

    /// <summary>
    /// The rebuild comes first so the ticks and header state are applied to the new rows.
    /// </summary>
    private void TempCameras_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        RebuildDevice();
        MarkSelectedCamera();
        SelectFunction();
        
        if (((TreeGridViewCheckBoxHeaderCell)colCheckBox.HeaderCell) != null)
        {
            ((TreeGridViewCheckBoxHeaderCell)colCheckBox.HeaderCell).RefreshState();
        }
    }

    /// <summary>
    /// The header flag is cleared before the rows are re-ticked; each INodeCheck row is then set to
    /// true or false by whether the presenter holds its QuasarenId.
    /// </summary>
    protected virtual void MarkSelectedCamera()
    {
        if (((TreeGridViewCheckBoxHeaderCell)colCheckBox.HeaderCell) != null)
        {
            ((TreeGridViewCheckBoxHeaderCell)colCheckBox.HeaderCell)._checked = false;
        }

        foreach (var row in treeGridView_devices.Rows)
        {
            var node = row as TreeGridNode;
            var n = node as INodeCheck;
            if (n != null)
            {
                if (DevicesPresenter.ContainsCamera(n.QuasarenId))
                {
                    n.Check = true;
                }
                else
                {
                    n.Check = false;
                }
            }
        }
    }

    /// <summary>
    /// Checking one radio button clears the other, since both sit in gbConnectDisconnect.
    /// </summary>
    protected virtual void SelectFunction()
    {
        if (DevicesPresenter.FunctionConnect)
        {
            rbConnect.Checked = true;
            return;
        }
        rbDisconnect.Checked = true;
    }

    /// <summary>
    /// Collects QuasarenId in row order from rows that are both DeviceNode and INodeCheck; an empty
    /// grid gives an empty list.
    /// </summary>
    protected virtual List<int> AllDevice()
    {
        var retrunVal = new List<Int32>();

        foreach (TreeGridNode item in treeGridView_devices.Rows)
        {
            if(item is DeviceNode)
            {
                var n = item as INodeCheck;
                if(n != null)
                    retrunVal.Add(n.QuasarenId);
            }
        }
            
        return retrunVal;
    }

    [Browsable(true)]
    public int RowsCount { get => tLP_01.RowCount; set => tLP_01.RowCount = value; }

    /// <summary>
    /// Both handlers read rbConnect.Checked: after a Connect click it is true.
    /// </summary>
    private void rbConnect_Click(object sender, EventArgs e)
    {
        DevicesPresenter.FunctionConnect = rbConnect.Checked;
    }

    /// <summary>
    /// After a Disconnect click rbConnect is no longer checked, so FunctionConnect becomes false.
    /// </summary>
    private void rbDisconnect_Click(object sender, EventArgs e)
    {
        DevicesPresenter.FunctionConnect = rbConnect.Checked;
    }
}
