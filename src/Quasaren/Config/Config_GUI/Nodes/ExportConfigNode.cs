/*
 * Tree node captioned with the shared export static text.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class ExportConfigNode : BaseNode
    {
        public ExportConfigNode()
        {
            Text = StaticTexts.text_exportString;
        }
    }
}
