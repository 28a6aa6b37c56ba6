/*
 * Shows devices in a tree grid, each device as a top-level row with its cameras as child rows, and
 * a checkbox column on every row. BuildDeviceNodes rebuilds the whole tree by clearing it and
 * passing each device to AddDeviceNode. AddDeviceNode creates the device node and its camera nodes
 * and copies each node's Check value into its checkbox cell. After that, clicking a row flips its
 * checkbox cell. CollInfo holds a column's width, name and display index in a serializable form.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.LogSystem.LogSystem_GUI.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls;

[Serializable]
public class CollInfo
{
    /// <summary>
    /// Lets an empty instance be created and its properties filled in afterwards.
    /// </summary>
    public CollInfo() { }

    public CollInfo(int width, string name, int displayIndex)
    {
        Width = width;
        Name = name;
        DisplayIndex = displayIndex;
    }

    public int Width { get; set; }

    public string Name { get; set; }

    public int DisplayIndex { get; set; }
}

public partial class CtrlDeviceTree : UserControl
{

    #region Construction / destruction

    /// <summary>
    /// Runs after InitializeComponent, so these palette colors replace the designer's header colors
    /// (BlackLight on TextLight) and give the headers the same look as the cells.
    /// </summary>
    public CtrlDeviceTree()
    {
        InitializeComponent();

        if (treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
        {
            treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.GrayLight;
            treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextDark;
            treeGridView_devices.ColumnHeadersDefaultCellStyle.SelectionBackColor = BasePalette.extra29;
            treeGridView_devices.ColumnHeadersDefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
        }

        if (treeGridView_devices.DefaultCellStyle != null)
        {
            treeGridView_devices.DefaultCellStyle.BackColor = BasePalette.GrayLight;
            treeGridView_devices.DefaultCellStyle.ForeColor = BasePalette.TextDark;
            treeGridView_devices.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
            treeGridView_devices.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
        }

        treeGridView_devices.GridColor = BasePalette.TextOrange;
    }

    #endregion
    #region Local methods
    /// <summary>
    /// The foreach treats each element as IDeviceIP, so an element that does not implement it
    /// throws InvalidCastException. A null list leaves the current nodes in place, but the checkbox
    /// column is still moved to display position 0, the leftmost column.
    /// </summary>
    public void BuildDeviceNodes(List<IDevice> devices)
    {
        if (devices != null)
        {
            lock (devices)
            {
                // AddDeviceNode locks the grid again; a C# lock is re-entrant on the same thread,
                // so this nesting does not block.
                lock (treeGridView_devices)
                {
                    treeGridView_devices.Nodes.Clear();
                    foreach (IDeviceIP device in devices)
                    {
                        AddDeviceNode(device, null);
                    }
                }
            }
        }

        if (treeGridView_devices.Columns.Count > 0)
        {
            if (treeGridView_devices.Columns["Column_checkbox"]!=null)
            treeGridView_devices.Columns["Column_checkbox"].DisplayIndex = 0;
        }
    }
    #endregion
    #region Private methods
    /// <summary>
    /// With a null root the node is added at top level and its checkbox cell is set from Check.
    /// With a root it becomes a child, and its own checkbox is not set here.
    /// </summary>
    private void AddDeviceNode(IDeviceIP dev, TreeGridNode root)
    {
        lock (treeGridView_devices)
        {
            var nodeDevice = new LogDeviceNode(dev, treeGridView_devices);
            if (nodeDevice != null)
            {
                if (root != null)
                    root.Nodes.Add(nodeDevice);
                else
                {
                    treeGridView_devices.Nodes.Add(nodeDevice);
                    treeGridView_devices.Rows[treeGridView_devices.Nodes.IndexOf(nodeDevice)].Cells["Column_checkbox"].Value = nodeDevice.Check;
                }

                // The device is cast to IDeviceVideo to reach its Cameras, giving one child node
                // per camera in list order.
                var videoDevice = (IDeviceVideo)dev;
                for (int kk = 0; kk < videoDevice.Cameras.Count; kk++)
                {
                    var innerNodeCamera = new LogCameraNode(videoDevice.Cameras[kk], treeGridView_devices);
                    if (innerNodeCamera != null)
                    {
                        nodeDevice.Nodes.Add(innerNodeCamera);
                        // Sets the value on the camera node's own checkbox cell.
                        innerNodeCamera.Cells[treeGridView_devices.Columns["Column_checkbox"].Index].Value = innerNodeCamera.Check;
                    }
                } 
            }
        }
    }
    private void treeGridView_devices_Click(object sender, EventArgs e)
    {

    }
    #endregion

    private void treeGridView_devices_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        // A checkbox cell that is still null or holds a non-bool value counts as unchecked.
        // Clicking any cell of a row flips that row's checkbox, since
        // the grid is set to EditProgrammatically.
        if (e.RowIndex < 0)
            return;
        bool value = treeGridView_devices.Rows[e.RowIndex].Cells["Column_checkbox"].Value is bool b && b;

        treeGridView_devices.Rows[e.RowIndex].Cells["Column_checkbox"].Value = !value;
    }
}
