/*
 * Shows a tree of devices and system event sources so the user can pick items that become signals
 * on an InputBlock. The constructor builds the tree once: seven fixed nodes for engines and event
 * sources come first, then one row per device, with cameras, an I/O list or centrals beneath it. A
 * selection turns into signals through CtrlInputOutput.CreateSignal in one of two ways. A
 * double-click creates them at once and closes the hosting form with OK; otherwise they are
 * created later, when Save runs. The doubleClick flag links the two paths so a double-clicked
 * selection is not added a second time.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Nodes;
using Quasaren.InputOutputModule.InputOutputEngine;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    public partial class CtrlAddSignals : UserControl, Common.Interfaces.IClose, Common.Interfaces.ISave, Common.Interfaces.ISetTexts
    {
        /// <summary>
        /// Target block for every CreateSignal call made by this control. Assign it through
        /// InputBlock before the user double-clicks or Save runs.
        /// </summary>
        private InputBlock inputBlock;
        public InputBlock InputBlock
        {
            get { return inputBlock; }
            set { inputBlock = value; }
        }

        /// <summary>
        /// Set by the double-click handler; Save reads it to skip a second AddSelected.
        /// </summary>
        private bool doubleClick;

        /// <summary>
        /// Snapshot of the selected rows' objects, refreshed only on CellContentClick and read only
        /// by AddSelectedElements.
        /// </summary>
        private List<Common.Interfaces.IQuasarenObject> selectedQuasarenObject = new List<IQuasarenObject>();

        /// <summary>
        /// Colors and texts are applied after InitializeComponent, so they replace the designer's
        /// values before the tree is filled.
        /// </summary>
        public CtrlAddSignals()
        {
            InitializeComponent();
            InicializeControlsColor();
            SetTexts();
            // The designer adds no colCheckBox column, so this runs only if the grid itself
            // supplies one; when present it becomes the first displayed column.
            if (treeGridView1.Columns["colCheckBox"] != null)
            {
                treeGridView1.Columns["colCheckBox"].DisplayIndex = 0;
            }
            // A null root makes every device a top-level row, placed after the fixed nodes that
            // BuildDeviceNodes adds first.
            BuildDeviceNodes(Common.Root.BaseQuasarenRoot.Devices.Devices, null);
        }

        /// <summary>
        /// Assigns at run time the same palette values the designer sets for the grid, the four
        /// menu items and the control. The null checks leave a missing cell style untouched.
        /// </summary>
        private void InicializeControlsColor()
        {
            (treeGridView1).BackgroundColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;

            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                (treeGridView1).ColumnHeadersDefaultCellStyle.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
                (treeGridView1).ColumnHeadersDefaultCellStyle.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            }

            if ((treeGridView1).DefaultCellStyle != null)
            {
                (treeGridView1).DefaultCellStyle.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
                (treeGridView1).DefaultCellStyle.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
                (treeGridView1).DefaultCellStyle.SelectionBackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
                (treeGridView1).DefaultCellStyle.SelectionForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            }

            collapseAllnToolStripMenuItem1.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            collapseAllnToolStripMenuItem1.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            expandAllnToolStripMenuItem1.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            expandAllnToolStripMenuItem1.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            selectAllToolStripMenuItem.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            selectAllToolStripMenuItem.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            deselectAllToolStripMenuItem.OffSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            deselectAllToolStripMenuItem.OnSecondColorFont = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
        }

        /// <summary>
        /// Builds the whole tree once, from the constructor. The root argument is passed as null
        /// there, so every device becomes a top-level row. When devices is null the method returns
        /// before AddQuasarenRootNode, so the system event nodes are not added either.
        /// </summary>
        private void BuildDeviceNodes(List<IDevice> devices, TreeGridNode root)
        {
            if (devices == null)
                return;

            // Locks the device list, then the grid. AddDeviceNode locks the grid again on the same
            // thread, which Monitor allows.
            lock (devices)
            {
                lock (this.treeGridView1)
                {
                    AddQuasarenRootNode(Common.Root.BaseQuasarenRoot);

                    foreach (IDevice s in devices)
                    {
                        AddDeviceNode(s, root);
                    }
                }
            }

        }

        /// <summary>
        /// Adds seven top-level nodes in a fixed order, so they always sit above the device rows.
        /// Cells[1] is the second grid column, which in the designer's column order is colName.
        /// </summary>
        private void AddQuasarenRootNode(IQuasarenRoot nmsroot)
        {
            // Cast with as. The next line dereferences ioe, so the engine has to be an
            // InputOutputEngine.InputOutputEngine.
            InputOutputEngine.InputOutputEngine ioe = Common.Root.InputOutputEngine as InputOutputEngine.InputOutputEngine;

            TreeGridNodeStreamSupervisors nStS = new TreeGridNodeStreamSupervisors(ioe.Ior.StreamSupervisorsNEngine, this.treeGridView1, true);
            nStS.Cells[1].Value = StaticTexts.text_streamSupervisors;
            nStS.NodeObject.Name = "stream supervisors";
            this.treeGridView1.Nodes.Add(nStS);

            TreeGridNodeActionCounter nEv = new TreeGridNodeActionCounter(ioe.Ior.CountersNodeEngine, this.treeGridView1, true);
            nEv.Cells[1].Value = StaticTexts.text_counters;
            nEv.NodeObject.Name = "counters name";
            this.treeGridView1.Nodes.Add(nEv);

            TreeGridNodeRecordStatusInfo RecordInfo = new TreeGridNodeRecordStatusInfo(ioe.Ior.RecordInfo, this.treeGridView1, true);
            RecordInfo.Cells[1].Value = StaticTexts.text_RecordDataExport;
            RecordInfo.NodeObject.Name = "record info";
            this.treeGridView1.Nodes.Add(RecordInfo);

            TreeGridNodeQuasarenPosEngine posss = new TreeGridNodeQuasarenPosEngine(Common.Root.PosssEngine, this.treeGridView1);
            posss.Cells[1].Value = StaticTexts.text_posAndAnalytics;
            posss.NodeObject.Name = "pos name";
            this.treeGridView1.Nodes.Add(posss);

            // Only this node uses the nmsroot argument; the other nodes are built from
            // Common.Root, the input-output engine or Sleeper.Instance.
            TreeGridNodeNmsroot nQuasaren = new TreeGridNodeNmsroot(nmsroot, this.treeGridView1);
            nQuasaren.Cells[1].Value = StaticTexts.text_SystemEvents;
            this.treeGridView1.Nodes.Add(nQuasaren);

            TreeGridNodeSleeper nSleep = new TreeGridNodeSleeper(Sleeper.Instance, this.treeGridView1);
            nSleep.Cells[1].Value = StaticTexts.text_sleeper;
            this.treeGridView1.Nodes.Add(nSleep);

            TreeGridNodeRecordingsEvents nRecEve = new TreeGridNodeRecordingsEvents(Common.Root.RecordingsEventsEngine.RecordingsEvents, this.treeGridView1);
            nRecEve.Cells[1].Value = StaticTexts.text_recorderEvents;
            this.treeGridView1.Nodes.Add(nRecEve);
        }

        /// <summary>
        /// The device row goes under root when one is given, otherwise at the top level. The
        /// children it gets depend on the device type; any other device type gets a row with no
        /// children.
        /// </summary>
        private void AddDeviceNode(IDevice dev, TreeGridNode root)
        {
            lock (this.treeGridView1)
            {
                IODeviceNode n = new IODeviceNode(dev, this.treeGridView1);
                if (n == null)
                    return;

                if (root != null)
                {
                    root.Nodes.Add(n);
                }
                else
                {
                    this.treeGridView1.Nodes.Add(n);
                }

                if (dev is IDeviceVideo)
                {
                    foreach (ICamera c in ((IDeviceVideo)dev).Cameras)
                    {
                        // Division streams are skipped. A camera node is built for every other
                        // camera, but only cameras not in HostStreaming mode are attached.
                        if (c.IsDivisionStream == false)
                        {
                            IOCameraNode cn = new IOCameraNode(c, this.treeGridView1);
                            if (c.CameraStreamMode != CameraStreamMode.HostStreaming)
                            {
                                n.Nodes.Add(cn);
                            }
                        }
                    }

                    if (dev != null)
                    {
                        // Added after the camera nodes, so the I/O entry is the last child of a
                        // video device.
                        TreeGridNodeIOList ions = new TreeGridNodeIOList(dev, this.treeGridView1);
                        ions.CellName.Value = "I/O";
                        ions.UpdateNodeImage();
                        ions.UpdateStateImages();
                        n.Nodes.Add(ions);
                    }
                }
                else if (dev is IDeviceSystem)
                {
                    // Each central becomes a child IODeviceNode. This loop does not descend
                    // further, so a central's own cameras or centrals are not added here.
                    foreach (IDeviceCentral c in ((IDeviceSystem)dev).CentralList)
                    {
                        IODeviceNode cn = new IODeviceNode((IDevice)c, this.treeGridView1);
                        n.Nodes.Add(cn);
                    }
                }
            }
        }

        /// <summary>
        /// Turns every selected row into a signal on inputBlock. It walks treeGridView1.Rows, so a
        /// row inside a collapsed parent is not visited. The foreach casts every row to
        /// TreeGridNodeQuasaren, so a row of any other type throws.
        /// </summary>
        private void AddSelected()
        {
            lock (treeGridView1)
            {
                foreach (TreeGridNodeQuasaren node in treeGridView1.Rows)
                {
                    if (node.Selected)
                    {
                        CtrlInputOutput.CreateSignal(inputBlock, node.NodeObject, checkBox_addSingleElement.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the snapshot taken at the last cell content click, not the current selection. If no
        /// content click has happened, the list is empty and no signals are created.
        /// </summary>
        public void AddSelectedElements()
        {
            foreach (IQuasarenObject quasarenObject in selectedQuasarenObject)
            {
                CtrlInputOutput.CreateSignal(inputBlock, quasarenObject, checkBox_addSingleElement.Checked);
            }
        }

        /// <summary>
        /// Clears the list first, so the snapshot holds only the rows selected at this click. Like
        /// AddSelected, it walks treeGridView1.Rows and casts each row to TreeGridNodeQuasaren.
        /// </summary>
        private void GetSelectedINMSObject()
        {
            lock (treeGridView1)
            {
                selectedQuasarenObject.Clear();
                foreach (TreeGridNodeQuasaren node in treeGridView1.Rows)
                {
                    if (node.Selected)
                    {
                        selectedQuasarenObject.Add(node.NodeObject);
                    }
                }
            }
        }

        private void treeGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            GetSelectedINMSObject();
        }

        private void treeGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Set before the signals are created, so a Save that runs while or after the form
            // closes does not add them again.
            doubleClick = true;
            AddSelected();
            // DialogResult is set before Close so the caller sees OK.
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView1.SelectAll();
        }

        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView1.DeselectAll();
        }

        private void collapseAllnToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeGridView1.CollapseAll();
        }

        private void expandAllnToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeGridView1.ExpandAll();
        }

        #region Interface

        /// <summary>
        /// Always reports a change, whatever the user has done.
        /// </summary>
        public bool IsChanged()
        {
            return true;
        }

        public bool Reset()
        {
            return false;
        }

        /// <summary>
        /// Each get returns a new empty TreeNode, and the setter ignores the value.
        /// </summary>
        public TreeNode Node { get { return new TreeNode(); } set { } }

        public string GetInfoChange()
        {
            return "";
        }

        /// <summary>
        /// Adds the current selection only when no double-click has done so already. Returns true
        /// either way, including when nothing is selected.
        /// </summary>
        public bool Save()
        {
            if (doubleClick == false)
                AddSelected();
            return true;
        }

        #endregion

        /// <summary>
        /// Replaces the English literals from the designer with the StaticTexts strings. It is
        /// called from the constructor and, being public, can be called again to reapply them.
        /// </summary>
        public void SetTexts()
        {
            expandAllnToolStripMenuItem1.Text = StaticTexts.text_expandAll;
            collapseAllnToolStripMenuItem1.Text = StaticTexts.text_collapseAll;
            selectAllToolStripMenuItem.Text = StaticTexts.text_SelectAll;
            deselectAllToolStripMenuItem.Text = StaticTexts.text_DeselectAll;
            checkBox_addSingleElement.Text = StaticTexts.text_addSelectedItemOnly;
        }

        private void CtrlAddSignals_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the hosting form without creating signals and without setting
            // DialogResult here.
            if (e.KeyCode == Keys.Escape)
            {
                ParentForm.Close();
            }
        }
    }
}
