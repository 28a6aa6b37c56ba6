
/*
 * Grid column whose default cell template is a plain TreeGridImagesCell, which subclasses replace.
 * Dispose releases the template and clears it before the base cleanup.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridImagesColumn: DataGridViewImagesColumn
	{
		public TreeGridImagesColumn():base()
		{
			this.CellTemplate = new TreeGridImagesCell();
		}

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (this.CellTemplate != null)
            {
                this.CellTemplate.Dispose();
                this.CellTemplate = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
