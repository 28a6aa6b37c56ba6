using System.Windows.Forms;

namespace Quasaren.Common.CtrlsProperty
{
    /// <summary>
    /// List box of the configuration editors (lists of action counters and the like); its callers
    /// use only the plain ListBox behaviour.
    /// </summary>
    public class ListBoxCtrl : ListBox
    {
    }
}
