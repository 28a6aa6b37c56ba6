using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Vss.Interfaces;
using Quasaren.Globalizator;
using System;
using System.Linq;
using System.Windows.Forms;
using static Quasaren.Common.Root;
using Quasaren.Vss;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Tree node base class for <see cref="IQuasarenObject"/> items.
    /// 
    /// Uses QuasarenTreeGrid logic to work with an actual <see cref="IQuasarenObject"/> object.
    /// </summary>
    /// <typeparam name="T">Inherits from <see cref="IQuasarenObject"/>.</typeparam>
    public abstract class TreeGridNodeQuasarenItem<T> : TreeGridNodeQuasaren
    {
        /// <summary>
        /// Kept next to nodeObject because nodeObject is only the IQuasarenObject view of it and
        /// stays null when T doesn't implement that interface; the detach step needs the typed
        /// object.
        /// </summary>
        T obj;

        public TreeGridNodeQuasarenItem(T obj, TreeGridView owner) : base(owner)
        {
            // Both fields are set before any cell work, because the name and the update methods
            // read nodeObject.
            nodeObject = obj as IQuasarenObject;

            this.obj = obj;

            // Finds the name cell by column name first; a grid without a "colName" column falls
            // back to the first cell if that cell is a tree cell.
            var idx = GetColumnIndex("colName");

            if (idx > -1)
            {
                cellName = Cells[idx] as TreeGridCell;
                try
                {
                    cellName.Value = nodeObject.Name;
                }
                catch (Exception ex)
                {
                    // A failure while setting the name is shown to the user and construction still
                    // goes on, so the row is created with an empty name.
                    MessageBox.Show(ex.ToString());
                }
            }
            else if (Cells[0] is TreeGridCell)
            {
                cellName = Cells[0] as TreeGridCell;
                if (nodeObject != null)
                    cellName.Value = nodeObject.Name;
            }

            idx = GetColumnIndex("colDescription");
            if (idx > -1)
                cellDesc = Cells[idx] as TreeGridTextBoxCell;


            idx = GetColumnIndex("colIndex");
            if (idx > -1)
                cellIndex = Cells[idx] as TreeGridTextBoxCell;

            // CreateCells runs last, so overrides can rely on cellName, cellDesc and cellIndex
            // already being resolved; each of those may still be null.
            CreateCells(obj);
        }

        /// <summary>
        /// Creates the cells.
        /// </summary>
        /// <param name="obj">The obj.</param>
        protected virtual void CreateCells(T obj) { }


        /// <summary>
        /// Attaches to the QUASAREN object events.
        /// </summary>
        /// <param name="obj">The QUASAREN object.</param>
        protected virtual ReturnCode AttachEvents(T obj)
        {
            return ReturnCode.Ok;
        }

        /// <summary>
        /// Detaches from the QUASAREN object events.
        /// </summary>
        /// <param name="obj">The QUASAREN object.</param>
        protected virtual ReturnCode DetachEvents(T obj)
        {
            return ReturnCode.Ok;
        }

        protected override void OnSetRemovingState()
        {
            // Events are detached before the base class runs its removal, so the removed row gets
            // no more object events.
            if (obj != null)
                DetachEvents(obj);

            base.OnSetRemovingState();
        }

        public override void RefreshState()
        {
            base.RefreshState();
            UpdateCellName();
            UpdateCellDescription();
        }

        /// <summary>
        /// Writes only when the name has changed, which avoids repainting the cell on every
        /// refresh.
        /// </summary>
        protected virtual void UpdateCellName()
        {
            var nobj = nodeObject;

            if (nobj != null)
            {
                if (CellName.Text != nobj.Name)
                    CellName.Text = nobj.Name;
            }
        }

        protected virtual void UpdateCellDescription()
        {

        }
    }
}
