namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic
{
    /// <summary>
    /// The check box in a column header was clicked: the column and the box's new state.
    /// </summary>
    public delegate void CheckBoxClickedHandler(int columnIndex, bool state);
}
