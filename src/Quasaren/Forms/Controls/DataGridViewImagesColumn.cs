/*
 * Grid column whose new cells are cloned from a DataGridViewImagesCell template.
 */
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    public class DataGridViewImagesColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewImagesColumn()
        {
            this.CellTemplate = new DataGridViewImagesCell();
        }
    }
}
