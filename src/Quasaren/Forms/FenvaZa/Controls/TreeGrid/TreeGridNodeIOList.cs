/*
 * An "I/O" child row under a device that shows all of the device's digital inputs and outputs in
 * one TreeGridCellInOut placed in the state column. On refresh it points the cell at the control's
 * current DIO object when that object has changed, then reloads the cell's items. The row height
 * comes from the state cell's computed height.
 */
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces.Devices;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeIOList : TreeGridNodeQuasarenItem<IDIOControl>
    {
        private IDIOControl dIOControl;

        public IDIOControl DIOControl
        {
            get { return dIOControl; }
            set { dIOControl = value; }
        }

        /// <summary>
        /// Returns early without a state cell, because Items reads through CellInOut and would
        /// otherwise dereference null.
        /// </summary>
        public void RefreshItems()
        {
            if (cellState == null)
                return;
            // Compares references, so the cell is rebound only when the control hands out a
            // different DIO object.
            if (dIOControl.DIO != Items)
            {
                Items = dIOControl.DIO;
            }
            ((TreeGridCellInOut)cellState).RefreshItems();
        }

        public override void RefreshState()
        {
            base.RefreshState();
            RefreshItems();
        }
        public TreeGridNodeIOList(IDIOControl dev, TreeGridView owner) 
            : base(dev, owner)
        {
            dIOControl = dev;
            
            // The row is sized to the state cell's computed height.
            if (CellState != null)
                Height = CellState.CalculatedRowHeight;
            CellName.Text = "I/O";
        }

        /// <summary>
        /// Updates the name of the cell.
        /// </summary>
        protected override void UpdateCellName()
        {
            // Keeps the name fixed at "I/O" whatever the underlying object's name.
            if (cellName.Text != "I/O")
                cellName.Text = "I/O";
        }
        /// <summary>
        /// Creates the cells.
        /// </summary>
        /// <param name="dev">The I/O control.</param>
        protected override void CreateCells(IDIOControl dev)
        {                        
            int index = GetColumnIndex("colState");
            // The state cell is created only for a "colState" index above 0.
            if (index > 0)
            {
                cellState = new TreeGridCellInOut(dev.DIO);
                this.Cells[index] = cellState;
            }                    
            
        }

        private TreeGridCellInOut CellInOut
        {
            // A direct cast, so a state cell of another type throws here instead of giving null.
            get => (TreeGridCellInOut)CellState;
        }
        /// <summary>
        /// Gets or sets the inputs and outputs shown by the node.
        /// </summary>
        /// <value>The inputs and outputs.</value>
        public DInOut Items
        {
            get { return CellInOut.DInOut; }
            set 
            { 
                CellInOut.DInOut = value;
            }
            
        }
    }
}
