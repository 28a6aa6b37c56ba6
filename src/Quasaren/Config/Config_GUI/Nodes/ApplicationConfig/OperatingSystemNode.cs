/*
 * Tree node whose caption comes from the shared operating-system static text, applied through the
 * SetTexts override that the constructor calls.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes.ApplicationConfig
{
    class OperatingSystemNode : BaseNode
    {
        public OperatingSystemNode()
        {
            SetTexts();
        }
        protected override void SetTexts()
        {
            Text = StaticTexts.text_OperatingSystem;
        }
    }
}
