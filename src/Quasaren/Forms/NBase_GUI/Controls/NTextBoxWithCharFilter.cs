using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// Text box for a part of a file name (the export file prefix): characters that a file name
    /// cannot hold are not accepted when typed, and are dropped from text that is set or pasted.
    /// </summary>
    public class NTextBoxWithCharFilter : NTextBox
    {
        private static readonly char[] invalidChars = Path.GetInvalidFileNameChars().Union(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && invalidChars.Contains(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            if (Text.IndexOfAny(invalidChars) >= 0)
            {
                int caret = SelectionStart;
                string filtered = new string(Text.Where(c => !invalidChars.Contains(c)).ToArray());
                caret -= Text.Length - filtered.Length;
                Text = filtered;
                SelectionStart = caret < 0 ? 0 : caret;
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
