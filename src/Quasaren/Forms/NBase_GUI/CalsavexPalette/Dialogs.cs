using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.CalsavexPalette
{
    /// <summary>
    /// Dialogs shared by the whole program, so that what the user set in them (the custom colours)
    /// stays for the next use.
    /// </summary>
    public static class Dialogs
    {
        private static ColorDialog selectColor;

        public static ColorDialog SelectColor
        {
            get { return selectColor ??= new ColorDialog(); }
        }
    }
}
