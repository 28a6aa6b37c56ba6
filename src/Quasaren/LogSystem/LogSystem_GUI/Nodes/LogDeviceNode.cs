using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.LogSystem.LogSystem_GUI.Nodes;

/// <summary>
/// Device row of the log filter's device tree. Check is the row's tick; the tree's owner writes it
/// into the checkbox cell. The camera rows under it are LogCameraNode.
/// </summary>
public class LogDeviceNode : TreeGridNodeQuasarenItem<IDevice>
{
    public LogDeviceNode(IDevice device, TreeGridView owner)
        : base(device, owner)
    {
        Device = device;
    }

    public IDevice Device { get; }

    public bool Check { get; set; }

    /// <summary>
    /// Set when the device row's tick was copied to all of its camera rows.
    /// </summary>
    public bool AllNodesChecked { get; set; }

    /// <summary>
    /// A camera row was ticked: the device row is ticked too.
    /// </summary>
    public void ChildNodeChecked()
    {
        Check = true;
        SetCheckCell();
    }

    /// <summary>
    /// A camera row changed: the device row is ticked while at least one of its camera rows is.
    /// </summary>
    public void ChildNodesChecked()
    {
        bool any = false;
        bool all = true;
        foreach (TreeGridNode node in Nodes)
            if (node is LogCameraNode camera)
            {
                any |= camera.Check;
                all &= camera.Check;
            }
        Check = any;
        AllNodesChecked = any && all;
        SetCheckCell();
    }

    private void SetCheckCell()
    {
        int idx = GetColumnIndex("ColumnCheckBox");
        if (idx > -1)
            Cells[idx].Value = Check;
    }
}
