/*
 * Tree node captioned with the shared sleeper static text.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class SleeperNode : BaseNode
    {
        public SleeperNode()
        {
            Text = StaticTexts.text_sleeper;
        }
    }
}
