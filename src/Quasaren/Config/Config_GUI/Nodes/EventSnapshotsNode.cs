/*
 * Tree node captioned with the shared event-snapshots static text.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class EventSnapshotsNode : BaseNode
    {
        public EventSnapshotsNode()
        {
            Text = StaticTexts.text_EventSnapshots;
        }
    }
}
