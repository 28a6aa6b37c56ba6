/*
 * Tree node captioned with the shared POS-and-analytics static text.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class PosConfigNode : BaseNode
    {
        public PosConfigNode()
        {
            Text = StaticTexts.text_posAndAnalytics;
        }
    }
}
