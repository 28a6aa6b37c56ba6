/*
 * Tree node for the recorder type. The static constructor translates the static caption once per
 * type, before the first instance's SetTexts copies it into Text.
 */
using Quasaren.Common.Static;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class RecorderTypeNode : BaseNode
    {
        public static string text_recorderType = "Recorder type";

        static RecorderTypeNode()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(RecorderTypeNode), "");
        }

        public RecorderTypeNode()
        {
            SetTexts();
        }
        protected override void SetTexts()
        {
            Text = text_recorderType;
        }
    }
}
