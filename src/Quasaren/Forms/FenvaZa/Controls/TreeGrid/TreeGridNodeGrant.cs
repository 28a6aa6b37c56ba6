/*
 * Tree row that carries one Grant object, with a delegate type for handlers that receive the
 * grant-node event data.
 */
using Quasaren.Common.Base.Accounts;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeGrant : TreeGridNode
    {
        private Grant grant;

        public delegate void TreeGridNodeGrantEventHandler(object sender, TreeGridNodeGrantEventArgs node);


        public TreeGridNodeGrant(Grant grant, TreeGridView owner)
            : base(owner)
        {

            this.grant = grant;

        }

        public Grant Grant
        {
            get { return grant; }
            set { grant = value; }
        }
    }
}
