using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Represents the node of TreeGridView Control
    /// </summary>    
    public abstract class TreeGridNodeQuasaren : TreeGridNode
    {


        #region private fields
        protected TreeGridCell cellName;
        protected TreeGridImagesCell cellState;
        protected TreeGridTextBoxCell cellDesc = null;
        protected TreeGridTextBoxCell cellIndex = null;

        #endregion

        static TreeGridNodeQuasaren()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeQuasaren), "");
        }

        #region public methods
        
        /// <summary>
        /// Gets the node object.
        /// </summary>
        /// <value>The node object.</value>
        public IQuasarenObject NodeObject
        {
            get
            {
                return nodeObject;
            }
        }
        private bool bCanRemove = false;
        protected bool isRemoving = false;
        protected IQuasarenObject nodeObject = null;

        public TreeGridNodeQuasaren(TreeGridView owner)
            : base(owner)
        {
            // Image key comes from the runtime type name; if no image is registered under it, the
            // nearest base type's image is used.
            UpdateNodeImage();
            if (Image == null)
                FindBaseImageNode();
            NodeType = TreeGridNodeType.NodeQuasaren;
        }
        public bool IsRemoving
        {
            get { return isRemoving; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can remove node.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can remove node; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanRemove
        {
            get { return bCanRemove; }
            internal set { bCanRemove = value; 
            }
        }
        #endregion

        public virtual void DetachEvents()
        {

        }

        public virtual void UpdateStateImages()
        {

        }

        /// <summary>
        /// Changes all states 
        /// </summary>
        /// <param name="state">The state.</param>
        public virtual void ChangeAllStates(EImagesBoxState state)
        {

        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public TreeGridTextBoxCell CellId
        {
            get => cellIndex;
         
        }
        /// <summary>
        /// Gets the cell name.
        /// </summary>
        /// <value>The name of the Cell.</value>
        public virtual TreeGridCell CellName
        {
            get
            {
                return cellName;
            }
            protected set { cellName = value; }
        }

        /// <summary>
        /// Gets the state image.
        /// </summary>
        /// <value>The state image.</value>
        public virtual TreeGridImagesCell CellState
        {
            get
            {
                return cellState;
            }
            protected set { cellState = value; }
        }

        /// <summary>
        /// Gets the cell description.
        /// </summary>
        /// <value>The cell description.</value>
        public virtual TreeGridTextBoxCell CellDescription
        {
            get
            {
                return cellDesc;
            }
            protected set
            {
                cellDesc = value;
            }
        }

        /// <summary>
        /// используется для деактивации свойств, требующих обновления.
        /// </summary>
        protected virtual void OnSetRemovingState()
        {

        }

        /// <summary>
        /// Updates the node image.
        ///  обновляет картинку для узла.
        /// </summary>
        public virtual void UpdateNodeImage()
        {
            // Classes register their icon under their own type name in their static constructor so
            // this key finds it.
            ImageKey = this.GetType().Name;
        }

     

        /// <summary>
        /// Rebuilds the nodes.
        /// </summary>
        public virtual bool RebuildNodes()
        {
            return true;
        }






        /// <summary>
        /// Gets the index of the column.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public int GetColumnIndex(string name)
        {
            // Returns -1 when the node is not in a grid or no column has that name.
            if (this.TreeGridView != null)
            {
                for (int i = 0; i < this.TreeGridView.Columns.Count; i++)
                {
                    if (this.TreeGridView.Columns[i].Name == name)
                        return this.TreeGridView.Columns[i].Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Finds the base image node.
        /// </summary>
        private void FindBaseImageNode()
        {
            // Walks base types up to this class and, on a match, registers the image under the
            // derived type's name so later lookups find it at once.
            Type repType = GetType();
            Type bType = GetType().BaseType;
            while (bType != typeof(TreeGridNodeQuasaren))
            {
                ImageKey = bType.Name;
                if (Image != null)
                    break;
                else bType = bType.BaseType;
            }
            if (Image != null)
                TreeGridNode.ImageDeviceList.Images.Add(repType.Name, Image);
        }

        public virtual void RefreshState()
        {
            if (CellState != null)
                UpdateStateImages();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Cells are disposed before the base node.
            if (CellState != null)
                CellState.Dispose();
            if (CellDescription != null)
                CellDescription.Dispose();
            if (CellName != null)
                CellName.Dispose();
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            if (NodeObject != null)
                return NodeObject.ToString();
            else return base.ToString();
        }
    }
}
