/*
 * Tree node for language settings. The constructor translates the node's string fields before the
 * private SetTexts copies the caption into Text.
 */
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class LanguageNode : BaseNode
    {
        private void SetTexts()
        {
            Text = text_LanguageConfig;
        }
        private string text_LanguageConfig = "Language";
        public LanguageNode()
        {
            Globalizator.Globalizator.TranslateStrings(this, "");
            SetTexts();
        }
    }
}
