/*
 * Tree column whose new cells are cloned from a TreeGridCell. Its TreeGridView property is null
 * when the host grid is not a TreeGridView.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using System.Windows.Forms;
    using System.Drawing;

    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        internal Image _defaultNodeImage;

        public TreeGridColumn() : base()
        {
            CellTemplate = new TreeGridCell();
        }


        public override object Clone()
        {
            // The base clone does not copy this field, so it is copied by hand; the clone shares
            // the same Image object.
            TreeGridColumn tgc = (TreeGridColumn)base.Clone();
            tgc._defaultNodeImage = _defaultNodeImage;
            return tgc;
        }

        public Image DefaultNodeImage
        {
            get { return _defaultNodeImage; }
            set { _defaultNodeImage = value; }
        }

        public TreeGridView TreeGridView
        {
            get { return DataGridView as TreeGridView; }
        }
    }
}
