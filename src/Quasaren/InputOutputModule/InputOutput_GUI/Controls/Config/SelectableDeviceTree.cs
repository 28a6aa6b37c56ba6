/*
 * Shows each video device from the global root's device list as a tree row, with its streaming
 * cameras as checkable child rows, and keeps the ids of checked cameras in SelectedStreamsIds. The
 * constructor fills the grid, then resets every check. Afterwards the public methods and checkbox
 * clicks keep the grid's cells, each camera node's Check flag and the id list in step.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Config.Config_GUI.Nodes;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
using Root = global::Quasaren.Common.Root;

public partial class SelectableDeviceTree : UserControl
{
    #region Propietates
    /// <summary>
    /// Holds the QuasarenId of each checked camera row; device rows never add to it.
    /// </summary>
    public List<int> SelectedStreamsIds = new();
    #endregion
    #region Constructors
    public SelectableDeviceTree()
    {
        InitializeComponent();
        // Without a global root the grid stays empty and every selection method has no rows to act
        // on.
        if (Root.BaseQuasarenRoot != null)
        {
            BuildNodes(Root.BaseQuasarenRoot.Devices.Devices);
            RebuildDevices(Root.BaseQuasarenRoot.Devices.Devices);
            ClearAll();
            // An empty list makes SelectStreams return at once, so this call leaves the cleared
            // state unchanged.
            SelectStreams(new List<int>());
        }
    }
    #endregion
    #region Public methods

    /// <summary>
    /// Adds matching ids to the existing list without clearing it first, so earlier selections
    /// stay; ids with no camera row are ignored.
    /// </summary>
    public void SelectStreams(List<int> streamsIds)
    {
        //Se existe lista 
        if (streamsIds == null || streamsIds.Count == 0)
            return;
        //Percorro a lista de streamsId 
        for (var x = 0; x < treeGridView1.Rows.Count; x++)
           if (treeGridView1.Rows[x] is CameraNode camNode)
                if (streamsIds.Contains(camNode.QuasarenId))
                {
                    treeGridView1.Rows[x].Cells[0].Value = true;
                    SelectedStreamsIds.Add(camNode.QuasarenId);
                }
        // Selecciono os presentes
    }

    /// <summary>
    /// Unchecks every row, device rows included, and empties the id list.
    /// </summary>
    public void ClearAll()
    {
        for (int x = 0; x < treeGridView1.Rows.Count; x++)
        {
            treeGridView1.Rows[x].Cells[0].Value = false;
        }

        SelectedStreamsIds.Clear();
    }

    /// <summary>
    /// The list is emptied first, so each camera id appears once even if some were already
    /// selected.
    /// </summary>
    public void SelectAll()
    {
        SelectedStreamsIds.Clear();

        for (var x = 0; x < treeGridView1.Rows.Count; x++)
            if (treeGridView1.Rows[x] is CameraNode camNode)
            {
                treeGridView1.Rows[x].Cells[0].Value = true;
                SelectedStreamsIds.Add(camNode.QuasarenId);
            }
    }
    #endregion

    #region Events
    /// <summary>
    /// Rebuilds the tree from scratch: rows and nodes are cleared, then each device is added in
    /// list order.
    /// </summary>
    private void BuildNodes(List<IDevice>? devices)
    {
        treeGridView1.Rows.Clear();
        if (devices == null)
            return;
        // Locking the device list blocks other code that locks the same list from changing it
        // during the loop. Re-entering the grid lock in AddDeviceNode is allowed because C# locks
        // are reentrant on one thread.
        lock (devices)
        {
            lock (treeGridView1)
            {
                treeGridView1.Nodes.Clear();

                foreach (var dev in devices) AddDeviceNode(dev);
            }
        }
    }

    private void RebuildDevices(List<IDevice>? devices)
    {
        treeGridView1.Rows.Clear();
        if (devices == null)
            return;
        lock (devices)
        {
            lock (treeGridView1)
            {
                treeGridView1.Nodes.Clear();

                foreach (var dev in devices) AddDeviceNode(dev);
            }
        }
    }

    /// <summary>
    /// Only IDeviceVideo devices get a row; other devices are skipped. The device row's checkbox is
    /// replaced with an empty cell, so only camera rows can be ticked. When root is given, the
    /// device goes under that node instead of the top level.
    /// </summary>
    private void AddDeviceNode(IDevice dev, TreeGridNode? root = null)
    {
        lock (treeGridView1)
        {
            var devNode = new DeviceNode(dev, treeGridView1);
            if (devNode != null)
            {
                if (dev is IDeviceVideo deviceVideo)
                {
                    if (root != null)
                    {
                        root.Nodes.Add(devNode);

                        devNode.Cells[0] = new CheckBoxEmptyCell();
                    }
                    else
                    {
                        devNode.Cells[0] = new CheckBoxEmptyCell();
                        treeGridView1.Nodes.Add(devNode);
                    }

                    foreach (var item in deviceVideo.Cameras)
                    {
                        var camNode = new CameraNode(item, treeGridView1);
                        if (camNode != null)
                        {
                            camNode.Check = true;
                            camNode.Enabled = true;

                            // Cameras in NoStream mode get no row, so they can never be selected.
                            if (item.CameraStreamMode != CameraStreamMode.NoStream)
                                devNode.Nodes.Add(camNode);
                        }
                    }
                }
            }
        }
    }



    #endregion

    /// <summary>
    /// Only clicks on the checkbox column of a real row count; the header row has index -1. The new
    /// state is the inverse of the cell's current value, and a row whose cell holds null is
    /// ignored.
    /// </summary>
    private void treeGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.ColumnIndex == 0 && e.RowIndex >= 0) // CheckBox
        {
            if (treeGridView1.Rows[e.RowIndex].Cells[0].Value == null) return;
            var value = !(bool)treeGridView1.Rows[e.RowIndex].Cells[0].Value;
            CheckUncheckNode(e.RowIndex, value);
        }
    }

    /// <summary>
    /// The Contains checks keep the list free of duplicates: with id 7 absent, true adds it; a
    /// later false removes it.
    /// </summary>
    private void AddRemoveCameraFromList(int QuasarenId, bool value, CameraNode camNode)
    {
        camNode.Check = value;
        if (!SelectedStreamsIds.Contains(QuasarenId) & value) SelectedStreamsIds.Add(QuasarenId);

        if (SelectedStreamsIds.Contains(QuasarenId) & !value) SelectedStreamsIds.Remove(QuasarenId);
    }

    /// <summary>
    /// Clicks on device rows end here with no effect.
    /// </summary>
    private void CheckUncheckNode(int rowIndex, bool value)
    {
        if (treeGridView1.Rows[rowIndex] is CameraNode camNode) AddRemoveCameraFromList(camNode.QuasarenId, value, camNode);
    }
}
