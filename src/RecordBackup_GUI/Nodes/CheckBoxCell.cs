/*
 * Makes a check box cell flip its value on every click.
 */
using System.Windows.Forms;

namespace RecordBackup_GUI.Nodes
{
    public class CheckBoxCell : DataGridViewCheckBoxCell
    {
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            if (Value == null)
            {
                // A cell with no value yet becomes checked on its first click.
                Value = true;
                return;
            }

            // A value that is not a bool makes the cast throw, and the catch leaves Value
            // unchanged.
            try
            {
                Value = !(bool)Value;
            }
            catch { }
        }
    }
}
