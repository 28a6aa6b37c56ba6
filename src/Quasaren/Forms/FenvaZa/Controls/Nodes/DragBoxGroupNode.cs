namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    /// <summary>
    /// Extends a DragBox for a Group node
    /// </summary>
    public class DragBoxGroupNode : DragBoxTreeNode
    {
        public DragBoxGroupNode(NodeQuasarenGroup  node) : base(node) { }
    }
}
