/*
 * Internal tree node whose caption comes from the shared additional-log static text, applied
 * through the SetTexts override that the constructor calls.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    internal class QuasarenLogSettingsNode : BaseNode
    {
        public QuasarenLogSettingsNode()
        {
            SetTexts();
        }

        protected override void SetTexts()
        {
            Text = StaticTexts.text_additionalLog;
        }
    }
}
