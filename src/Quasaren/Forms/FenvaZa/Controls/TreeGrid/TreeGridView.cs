using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public delegate void ExpandingEventHandler(object sender, ExpandingEventArgs e);
    public delegate void ExpandedEventHandler(object sender, ExpandedEventArgs e);
    public delegate void CollapsingEventHandler(object sender, CollapsingEventArgs e);
    public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);

    /// <summary>
    /// A DataGridView whose rows are <see cref="TreeGridNode"/>s: the rows of a node's children
    /// are in the grid only while the node is expanded. The first <see cref="TreeGridColumn"/>
    /// added is the tree column, which draws the indent and the +/- glyph.
    /// </summary>
    public partial class TreeGridView : DataGridView
    {
        private TreeGridNode _root;
        private TreeGridColumn _expandableColumn;
        internal ImageList _imageList;
        private bool _inExpandCollapse = false;
        internal bool _inExpandCollapseMouseCapture = false;
        private bool _showLines = true;
        private Point dragStart = Point.Empty;

        public event ExpandingEventHandler NodeExpanding;
        public event ExpandedEventHandler NodeExpanded;
        public event CollapsingEventHandler NodeCollapsing;
        public event CollapsedEventHandler NodeCollapsed;

        /// <summary>
        /// Raised when the user starts dragging rows with the left mouse button.
        /// </summary>
        public event DragEventHandler DragBegin;

        public TreeGridView()
        {
            EditMode = DataGridViewEditMode.EditProgrammatically;
            RowTemplate = new TreeGridNode();
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            _root = new TreeGridNode(this);
            _root.isRoot = true;
        }

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeGridNodeCollection Nodes
        {
            get { return _root.Nodes; }
        }

        [Browsable(false)]
        public TreeGridNode CurrentNode
        {
            get { return base.CurrentRow as TreeGridNode; }
        }

        [DefaultValue(true)]
        public bool ShowLines
        {
            get { return _showLines; }
            set
            {
                if (value != _showLines)
                {
                    _showLines = value;
                    Invalidate();
                }
            }
        }

        public ImageList ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        /// <summary>
        /// Borders of the cells of top-level rows; null gives plain single lines.
        /// </summary>
        [DefaultValue(null)]
        public DataGridViewAdvancedBorderStyle BorderStyleRoot { get; set; }

        /// <summary>
        /// Borders of the cells of child rows; null gives plain single lines.
        /// </summary>
        [DefaultValue(null)]
        public DataGridViewAdvancedBorderStyle BorderStyleChild { get; set; }

        /// <summary>
        /// Whether rows of every node kind may be selected.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowAllNodesSelection { get; set; }

        /// <summary>
        /// Whether a selected node selects its object in the application's windows (read by the
        /// lists that host the grid).
        /// </summary>
        [DefaultValue(false)]
        public bool AllowSelectObjectInApp { get; set; }

        /// <summary>
        /// Whether the grid shows a hint window for the row under the mouse.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowFormHint { get; set; }

        /// <summary>
        /// True from the start of a drag of this grid's rows until the drag ends.
        /// </summary>
        [DefaultValue(false)]
        public bool OnDrag { get; set; }

        #endregion

        #region Nodes

        /// <summary>
        /// Rows are nodes: every row of the grid's rows collection is a <see cref="TreeGridNode"/>.
        /// </summary>
        public TreeGridNode GetNodeForRow(int index)
        {
            return base.Rows[index] as TreeGridNode;
        }

        /// <summary>
        /// Selected rows in the order they stand on screen.
        /// </summary>
        public IEnumerable<DataGridViewRow> GetSelectedRows()
        {
            return SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
        }

        public void DeselectAll()
        {
            ClearSelection();
        }

        public void ExpandAll()
        {
            ExpandAll(Nodes);
        }

        public void ExpandAll(TreeGridNodeCollection nodes)
        {
            foreach (TreeGridNode node in nodes.ToList())
            {
                node.Expand();
                ExpandAll(node.Nodes);
            }
        }

        public void CollapseAll()
        {
            CollapseAll(Nodes);
        }

        public void CollapseAll(TreeGridNodeCollection nodes)
        {
            foreach (TreeGridNode node in nodes.ToList())
            {
                CollapseAll(node.Nodes);
                node.Collapse();
            }
        }

        /// <summary>
        /// Called by the owner once the last row is gone: nothing is selected any more.
        /// </summary>
        public void LastRowWasRemoved()
        {
            ClearSelection();
            OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The value of a check box cell as a bool: Checked and Indeterminate are true.
        /// </summary>
        public static bool CheckBoxToBool(object value)
        {
            if (value is CheckState)
                return (CheckState)value != CheckState.Unchecked;
            if (value is bool)
                return (bool)value;
            return false;
        }

        /// <summary>
        /// The grid's usual look: light rows, dark header, full row selection.
        /// </summary>
        public void SetDefaultColors()
        {
            BackgroundColor = Color.GhostWhite;
            GridColor = Color.Black;
            EnableHeadersVisualStyles = false;
            ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(40, 40, 40);
            ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(215, 215, 215);
            DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
            DefaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            DefaultCellStyle.SelectionBackColor = Color.FromArgb(190, 190, 190);
            DefaultCellStyle.SelectionForeColor = Color.FromArgb(50, 50, 50);
        }

        /// <summary>
        /// Top-level rows close with a single bottom line; child rows of one node look joined.
        /// </summary>
        public void SetDefaultNodeBorderStyle()
        {
            BorderStyleRoot = new DataGridViewAdvancedBorderStyle();
            BorderStyleRoot.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
            BorderStyleRoot.Left = DataGridViewAdvancedCellBorderStyle.None;
            BorderStyleRoot.Top = DataGridViewAdvancedCellBorderStyle.None;
            BorderStyleRoot.Right = DataGridViewAdvancedCellBorderStyle.Single;

            BorderStyleChild = new DataGridViewAdvancedBorderStyle();
            BorderStyleChild.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            BorderStyleChild.Left = DataGridViewAdvancedCellBorderStyle.None;
            BorderStyleChild.Top = DataGridViewAdvancedCellBorderStyle.None;
            BorderStyleChild.Right = DataGridViewAdvancedCellBorderStyle.Single;
            Invalidate();
        }

        #endregion

        #region Site nodes and collapse/expand

        protected internal virtual void UnSiteAll()
        {
            UnSiteNode(_root);
        }

        protected internal virtual void UnSiteNode(TreeGridNode node)
        {
            if (node.IsSited || node.IsRoot)
            {
                foreach (TreeGridNode childNode in node.Nodes)
                    UnSiteNode(childNode);
                if (!node.IsRoot)
                {
                    base.Rows.Remove(node);
                    node.UnSited();
                }
            }
        }

        protected internal virtual bool CollapseNode(TreeGridNode node)
        {
            if (node.IsExpanded)
            {
                CollapsingEventArgs exp = new CollapsingEventArgs(node);
                OnNodeCollapsing(exp);

                if (!exp.Cancel)
                {
                    SuspendLayout();
                    _inExpandCollapse = true;
                    node.IsExpanded = false;

                    foreach (TreeGridNode childNode in node.Nodes)
                        UnSiteNode(childNode);

                    CollapsedEventArgs exped = new CollapsedEventArgs(node);
                    OnNodeCollapsed(exped);
                    _inExpandCollapse = false;
                    ResumeLayout(true);
                    if (node.IsSited && node.TreeCell != null)
                        InvalidateCell(node.TreeCell);
                }

                return !exp.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Inserts the node's row after the rows of the sibling before it (or after its parent),
        /// then sites its children if it is expanded.
        /// </summary>
        protected internal virtual void SiteNode(TreeGridNode node)
        {
            int rowIndex = -1;
            TreeGridNode currentRow;
            node._grid = this;

            if (node.Parent != null && !node.Parent.IsRoot)
            {
                if (node.Index > 0)
                    currentRow = node.Parent.Nodes[node.Index - 1];
                else
                    currentRow = node.Parent;
            }
            else
            {
                if (node.Index > 0)
                    currentRow = node.Parent.Nodes[node.Index - 1];
                else
                    currentRow = null;
            }

            if (currentRow != null && !currentRow.IsSited)
            {
                // The sibling before is not in the grid (yet): place the node from its parent.
                currentRow = (node.Parent != null && !node.Parent.IsRoot) ? node.Parent : null;
                if (currentRow == null)
                {
                    // A top-level node goes after the last sited sibling before it.
                    for (int i = node.Index - 1; i >= 0 && currentRow == null; i--)
                        if (node.Parent.Nodes[i].IsSited)
                            currentRow = node.Parent.Nodes[i];
                }
            }

            if (currentRow != null)
            {
                while (currentRow.Level >= node.Level)
                {
                    if (currentRow.RowIndex < base.Rows.Count - 1)
                    {
                        currentRow = base.Rows[currentRow.RowIndex + 1] as TreeGridNode;
                        if (currentRow == null)
                            break;
                    }
                    else
                        // no more rows, site this node at the end.
                        break;
                }
                if (currentRow == null)
                    rowIndex = base.Rows.Count;
                else if (currentRow == node.Parent)
                    rowIndex = currentRow.RowIndex + 1;
                else if (currentRow.Level < node.Level)
                    rowIndex = currentRow.RowIndex;
                else
                    rowIndex = currentRow.RowIndex + 1;
            }
            else
                rowIndex = 0;

            SiteNode(node, rowIndex);

            if (node.IsExpanded)
            {
                foreach (TreeGridNode childNode in node.Nodes)
                    SiteNode(childNode);
            }
        }

        protected internal virtual void SiteNode(TreeGridNode node, int index)
        {
            if (index < base.Rows.Count)
                base.Rows.Insert(index, node);
            else
                base.Rows.Add(node);
            node.Sited();
        }

        protected internal virtual bool ExpandNode(TreeGridNode node)
        {
            if (!node.IsExpanded)
            {
                ExpandingEventArgs exp = new ExpandingEventArgs(node);
                OnNodeExpanding(exp);

                if (!exp.Cancel)
                {
                    SuspendLayout();
                    _inExpandCollapse = true;
                    node.IsExpanded = true;

                    // Children are sited only when the node itself is in the grid.
                    if (node.IsSited || node.IsRoot)
                        foreach (TreeGridNode childNode in node.Nodes)
                            SiteNode(childNode);

                    ExpandedEventArgs exped = new ExpandedEventArgs(node);
                    OnNodeExpanded(exped);
                    _inExpandCollapse = false;
                    ResumeLayout(true);
                    if (node.IsSited && node.TreeCell != null)
                        InvalidateCell(node.TreeCell);
                }

                return !exp.Cancel;
            }
            return false;
        }

        #endregion

        #region Events

        protected virtual void OnNodeExpanding(ExpandingEventArgs e)
        {
            if (NodeExpanding != null)
                NodeExpanding(this, e);
        }

        protected virtual void OnNodeExpanded(ExpandedEventArgs e)
        {
            if (NodeExpanded != null)
                NodeExpanded(this, e);
        }

        protected virtual void OnNodeCollapsing(CollapsingEventArgs e)
        {
            if (NodeCollapsing != null)
                NodeCollapsing(this, e);
        }

        protected virtual void OnNodeCollapsed(CollapsedEventArgs e)
        {
            if (NodeCollapsed != null)
                NodeCollapsed(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled)
            {
                TreeGridNode node = CurrentNode;
                if (node == null)
                    return;
                if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.Add && !node.IsExpanded) || (e.KeyCode == Keys.Subtract && node.IsExpanded))
                {
                    if (node.IsExpanded)
                        node.Collapse();
                    else
                        node.Expand();
                    e.Handled = true;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Button == MouseButtons.Left && !_inExpandCollapseMouseCapture ? e.Location : Point.Empty;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _inExpandCollapseMouseCapture = false;
            dragStart = Point.Empty;
            OnDrag = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // while we are expanding and collapsing a node mouse moves are
            // supressed to keep selections from being messed up.
            if (_inExpandCollapseMouseCapture)
                return;
            base.OnMouseMove(e);

            if (e.Button == MouseButtons.Left && dragStart != Point.Empty && !OnDrag && SelectedRows.Count > 0)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragBox = new Rectangle(dragStart.X - dragSize.Width / 2, dragStart.Y - dragSize.Height / 2, dragSize.Width, dragSize.Height);
                if (!dragBox.Contains(e.Location))
                {
                    OnDrag = true;
                    dragStart = Point.Empty;
                    if (DragBegin != null)
                        DragBegin(this, new DragEventArgs(null, (int)Control.ModifierKeys, e.X, e.Y, DragDropEffects.All, DragDropEffects.None));
                    // DoDragDrop's loop swallows the button's release: the drag ends when the handler returns.
                    OnDrag = false;
                }
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (e.Column is TreeGridColumn)
            {
                if (_expandableColumn == null)
                    _expandableColumn = (TreeGridColumn)e.Column;
            }

            // Sorting a tree by a column would break the parent/child order of the rows.
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;

            base.OnColumnAdded(e);
        }

        #endregion
    }
}
