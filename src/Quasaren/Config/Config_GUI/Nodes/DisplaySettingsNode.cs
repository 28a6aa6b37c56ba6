/*
 * Tree node that holds a DisplayConfig in DisplaySettings and has a translated caption. Both
 * constructors translate the node's string fields before SetTexts copies text_osdSettings into
 * Text. In the text-taking constructor, that caption overwrites whatever the base did with the
 * passed text.
 */
using Quasaren.Video;
using Quasaren.Common.Base;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class DisplaySettingsNode : BaseNode
    {
        private DisplayConfig displaySettings = null;
        private string text_osdSettings = "Display settings";
        public DisplaySettingsNode()
        {
            // Translation must come first, because SetTexts copies the field's current value.
            Globalizator.Globalizator.TranslateStrings(this, "");
            SetTexts();
        }
        public DisplayConfig DisplaySettings
        {
            get { return displaySettings; }
            set { displaySettings = value; }
        }
        public DisplaySettingsNode(string text) : base(text)
        {
            Globalizator.Globalizator.TranslateStrings(this, "");
            SetTexts();
        }
        protected override void SetTexts()
        {
            Text = text_osdSettings;
        }
    }
}
