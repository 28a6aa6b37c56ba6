using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    /// <summary>
    /// The pop-up of the advanced notification action: the scenario's message and the summary of
    /// the inputs that fired it, with one OK button.
    /// </summary>
    public class AdvancedNotificationPopup : NMessageBox
    {
        public AdvancedNotificationPopup(string message, string caption)
        {
            Configure(null, message, caption, NMessageBoxButtons.OK, NMessageBoxIcons.Information);
        }
    }
}
