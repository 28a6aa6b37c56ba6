/*
 * Shows an I/O control as a device row with its inputs and outputs in separate "colInputs" and
 * "colOutputs" cells; when the control is also an IP device the name reads "Name (address)". The
 * row has no children because CreateSubnodes returns null, which RebuildNodes accepts.
 * RefreshState updates and redraws both cells instead of calling the base.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeIO: TreeGridNodeDev, INodeDevice
    {
        private IDIOControl ios;
        private TreeGridCellOutputs cellOut = null;
        private TreeGridCellInputs cellIn = null;

        #region public methods
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeGridNodeIO"/> class.
        /// </summary>
        /// <param name="ios">The I/O control.</param>
        /// <param name="owner">The owner.</param>
        public TreeGridNodeIO(IDIOControl ios, TreeGridView owner)
            : base(ios as IDevice , owner)
        {
            // Both cells are created even when their columns are missing; then they are reachable
            // only through CellIn and CellOut.
            CellIn = new TreeGridCellInputs(ios);
            CellOut = new TreeGridCellOutputs(ios);
            
                int index = -1;
                index = GetColumnIndex("colInputs");
                // GetColumnIndex returns -1 for a missing column, so that cell is not placed in
                // the row.
                if (index > -1)
                    Cells[index] = cellIn;

                index = GetColumnIndex("colOutputs");
                if (index > -1)
                    Cells[index] = cellOut;

                if (ios is IDeviceIP)
            {
                if (CellName != null)
                    CellName.Value = string.Format("{0} ({1})", (ios as IDeviceIP).Name, (ios as IDeviceIP).Address.GetAddress());
            }
        }
        #endregion
        /// <summary>
        /// Gets or sets the cell output.
        /// </summary>
        /// <value>The cell output.</value>
        public TreeGridCellOutputs CellOut
        {
            get { return cellOut; }
            set { cellOut = value; }
        }

        /// <summary>
        /// Gets or sets the cell input.
        /// </summary>
        /// <value>The cell input.</value>
        public TreeGridCellInputs CellIn
        {
            get { return cellIn; }
            set { cellIn = value; }
        }


       
        /// <summary>
        /// Does not call the base, so this row never runs the device rebuild check or the
        /// state-image update.
        /// </summary>
        public override void RefreshState()
        {
            CellIn.UpdateState();
            CellIn.Refresh();
            CellOut.UpdateState();
            CellOut.Refresh();
        }

        /// <summary>
        /// Null means no children; RebuildNodes skips adding when it gets null.
        /// </summary>
        protected override List<TreeGridNode> CreateSubnodes()
        {
            return null;
        }
    }
}
