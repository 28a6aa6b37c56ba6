/*
 * Event data whose source is a grant node, passed to grant node handlers.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeGrantEventArgs : TreeGridNodeEventBase
    {
        public TreeGridNodeGrantEventArgs(TreeGridNodeGrant node)
            : base(node)
        {
        }
    }
}
