/*
 * Tree row that carries a Grants collection, acting as a category node for grant rows.
 */
using Quasaren.Common.Base.Accounts;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeGrantsCategory : TreeGridNode
    {
        private Grants grants;

        public TreeGridNodeGrantsCategory(Grants grants, TreeGridView owner)
            : base(owner)
        {
            this.grants = grants;
        }

        public Grants Grants
        {
            get { return grants; }
            set { grants = value; }
        }
    }
}
