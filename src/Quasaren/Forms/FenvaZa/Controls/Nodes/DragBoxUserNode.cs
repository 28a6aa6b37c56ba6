namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    /// <summary>
    /// Extends a DragBox for a User node
    /// </summary>
    public class DragBoxUserNode : DragBoxTreeNode
    {
        public DragBoxUserNode(NodeQuasarenUser node) : base(node) { }
    }
}
