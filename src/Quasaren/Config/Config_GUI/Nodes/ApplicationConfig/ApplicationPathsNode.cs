/*
 * Tree node for application paths, whose caption is taken once from the shared static text in the
 * constructor.
 */
using Quasaren.Common.Static;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Nodes.ApplicationConfig
{
    public class ApplicationPathsNode : BaseNode
    {
        public ApplicationPathsNode()
        {
            Text = StaticTexts.text_ApplicationPaths;
        }
    }
}
