/*
 * Tree node for general configuration, with its caption copied from the shared static text when it
 * is constructed.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes.ApplicationConfig
{
    public class QuasarenGeneralConfigurationNode : BaseNode
    {
        public QuasarenGeneralConfigurationNode()
        {
            Text = StaticTexts.text_quasarenGeneralConfiguration;
        }
    }
}
