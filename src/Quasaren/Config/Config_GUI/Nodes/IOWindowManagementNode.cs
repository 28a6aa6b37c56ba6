/*
 * Tree node captioned with the shared static text for event active-window count settings.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class IOWindowManagementNode : BaseNode
    {
        public IOWindowManagementNode()
        {
            Text = StaticTexts.text_eventsActiveWindowCountSettings;
        }
    }
}
