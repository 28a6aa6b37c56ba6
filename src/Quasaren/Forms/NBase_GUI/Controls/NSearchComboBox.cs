using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// ComboBox with a long list (device types) where typing finds the item: the typed text is
    /// completed from the list items.
    /// </summary>
    public class NSearchComboBox : ComboBox
    {
        public NSearchComboBox()
            : base()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.ListItems;
        }
    }
}
