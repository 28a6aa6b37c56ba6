/*
 * Shows every device in the root device list as a DeviceIO row in a tree grid and keeps that tree
 * in step with the list. On load it builds the tree, stores the list's last modification time and
 * starts the one-second timer. Each tick rebuilds the tree once that time has changed and the
 * change is over a second old. Save stores each IONode row, then asks for the device configuration
 * to be saved. Selection flows both ways: picking an IONode row announces it with this control as
 * sender, and SelectObject from another sender selects the matching device row.
 */
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Net.ApplicationServers.Nodes;
using Quasaren.Save;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Controls;

/// <summary>
/// Control with hierarchic view of the devices' inputs and outputs.
/// </summary>
public partial class CtrlTreeServerIO : UserControl, IClose, ISave, ISelectedElement
{
    /// <summary>
    /// Initialize a new instance of the <see cref="CtrlTreeServerIO"/> class.
    /// </summary>
    public CtrlTreeServerIO()
    {
        InitializeComponent();

        InitializeControlsColors();

        SetTexts();
    }

    /// <summary>
    /// Replaces the fixed colours set by InitializeComponent with palette colours, so it must run
    /// after it; the null checks guard the two cell style objects.
    /// </summary>
    private void InitializeControlsColors()
    {
        treeGridView.BackgroundColor = BasePalette.GrayLight;
        if (treeGridView.ColumnHeadersDefaultCellStyle != null)
        {
            treeGridView.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
            treeGridView.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
        }
        if (treeGridView.DefaultCellStyle != null)
        {
            treeGridView.DefaultCellStyle.BackColor = BasePalette.GrayLight;
            treeGridView.DefaultCellStyle.ForeColor = BasePalette.TextDark;
            treeGridView.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
            treeGridView.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
        }
    }

    private void SetTexts()
    {
        // Overrides the designer header "I/O number"; the other headers come from localized static
        // texts.
        ColumnInputNb.HeaderText = "I/O";
        ColumnAuth.HeaderText = StaticTexts.text_authorizationRequired;
        ColumnPath.HeaderText = StaticTexts.text_path;
        ColumnDesc.HeaderText = StaticTexts.text_description;
        ColumnOn.HeaderText = StaticTexts.text_on;
    }

    /// <summary>
    /// Tells if any item has been modified.
    /// </summary>
    /// <returns>True if any item has been modified; false otherwise.</returns>
    public bool IsChanged()
    {
        // Only IONode rows are checked, and the loop stops at the first changed one.
        for (int i = 0; i < treeGridView.Rows.Count; i++)
        {
            IONode node = treeGridView.Rows[i] as IONode;
            if (node != null && node.IsChanged())
            {
                return true;
            }
        }

        return false;
    }

  #region ISelectedElement Members
  /// <summary>
  /// Modification time of the device list at the last build; until the first build it holds
  /// DateTime.MinValue, and IsRebuildNeeded compares against it.
  /// </summary>
  private DateTime timeNodesBuild;
    /// <summary>
    /// The getter hands out a new empty TreeNode on each call and the setter discards its value.
    /// </summary>
    public TreeNode Node { get => new TreeNode(); set { } }

    public bool Save()
    {
        for (int i = 0; i < treeGridView.Rows.Count; i++)
        {
            if (treeGridView.Rows[i] is IONode)
            {
                ((IONode)treeGridView.Rows[i]).Save();
            }
        }
        // Runs only after every IONode row has saved; the method reports success whatever the rows
        // did.
        global::Quasaren.Save.Configuration.SaveDevicesRequest();
        return true;
    }

    public bool Reset()
    {
        return true;
    }

    public string GetInfoChange()
    {
        return "";
    }

    private void SelectNode(object obj)
    {
        for (int i = 0; i < treeGridView.Rows.Count; i++)
        {
            // Matches a row only if it is both a DeviceNode and a TreeGridNodeDev whose Device is
            // the same reference as obj; if no row matches, the current selection is left
            // unchanged.
            if (treeGridView.Rows[i] is QuasarenRtspServer.ZalriRen.Nodes.DeviceNode && (QuasarenRtspServer.ZalriRen.Nodes.DeviceNode)treeGridView.Rows[i] is TreeGridNodeDev w && w.Device == obj)
            {
                // Clearing first leaves the matched row as the only selected one.
                if (treeGridView.SelectedRows.Count > 0)
                {
                    treeGridView.ClearSelection();
                }

                ((QuasarenRtspServer.ZalriRen.Nodes.DeviceNode)treeGridView.Rows[i]).Selected = true;
                return;
            }
        }
    }

    /// <summary>
    /// A new selected object was set.
    /// </summary>
    /// <param name="sender">Object that did the selection.</param>
    /// <param name="obj">Selected object.</param>
    public void SelectObject(object sender, object obj)
    {
        // Skips null senders and its own notifications, so a selection raised from
        // treeGridView_SelectionChanged does not come back here.
        if (sender != null && sender != this)
        {
            SelectNode(obj);
        }
    }

    public bool IsDisposedObject
    {
        get { return IsDisposed; }
    }
    #endregion

    #region Timer Functions
    private void CtrlTreeServerIO_Load(object sender, EventArgs e)
    {
        try
        {
            // Any failure during the first build is swallowed, and the timer still starts below so
            // later ticks can build the tree.
            if (global::Quasaren.Common.Root.BaseQuasarenRoot != null && global::Quasaren.Common.Root.BaseQuasarenRoot.Devices != null && global::Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices != null)
            {
                BuildDeviceNodes(global::Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices);
            }
        }
        catch
        {
        }
        timer.Start();
    }

    private void BuildDeviceNodes(List<global::Quasaren.Common.Interfaces.Devices.IDevice> devices)
    {
        if (devices != null)
        {
            // Locks the device list, then the grid; AddDeviceNode locks the grid again on the same
            // thread, which Monitor allows. Clearing means each build replaces every top-level
            // row.
            lock (devices)
            {
                lock (treeGridView)
                {
                    treeGridView.Nodes.Clear();
                    foreach (global::Quasaren.Common.Interfaces.Devices.IDevice dev in devices)
                    {
                        AddDeviceNode(dev, null);
                    }
                }
            }
        }
        // The build time is stored even when devices was null, so that tick does not trigger
        // another rebuild by itself.
        if (global::Quasaren.Common.Root.BaseQuasarenRoot != null)
        {
            timeNodesBuild = global::Quasaren.Common.Root.BaseQuasarenRoot.Devices.TimeLastModification;
        }
        else
        {
            timeNodesBuild = DateTime.Now;
        }
    }

    protected void AddDeviceNode(IDevice dev, TreeGridNode root)
    {
        lock (treeGridView)
        {
            DeviceIO deviceNode = new DeviceIO(dev, treeGridView);
            if (deviceNode != null)
            {
                // A null root adds the device as a top-level row; otherwise it becomes a child of
                // root.
                if (root != null)
                {
                    root.Nodes.Add(deviceNode);
                }
                else
                {
                    treeGridView.Nodes.Add(deviceNode);
                }
            }
        }
    }

    private void timer_Tick(object sender, EventArgs e)
    {
        try
        {
            // Exceptions from a rebuild are swallowed so the timer keeps running.
            if (IsRebuildNeeded && global::Quasaren.Common.Root.BaseQuasarenRoot != null)
            {
                BuildDeviceNodes(global::Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices);
            }
        }
        catch
        {
        }
    }

    protected bool IsRebuildNeeded
    {
        get
        {
            if (global::Quasaren.Common.Root.BaseQuasarenRoot != null && timeNodesBuild != global::Quasaren.Common.Root.BaseQuasarenRoot.Devices.TimeLastModification)
            {
                // Example: if the list changed at 10:00:00.000, a tick at 10:00:00.600 returns
                // false and one at 10:00:01.100 returns true; a burst of changes is rebuilt once,
                // after the last one has aged past a second.
                if (global::Quasaren.Common.Root.BaseQuasarenRoot.Devices.TimeLastModification.AddMilliseconds(1000) < DateTime.Now)
                {
                    return true;
                }
            }
            return false;
        }
    }

    private void treeGridView_SelectionChanged(object sender, EventArgs e)
    {
        // Only the first selected row is used, and only an IONode row announces itself.
        if (treeGridView.SelectedRows.Count > 0 && (treeGridView.SelectedRows[0] is IONode))
        {
            (treeGridView.SelectedRows[0] as IONode).SetMeAsSelectedOject(this);
        }
    }
    #endregion
}
