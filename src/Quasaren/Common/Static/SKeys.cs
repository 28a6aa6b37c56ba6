using System.Windows.Forms;

namespace Quasaren.Common.Static
{
    /// <summary>
    /// Key filters of the number and text boxes.
    /// </summary>
    public static class SKeys
    {
        /// <summary>
        /// True for the keys that delete or move the caret or the focus (Back, Delete, the arrows,
        /// Home, End, Page Up/Down, Tab, Enter, Escape): the keys a box at its limit still takes.
        /// </summary>
        public static bool DeletingAndNavigationKeyFilter(Keys key)
        {
            switch (key)
            {
                case Keys.Back:
                case Keys.Delete:
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Escape:
                    return true;
            }
            return false;
        }
    }
}
