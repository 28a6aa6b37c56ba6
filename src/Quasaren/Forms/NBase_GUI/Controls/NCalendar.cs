namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// GUI-object from Calsavex.BaseGUI. Calendar.
    /// </summary>
    public class NCalendar : System.Windows.Forms.MonthCalendar
    {
        /// <summary>
        /// Main constructor.
        /// </summary>
        public NCalendar()
        {
        }
    }
}
