/*
 * Provides a checkbox column for TreeGridView whose cells are TreeGridViewCheckBoxCell and which
 * can summarize the checkbox states of the grid's visible nodes. An optional header checkbox,
 * added through the obsolete AddHeaderCheckBox, sets each visible node's cell in this column to
 * Checked or Unchecked when clicked. Dispose unhooks that header handler and disposes the cell
 * template.
 */
using System;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic;
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public TreeGridViewCheckBoxColumn()
        {
            this.CellTemplate = new TreeGridViewCheckBoxCell();
        }

        [Obsolete]
        public void AddHeaderCheckBox()
        {
            TreeGridViewCheckBoxHeaderCell _h = new TreeGridViewCheckBoxHeaderCell();
            HeaderCell = _h;
            _h.OnCheckBoxClicked += new CheckBoxClickedHandler(TreeGridViewCheckBoxHeaderCell_OnCheckBoxClicked);
        }


        private void TreeGridViewCheckBoxHeaderCell_OnCheckBoxClicked(int columnIndex, bool state)
        {
            // RefreshEdit before and after the loop makes an editing current cell drop its pending
            // value and then show the newly assigned one.
            DataGridView.RefreshEdit();
            foreach (DataGridViewRow dr in DataGridView.Rows)
            {
                // The cast assumes the column belongs to a TreeGridView; states are written as
                // CheckState values, not booleans.
                var nodes = ((TreeGridView)(DataGridView)).Nodes;
                foreach (TreeGridNode node in nodes)
                {
                    if (node.Visible)
                        if (state)
                            ((TreeGridViewCheckBoxCell)node.Cells[columnIndex]).Value =
                                            CheckState.Checked;
                        else
                            ((TreeGridViewCheckBoxCell)node.Cells[columnIndex]).Value =
                                            CheckState.Unchecked;
                }
            }
            DataGridView.RefreshEdit();
        }
        public CheckState GetStateOfAll()
        {
            try
            {
                var nodes = ((TreeGridView)(DataGridView)).Nodes;
                var result = CheckState.Unchecked;
                bool isNull = false;
                bool isChecked = false;
                bool isIndeterminate = false;
                foreach (TreeGridNode node in nodes)
                {
                    if (node.Visible)
                    {
                        // The switch matches only boxed CheckState values; any other value, such
                        // as a bool or null, sets no flag.
                        switch (((TreeGridViewCheckBoxCell)node.Cells[Index]).Value)
                        {
                            case CheckState.Indeterminate:
                                isIndeterminate = true;
                                break;
                            case CheckState.Checked:
                                isChecked = true;
                                break;
                            case CheckState.Unchecked:
                                isNull = true;
                                break;
                        }
                    }
                }
                // Checked needs at least one checked node and no other state, while any mix or any
                // indeterminate gives Indeterminate; for example Checked, Checked, Unchecked gives
                // Indeterminate, and all unchecked or no visible nodes gives Unchecked.
                if (isChecked && !isIndeterminate && !isNull)
                    result = CheckState.Checked;
                else if ((isChecked || isIndeterminate) && (isIndeterminate || isNull))
                    result = CheckState.Indeterminate;
                return result;
            }
            catch
            {

            }
            // Reached only when the cast or cell lookup throws, for example when the grid is not a
            // TreeGridView.
            return CheckState.Unchecked;
        }
        protected override void Dispose(bool disposing)
        {
            var tgvch = HeaderCell as TreeGridViewCheckBoxHeaderCell;
            // A new delegate for the same method and instance compares equal, so this removal
            // detaches the handler added in AddHeaderCheckBox.
            if (tgvch != null)
                tgvch.OnCheckBoxClicked -= new CheckBoxClickedHandler(TreeGridViewCheckBoxHeaderCell_OnCheckBoxClicked);
            if (CellTemplate != null)
                CellTemplate.Dispose();
            base.Dispose(disposing);
        }
    }
}
