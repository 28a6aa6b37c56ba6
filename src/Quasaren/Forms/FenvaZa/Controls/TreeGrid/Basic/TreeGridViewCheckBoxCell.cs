/*
 * Three-state check box cell for a tree grid that keeps a CheckState value and links it to its
 * tree. Storing a state pushes a definite state down to the child rows and recomputes the parent
 * from its visible children. Since writing another cell's Value goes back through that cell's
 * SetValue, the cascade recurses until a write finds the value already set. A disabled cell draws
 * a greyed glyph and ignores clicks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic
{
    public class TreeGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        bool enabledValue = true;

        public TreeGridViewCheckBoxCell()
            : base(false)
        {
            // Marks true as the indeterminate value and enables three states, so the cell can hold
            // Checked, Unchecked and Indeterminate.
            this.IndeterminateValue = true;
            ThreeState = true;
        }

        /// <summary>
        /// Hides the base Value. Anything stored that is not a CheckState, such as null, reads as
        /// Unchecked.
        /// </summary>
        public new CheckState Value
        {
            get
            {
                if (base.Value is CheckState)
                    return (CheckState)base.Value;
                else
                    return CheckState.Unchecked;
            }
            set
            {
                base.Value = value;
            }
        }

        #region EditingCellValueChanged methods
        public override bool EditingCellValueChanged
        {
            get
            {
                return base.EditingCellValueChanged;
            }
            set
            {
                base.EditingCellValueChanged = value;
            }
        }

        /// <summary>
        /// Toggles on click only when Enabled and the row is a TreeGridNode. Checked and
        /// Indeterminate both become Unchecked, and Unchecked becomes Checked. The new state, held
        /// in prevState, goes through SetValue and so spreads to children and parent.
        /// </summary>
        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);
            if (Enabled)
            {
                TreeGridNode node = this.OwningRow as TreeGridNode;
                if (node != null)
                {
                    CheckState prevState = (((TreeGridViewCheckBoxCell)(node).Cells[this.ColumnIndex])).Value;
                    CheckState state = prevState;
                    switch (state)
                    {
                        case CheckState.Checked:
                        case CheckState.Indeterminate:
                            prevState = CheckState.Unchecked;
                            break;
                        case CheckState.Unchecked:
                            prevState = CheckState.Checked;
                            break;
                    }
                    (((TreeGridViewCheckBoxCell)(node).Cells[this.ColumnIndex])).Value = prevState;
                }
            }
        }
        #endregion

        #region SetValue methods

        /// <summary>
        /// Turns a bool into Checked or Unchecked before storing it. Returning early when the state
        /// is unchanged is what stops the cascade between parent and child rows.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            if (value is bool)
                value = (bool)value ? CheckState.Checked : CheckState.Unchecked;
            object oldValue = this.GetValue(rowIndex);
            if (oldValue is CheckState && value is CheckState)
                if ((CheckState)oldValue == (CheckState)value)
                    return true;
            if (base.SetValue(rowIndex, value))
            {
                // Values that are not CheckState are stored without touching the tree.
                if (!(value is CheckState))
                    return true;
                TreeGridNode node = this.OwningRow as TreeGridNode;
                if (node != null)
                {
                    // Children are set before the parent is recomputed. Example: a Checked parent
                    // with children Unchecked and Unchecked, after the first child is checked,
                    // turns Indeterminate. When the second child is checked it turns Checked
                    // again, and pushing Checked down stops at once because both children already
                    // hold it.
                    SetChildState(node);
                    SetParentState(node);
                }
                return true;
            }
            else
                return false;
        }

        #region Node states

        void SetChildState(TreeGridNode node)
        {
            if (node == null || this.ColumnIndex <= -1)
                return;
            CheckState state = (((TreeGridViewCheckBoxCell)(node).Cells[this.ColumnIndex])).Value;
            // Indeterminate is never pushed down, so the children keep their mixed states when the
            // parent becomes Indeterminate.
            if (node.Nodes == null || node.Nodes.Count <= 0 || state == CheckState.Indeterminate)
                return;
            foreach (TreeGridNode n in node.Nodes)
            {
                (((TreeGridViewCheckBoxCell)(n).Cells[this.ColumnIndex])).Value = state;
            }
        }

        /// <summary>
        /// Sets the parent from its visible children only. All Checked gives Checked. Any Checked
        /// or Indeterminate mixed with Indeterminate or Unchecked gives Indeterminate. All
        /// Unchecked, or no visible child, gives Unchecked. Example: Checked and Unchecked gives
        /// Indeterminate.
        /// </summary>
        void SetParentState(TreeGridNode node)
        {
            if (node != null && this.ColumnIndex > -1)
            {
                // The root row holds no cell to update, so propagation stops below it.
                if (!node.Parent.isRoot)
                {
                    CheckState state = CheckState.Unchecked;
                    bool hasUnCheckId = false, hasChecked = false, hasIndeterminate = false;
                    foreach (TreeGridNode n in node.Parent.Nodes)
                    {
                        if (n.Visible)
                        {
                            switch ((((TreeGridViewCheckBoxCell)(n).Cells[this.ColumnIndex])).Value)
                            {
                                case CheckState.Checked:
                                    hasChecked = true;
                                    break;
                                case CheckState.Indeterminate:
                                    hasIndeterminate = true;
                                    break;
                                case CheckState.Unchecked:
                                    hasUnCheckId = true;
                                    break;
                            }
                        }
                    }

                    if (hasChecked && !hasIndeterminate && !hasUnCheckId)
                        state = CheckState.Checked;
                    else if ((hasChecked || hasIndeterminate) && (hasIndeterminate || hasUnCheckId))
                        state = CheckState.Indeterminate;
                    (((TreeGridViewCheckBoxCell)(node.Parent).Cells[this.ColumnIndex])).Value = state;
                }
            }
        }

        #endregion

        #endregion

        public bool Enabled
        {
            get
            {
                return enabledValue;
            }
            set
            {
                enabledValue = value;
            }
        }

        /// <summary>
        /// The copy keeps this class's Enabled flag, which the base Clone does not carry.
        /// </summary>
        public override object Clone()
        {
            TreeGridViewCheckBoxCell cell = (TreeGridViewCheckBoxCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (this.enabledValue)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
            else
            {
                // The disabled path draws everything itself: it paints the background in the
                // selection or normal back color, then the border, then a disabled glyph for the
                // current state.
                SolidBrush cellBackground = null;
                if (Selected)
                    cellBackground = new SolidBrush(cellStyle.SelectionBackColor);
                else
                    cellBackground = new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                cellBackground.Dispose();

                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

                Rectangle cellEreaBounds = cellBounds;
                Rectangle borderWidths = BorderWidths(advancedBorderStyle);
                cellEreaBounds.X += borderWidths.X;
                cellEreaBounds.Y += borderWidths.Y;
                cellEreaBounds.Height -= borderWidths.Height;
                cellEreaBounds.Width -= borderWidths.Width;

                // The glyph's top-left sits 7 pixels up and left of the cell centre. Example: a
                // 100x20 cell at (0,0) gives (43,3).
                Point p = new Point(cellBounds.X + cellBounds.Width / 2 - 7, cellBounds.Y + cellBounds.Height / 2 - 7);
                switch (this.Value)
                {
                    case CheckState.Checked:
                        CheckBoxRenderer.DrawCheckBox(graphics, p, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
                        break;
                    case CheckState.Indeterminate:
                        CheckBoxRenderer.DrawCheckBox(graphics, p, System.Windows.Forms.VisualStyles.CheckBoxState.MixedDisabled);
                        break;
                    case CheckState.Unchecked:
                        CheckBoxRenderer.DrawCheckBox(graphics, p, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                        break;
                }
            }
        }
    }
}
