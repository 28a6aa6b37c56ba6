using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls.DataGrid
{
    /// <summary>
    /// Column whose new cells are cloned from an NDataGridViewTextBoxCell template.
    /// </summary>
    public class NDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        public NDataGridViewTextBoxColumn()
        {
            CellTemplate = new NDataGridViewTextBoxCell();
        }
    }
}
