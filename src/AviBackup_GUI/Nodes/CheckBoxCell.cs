/*
 * A checkbox cell that toggles its own value on click. An empty value becomes true and a boolean
 * is flipped; any other value is left unchanged because the failed cast is swallowed.
 */
using System.Windows.Forms;

namespace AviBackup_GUI.Nodes
{
    public class CheckBoxCell : DataGridViewCheckBoxCell
    {
       
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            if (Value == null)
            {
                Value = true;
            }
            else
            {
                try
                {
                    Value = !(bool)Value;
                }
                catch { }
            }

        }

    }
}
