using System.Windows.Forms;
using Quasaren.Common.Base;

namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    /// <summary>
    /// Extends a DragBox and provides a consistant interface (Node)
    /// to get at the dragged DragBox.
    /// </summary>
    public class DragBoxTreeNode : DragBox
    {
        public DragBoxTreeNode(TreeNode node) : base(node) { }

        /// <summary>
        /// Returns null when the wrapped object is not a TreeNode.
        /// </summary>
        public TreeNode Node { get { return obj as TreeNode; } }
    }
}
