using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// A row of a <see cref="TreeGridView"/> that is also a tree node: it holds child Nodes, and
    /// its rows are sited in the grid only while every parent up to the root is expanded.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeGridNode : DataGridViewRow
    {
        internal TreeGridView _grid;
        internal TreeGridNode _parent;
        internal TreeGridNodeCollection _owner;
        internal bool IsExpanded;
        internal bool isRoot;
        internal bool _isSited;
        internal Image _image;
        internal int _imageIndex;
        private string _imageKey;
        private TreeGridCell _treeCell;
        private TreeGridNodeCollection childrenNodes;
        private int _index;
        private int _level;
        private bool childCellsCreated = false;

        /// <summary>
        /// Images of every node kind, keyed by the node's type name (or a state name); each node
        /// class adds its own in its static constructor.
        /// </summary>
        public static ImageList ImageDeviceList;

        private static DataGridViewAdvancedBorderStyle defaultBorderStyle;

        static TreeGridNode()
        {
            ImageDeviceList = new ImageList();
            ImageDeviceList.ColorDepth = ColorDepth.Depth32Bit;
            ImageDeviceList.ImageSize = new Size(16, 16);

            defaultBorderStyle = new DataGridViewAdvancedBorderStyle();
            defaultBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
        }

        public TreeGridNode(TreeGridView owner)
            : this()
        {
            _grid = owner;
            IsExpanded = true;
        }

        public TreeGridNode()
        {
            _index = -1;
            _level = -1;
            IsExpanded = false;
            _isSited = false;
            _imageIndex = -1;
        }

        public override object Clone()
        {
            TreeGridNode r = (TreeGridNode)base.Clone();
            r._level = _level;
            r._grid = _grid;
            r._parent = _parent;
            r._imageIndex = _imageIndex;
            r._imageKey = _imageKey;
            r.NodeType = NodeType;
            if (r._imageIndex == -1)
                r.Image = Image;
            r.IsExpanded = IsExpanded;
            return r;
        }

        /// <summary>
        /// The kind of object the node stands for.
        /// </summary>
        public TreeGridNodeType NodeType { get; set; }

        /// <summary>
        /// Text about the node's object (a camera's description, a device's name) that the node
        /// classes keep when they fill their cells.
        /// </summary>
        protected string info;

        private bool enabled = true;

        /// <summary>
        /// A disabled node (a disabled camera, a division stream, a stream already taken) is shown
        /// greyed and its cells can't be edited, so its check box can't be ticked.
        /// </summary>
        [Browsable(false)]
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                ReadOnly = !value;
                DefaultCellStyle.ForeColor = value ? Color.Empty : SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Called by the owner once the node is in its grid; nodes override it to fill cells that
        /// need the grid (the ordinal number of a top-level node, for example).
        /// </summary>
        public virtual void OnAddedToTreeGridView()
        {
        }

        internal protected virtual void UnSited()
        {
            foreach (DataGridViewCell cell in Cells)
            {
                TreeGridCell treeCell = cell as TreeGridCell;
                if (treeCell != null)
                    treeCell.UnSited();
            }
            _isSited = false;
        }

        internal protected virtual void Sited()
        {
            _isSited = true;
            childCellsCreated = true;
            foreach (DataGridViewCell cell in Cells)
            {
                TreeGridCell treeCell = cell as TreeGridCell;
                if (treeCell != null)
                    treeCell.Sited();
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSited
        {
            get { return _isSited; }
        }

        /// <summary>
        /// True for the hidden node that holds the grid's top-level nodes.
        /// </summary>
        [Browsable(false)]
        public bool IsRoot
        {
            get { return isRoot; }
        }

        [Browsable(false)]
        public bool IsNodeExpanded
        {
            get { return IsExpanded; }
        }

        /// <summary>
        /// The grid the node belongs to; null until the node is added under a node of a grid.
        /// </summary>
        [Browsable(false)]
        public TreeGridView TreeGridView
        {
            get { return _grid; }
        }

        protected override DataGridViewCellCollection CreateCellsInstance()
        {
            DataGridViewCellCollection cells = base.CreateCellsInstance();
            cells.CollectionChanged += cells_CollectionChanged;
            return cells;
        }

        void cells_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // Mono's cell collection inserts on "Cells[i] = cell" where .NET replaces: the cell
            // that stood at i moves to i + 1 and the row gets more cells than the grid has
            // columns (and can't be added to it). The moved cell is taken out, as a replace does.
            if (e.Action == CollectionChangeAction.Add && _grid != null && base.Cells.Count > _grid.Columns.Count)
            {
                int i = base.Cells.IndexOf(e.Element as DataGridViewCell);
                if (i >= 0 && i + 1 < base.Cells.Count)
                {
                    if (base.Cells[i + 1] == _treeCell)
                        _treeCell = null;
                    base.Cells.RemoveAt(i + 1);
                }
            }

            if (_treeCell != null)
                return;

            if (e.Action == CollectionChangeAction.Add || e.Action == CollectionChangeAction.Refresh)
            {
                TreeGridCell treeCell = e.Element as TreeGridCell;
                if (treeCell == null)
                {
                    foreach (DataGridViewCell cell in base.Cells)
                    {
                        if (cell is TreeGridCell)
                        {
                            treeCell = (TreeGridCell)cell;
                            break;
                        }
                    }
                }
                if (treeCell != null)
                    _treeCell = treeCell;
            }
        }

        [Browsable(false)]
        public TreeGridCell TreeCell
        {
            get
            {
                if (_treeCell == null)
                {
                    foreach (DataGridViewCell cell in Cells)
                    {
                        if (cell is TreeGridCell)
                        {
                            _treeCell = (TreeGridCell)cell;
                            break;
                        }
                    }
                }
                return _treeCell;
            }
        }

        /// <summary>
        /// Depth of the node: 1 for a top-level node, 0 for the root.
        /// </summary>
        [Browsable(false)]
        public int Level
        {
            get
            {
                if (_level == -1)
                {
                    int walk = 0;
                    TreeGridNode walkRow = Parent;
                    while (walkRow != null)
                    {
                        walk++;
                        walkRow = walkRow.Parent;
                    }
                    _level = walk;
                }
                return _level;
            }
        }

        [Browsable(false)]
        public TreeGridNode Parent
        {
            get { return _parent; }
        }

        [Browsable(false)]
        public virtual bool HasChildren
        {
            get { return (childrenNodes != null && Nodes.Count != 0); }
        }

        [Browsable(false)]
        public bool IsFirstSibling
        {
            get { return (Index == 0); }
        }

        [Browsable(false)]
        public bool IsLastSibling
        {
            get
            {
                TreeGridNode parent = Parent;
                if (parent != null && parent.HasChildren)
                    return (Index == parent.Nodes.Count - 1);
                return true;
            }
        }

        public virtual bool Collapse()
        {
            if (_grid != null)
                return _grid.CollapseNode(this);
            IsExpanded = false;
            return true;
        }

        public virtual bool Expand()
        {
            if (_grid != null)
                return _grid.ExpandNode(this);
            IsExpanded = true;
            return true;
        }

        internal protected virtual bool InsertChildNode(int index, TreeGridNode node)
        {
            node._parent = this;
            node._level = -1;
            node._grid = _grid;

            if (_grid != null)
                UpdateChildNodes(node);

            if ((_isSited || isRoot) && IsExpanded && _grid != null)
                _grid.SiteNode(node);
            return true;
        }

        internal protected virtual bool AddChildNode(TreeGridNode node)
        {
            node._parent = this;
            node._level = -1;
            node._grid = _grid;

            if (_grid != null)
                UpdateChildNodes(node);

            if ((_isSited || isRoot) && IsExpanded && !node._isSited && _grid != null)
                _grid.SiteNode(node);
            return true;
        }

        internal protected virtual bool RemoveChildNode(TreeGridNode node)
        {
            if ((isRoot || _isSited) && IsExpanded && _grid != null)
                _grid.UnSiteNode(node);
            node._grid = null;
            node._parent = null;
            node._level = -1;
            // The siblings after the node move up by one.
            if (childrenNodes != null)
                foreach (TreeGridNode n in childrenNodes)
                    n._index = -1;
            return true;
        }

        internal protected virtual bool ClearNodes()
        {
            if (HasChildren)
            {
                for (int i = Nodes.Count - 1; i >= 0; i--)
                    Nodes.RemoveAt(i);
            }
            return true;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeGridNodeCollection Nodes
        {
            get
            {
                if (childrenNodes == null)
                    childrenNodes = new TreeGridNodeCollection(this);
                return childrenNodes;
            }
            set {; }
        }

        /// <summary>
        /// A node that is not in a grid yet gets the cells of its grid's columns on first use.
        /// </summary>
        public new DataGridViewCellCollection Cells
        {
            get
            {
                if (!childCellsCreated && DataGridView == null)
                {
                    if (_grid == null)
                        return base.Cells;
                    CreateCells(_grid);
                    childCellsCreated = true;
                }
                return base.Cells;
            }
        }

        /// <summary>
        /// Position of the node among its siblings (the grid row is <see cref="RowIndex"/>).
        /// </summary>
        public new int Index
        {
            get
            {
                if (_index == -1 && _owner != null)
                    _index = _owner.IndexOf(this);
                return _index;
            }
            internal set { _index = value; }
        }

        /// <summary>
        /// Index of the node's row in the grid, -1 while it is not sited.
        /// </summary>
        [Browsable(false)]
        public int RowIndex
        {
            get { return base.Index; }
        }

        /// <summary>
        /// The node's own image; if none is set, the image under ImageKey in ImageDeviceList, then
        /// the image of ImageIndex in the grid's ImageList.
        /// </summary>
        public Image Image
        {
            get
            {
                if (_image != null)
                    return _image;
                if (!string.IsNullOrEmpty(_imageKey) && ImageDeviceList.Images.ContainsKey(_imageKey))
                    return ImageDeviceList.Images[_imageKey];
                if (_imageIndex != -1 && _grid != null && _grid.ImageList != null && _imageIndex < _grid.ImageList.Images.Count)
                    return _grid.ImageList.Images[_imageIndex];
                return null;
            }
            set
            {
                _image = value;
                RefreshTreeCell();
            }
        }

        public string ImageKey
        {
            get { return _imageKey; }
            set
            {
                if (_imageKey == value)
                    return;
                _imageKey = value;
                _image = null;
                RefreshTreeCell();
            }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                _imageIndex = value;
                if (_imageIndex != -1)
                    _image = null;
                RefreshTreeCell();
            }
        }

        private void RefreshTreeCell()
        {
            if (_isSited && TreeCell != null)
            {
                _treeCell.UpdateStyle();
                if (_grid != null && RowIndex >= 0)
                    _grid.InvalidateCell(_treeCell);
            }
        }

        private void UpdateChildNodes(TreeGridNode node)
        {
            if (node.HasChildren)
            {
                foreach (TreeGridNode childNode in node.Nodes)
                {
                    childNode._grid = node._grid;
                    childNode._level = -1;
                    UpdateChildNodes(childNode);
                }
            }
        }

        /// <summary>
        /// Orders nodes by their grid row, as they stand on screen.
        /// </summary>
        public static int CompareTreeNodeByRowIndex(TreeGridNode x, TreeGridNode y)
        {
            return x.RowIndex.CompareTo(y.RowIndex);
        }

        /// <summary>
        /// The cell borders of a node's row: the grid's root style for top-level nodes, its child
        /// style for the others, plain single lines when the grid has none.
        /// </summary>
        public static DataGridViewAdvancedBorderStyle GetAdvancedCellStyle(TreeGridNode node)
        {
            TreeGridView grid = node == null ? null : node._grid;
            if (grid == null)
                return defaultBorderStyle;
            DataGridViewAdvancedBorderStyle style = node.Level <= 1 ? grid.BorderStyleRoot : grid.BorderStyleChild;
            return style ?? defaultBorderStyle;
        }

        public override string ToString()
        {
            if (TreeCell != null && _treeCell.Value != null)
                return _treeCell.Value.ToString();
            return base.ToString();
        }
    }
}
