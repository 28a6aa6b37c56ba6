/*
 * Lets the user choose which device outputs an output action drives and how many seconds they stay
 * active. Init stores the action, and SetValues rebuilds a tree from the global device list: one
 * DeviceNode per device that has outputs, with one OutNode child per output, each checkbox set
 * from the action's stored (QuasarenId, OutId) pairs. IsChanged and Save both refill outList from
 * the checked nodes first; IsChanged then compares it and the period with the action's Config, and
 * Save writes them through SetOutput. SetValues and Save use the action without a null check, so
 * Init must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    /// <summary>
    /// Class for display widget to specify number of device output
    /// </summary>
    public partial class CtrlCfgDevOut : UserControl, IClose, ISave
    {

        #region Clases
        /// <summary>
        /// Top-level tree row for one device. Its name cell gets the formatted IP address appended,
        /// and its checkbox starts cleared.
        /// </summary>
        public class DeviceNode : TreeGridNodeDev
        {
            private IDevice device;//=null
            public DeviceNode(IDevice device_in, TreeGridView owner)
                : base(device_in, owner)
            {
                device = device_in;
                TreeGridCell cell = cellName;
                // The ?. gives null for a null name, and C# concatenation treats null as empty, so
                // only the address remains.
                cell.Value = cell.Value?.ToString()+ DeviceIP.GetFormattedAddress(device as IDeviceIP); // append IP address and port to device name


                Check = false;
            }
            #region Properties
            /// <summary>
            /// Reads and writes the checkbox cell in column 0 (colCheckBox); reads convert the raw
            /// cell value through TreeGridView.CheckBoxToBool.
            /// </summary>
            public bool Check
            {
                get
                {
                    return TreeGridView.CheckBoxToBool(Cells[0].Value);
                }
                set
                {
                    Cells[0].Value = value;
                }

            }

            #endregion

            /// <summary>
            /// Returns null; output children are added by AddDeviceNode instead.
            /// </summary>
            protected override List<TreeGridNode> CreateSubnodes()
            {
                return null;
            }

        }
        /// <summary>
        /// Child row for one digital output. It keeps the DO so that a checked row can be mapped
        /// back to its output Id.
        /// </summary>
        public class OutNode : TreeGridNode
        {
            DO output; //=null;
            TreeGridView ownerTreeGrid; //=null;

            #region Propeties
            public bool Check
            {
                get
                {
                    return TreeGridView.CheckBoxToBool(Cells[0].Value);
                }
                set
                {
                    Cells[0].Value = value;
                }

            }

            public DO Output
            {
                get { return output; }
            }

            #endregion
            #region Ctors
            public OutNode(DO _output, TreeGridView owner) : base(owner)
            {
                output = _output;
                ownerTreeGrid = owner;
                // An unnamed output is shown as the output text plus a 1-based number: output Id 0
                // shows as "... 1", and Id 3 as "... 4".
                Cells[1].Value = string.IsNullOrEmpty(output.Name) ? (Quasaren.Common.Static.StaticTexts.text_output + " " + (output.Id + 1).ToString()) : output.Name;
                Check = false;
            }

            #endregion
            /// <summary>
            /// Stops at the first checked OutNode and returns true. Other node types are skipped,
            /// and an empty collection gives false.
            /// </summary>
            private bool CheckIfAnySelected(TreeGridNodeCollection treeGridNodeCollection)
            {
                int index_tmp = 0;
                bool ret = false;
                while (ret == false && index_tmp < treeGridNodeCollection.Count)
                {
                    if (treeGridNodeCollection[index_tmp] is OutNode)
                    {
                        ret = (treeGridNodeCollection[index_tmp] as OutNode).Check;
                    }
                    index_tmp++;

                }
                return ret;
            }
        }




        #endregion
        #region Variables
        /// <summary>
        /// Scratch list of checked (QuasarenId, OutId) pairs, cleared and refilled by
        /// UpdateOuputList before every IsChanged and Save.
        /// </summary>
        private List<AllOutputId> outList = new List<AllOutputId>();

        private IOutputAction outputAction = null;//= null;
        private bool isChanged = false;


        string text_activationPeriod = "Activation period";

        string text_deactivationPeriod = "Deactivation period";
        string text_pickOutput = "You have to pick output first";

        #endregion
        #region Properties
        public IOutputAction OutputAction
        {
            get { return outputAction; }
            set { outputAction = value; }
        }


        #endregion

        /// <summary>
        /// SetTexts runs last because it reads the numericUpDownPeriod limits, which exist only
        /// after InitializeComponent. The colour lines assign palette values over those the
        /// designer set.
        /// </summary>
        public CtrlCfgDevOut()
        {
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();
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
            ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            SetTexts();
        }

        /// <summary>
        /// A null action makes SetValues throw when it reads Config.
        /// </summary>
        public void Init(IOutputAction action)
        {
            OutputAction = action;

            SetValues();
        }

        void SetTexts()
        {
            // With the designer limits of 1 and 999999, this shows "(1 - 999999)".
            label_valueRange.Text = "(" + numericUpDownPeriod.Minimum.ToString() + " - " + numericUpDownPeriod.Maximum.ToString() + ")";
            collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
            expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;
        }

        void SetValues()
        {
            // Rebuilding already presets the checkboxes through IsChecked; LoadOutputList then
            // sets them again from the same Config.
            this.RebuildDevices(Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices);
            // NumericUpDown throws ArgumentOutOfRangeException for values outside
            // Minimum..Maximum, so the stored period must lie within 1..999999.
            numericUpDownPeriod.Value = outputAction.Config.OutputActivePeriod;

            LoadOutputList();

            isChanged = false;
        }
        #region Events

        /// <summary>
        /// Only top-level device nodes are expanded; output nodes have no children.
        /// </summary>
        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNode node in treeGridView_devices.Nodes)
            {
                node.Expand();
            }

        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNode node in treeGridView_devices.Nodes)
            {
                node.Collapse();
            }
        }

        /// <summary>
        /// KeyDown fires before the key is applied. At or above the maximum, any key that SKeys
        /// does not accept as a deletion or navigation key is swallowed, so no more digits can be
        /// typed, and the value is pinned to the limit. The minimum branch works the same way.
        /// </summary>
        private void numericUpDownPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (numericUpDownPeriod.Value >= numericUpDownPeriod.Maximum)
            {
                if (!SKeys.DeletingAndNavigationKeyFilter(e.KeyCode))
                    e.SuppressKeyPress = true;

                numericUpDownPeriod.Value = numericUpDownPeriod.Maximum;
            }
            if (numericUpDownPeriod.Value < numericUpDownPeriod.Minimum)
            {
                if (!SKeys.DeletingAndNavigationKeyFilter(e.KeyCode))
                    e.SuppressKeyPress = true;

                numericUpDownPeriod.Value = numericUpDownPeriod.Minimum;
            }
        }

        private void treeGridView_devices_KeyUp(object sender, KeyEventArgs e)
        {

        }
        #endregion

        private void treeGridView_devices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }


        private void UpdateOuputList()
        {

            outList.Clear();

            // The k-th output in DIO.Outputs is paired with the k-th child node. This relies on
            // AddDeviceNode adding the children in that same order.
            foreach (DeviceNode dn in treeGridView_devices.Nodes.Where(n => n is DeviceNode))
            {

                int cnt = 0;
                foreach (DO op in (ArrayList)dn.Device.DIO.Outputs)
                {
                    OutNode outItem = dn.Nodes[cnt] as OutNode;
                    if (outItem.Check)
                    {
                        // Pairs are added in tree order: devices in list order, then outputs in
                        // DIO order.
                        outList.Add(new AllOutputId(dn.Device.QuasarenId, outItem.Output.Id));
                    }

                    cnt++;
                }

            }
        }

        /// <summary>
        /// Clears every device and output checkbox, then checks each output that appears in
        /// Config.Output. Device checkboxes always end up cleared.
        /// </summary>
        private void LoadOutputList()
        {
            var deviceNodes = treeGridView_devices.Nodes.Where(n => n is DeviceNode);
            foreach (DeviceNode dn in deviceNodes)
            {
                dn.Check = false;
                var outNodes = dn.Nodes.Where(n => n is OutNode);
                foreach (OutNode on in outNodes)
                {
                    on.Check = false;
                    // A stored output matches a node only when both the device QuasarenId and the
                    // output Id agree; output Ids are only unique within one device.
                    int outptIndex = outputAction.Config.Output.FindIndex(o => o.QUASARENId == dn.Device.QuasarenId && o.OutId == on.Output.Id);
                    if (outptIndex > -1)
                    {
                        on.Check = true;
                    }
                    else
                    {
                        on.Check = false;
                    }
                }
            }
        }
        #region Rebuild devices

        /// <summary>
        /// Rows.Clear drops the previous tree before refilling it. AddDeviceNode locks the grid
        /// again, which works because C# lock is reentrant on the same thread.
        /// </summary>
        private void RebuildDevices(List<IDevice> devices)
        {

            treeGridView_devices.Rows.Clear();
            if (devices != null)
            {
                lock (devices)
                {
                    lock (this.treeGridView_devices)
                    {
                        foreach (IDevice device in devices)
                        {
                            AddDeviceNode(device);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A device with no DIO or with zero outputs is never added, so its outputs cannot be
        /// picked. Children are attached before the device node joins the grid.
        /// </summary>
        private void AddDeviceNode(IDevice dev)
        {
            lock (treeGridView_devices)
            {
                DeviceNode deviceNode = new DeviceNode(dev, treeGridView_devices);
                if (deviceNode!=null && dev.DIO != null && dev.DIO.Outputs.Count > 0)
                {

                    foreach (DO output in (ArrayList)dev.DIO.Outputs)
                    {
                        OutNode outNode = new OutNode(output, treeGridView_devices);
                        if (outNode != null)
                        {
                            deviceNode.Nodes.Add(outNode);
                            outNode.Check = IsChecked(output.Id,dev.QuasarenId);
                        }
                    }
                    this.treeGridView_devices.Nodes.Add(deviceNode);
                }

            }
        }

        /// <summary>
        /// True when at least one stored pair matches; duplicate stored pairs still give the same
        /// true.
        /// </summary>
        private bool IsChecked(int outputId,int quasaRenId)
        {
            return (outputAction.Config.Output.Where(output => output.QUASARENId == quasaRenId && output.OutId == outputId).Count() > 0);
        }

        /// <summary>
        /// Collects checked pairs without duplicates: a pair already in the list is skipped. The
        /// foreach loops cast every top node to DeviceNode and every child to OutNode.
        /// </summary>
        private List<AllOutputId> GetCheckOutputsList()
        {
            List<AllOutputId> OutputList= new List<AllOutputId>();
            foreach (DeviceNode dn in treeGridView_devices.Nodes)
            {
                foreach (OutNode on in dn.Nodes)
                {
                    if (on.Check)
                    {
                        AllOutputId outputId = new AllOutputId(dn.Device.QuasarenId, on.Output.Id);
                        if (OutputList.Exists(AllOutputId => AllOutputId.QUASARENId == outputId.QUASARENId && AllOutputId.OutId == outputId.OutId) == false)
                        {
                            OutputList.Add(outputId);
                        }
                    }
                }
            }
                return OutputList;
        }
        #endregion
        #region ISave
        /// <summary>
        /// Without an action, it reports no change. The list comparison is positional: Config
        /// [(5,0),(5,1)] against checked [(5,1),(5,0)] counts as changed even though the two sets
        /// are equal.
        /// </summary>
        public bool IsChanged()
        {
            if (outputAction == null)
            {
                return false;
            }

            UpdateOuputList();

            // DecimalPlaces is left at its default of 0, so the int cast loses no fraction.
            if (outputAction.Config.OutputActivePeriod != (int)numericUpDownPeriod.Value)
            {
                return true;
            }
            if (outputAction.Config.Output.Count != outList.Count)
            {
                return true;
            }

            for (int ii = 0; ii < outList.Count; ii++)
            {
                if (outputAction.Config.Output[ii].QUASARENId != outList[ii].QUASARENId)
                {
                    return true;
                }

                if (outputAction.Config.Output[ii].OutId != outList[ii].OutId)
                {
                    return true;
                }

            }



            return false;

        }

        /// <summary>
        /// Always returns true. outList replaces the stored output list, together with the current
        /// period.
        /// </summary>
        public bool Save()
        {

            UpdateOuputList();

            outputAction.Config.SetOutput(outList, (int)numericUpDownPeriod.Value);


            return true;
        }
        /// <summary>
        /// Returns false and leaves both the controls and the action untouched.
        /// </summary>
        public bool Reset()
        {
            return false;
        }
        #endregion
        #region IClose
        /// <summary>
        /// The getter returns a new empty TreeNode on every call, and the setter ignores its value.
        /// </summary>
        public TreeNode Node { get { return new TreeNode(); } set { } }
        /// <summary>
        /// Always returns an empty string, with no description of what changed.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }
        #endregion
    }
}
