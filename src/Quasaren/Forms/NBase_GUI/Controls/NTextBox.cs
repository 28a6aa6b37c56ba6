using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// GUI-object from Calsavex.BaseGUI. TextBox with the flat palette look; the window's designer
    /// code sets its colours.
    /// </summary>
    public class NTextBox : TextBox
    {
        public NTextBox()
            : base()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = CalsavexPalette.BasePalette.Gray1;
            ForeColor = CalsavexPalette.BasePalette.TextDark;
        }
    }
}
