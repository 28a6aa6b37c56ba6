
/*
 * Text column whose cells are TreeGridCellIndex, which gives the index column its group borders.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridColumnIndex: TreeGridTextBoxColumn
	{
		public TreeGridColumnIndex():base()
		{
			this.CellTemplate = new TreeGridCellIndex();
		}
	}
}
