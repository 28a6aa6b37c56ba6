/*
 * Tree node for SMTP settings whose SmtpSettings always returns the shared SMTP.Instance rather
 * than a stored object. The static constructor translates the static caption once, before the
 * first instance's SetTexts reads it.
 */
using Quasaren.Net.SMTP_Engine;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class SmtpConfigNode : BaseNode
    {
        public static string text_smtpSettings = "Smtp settings";

        public SMTP SmtpSettings
        {
            get { return SMTP.Instance; }
        }
        static SmtpConfigNode()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(SmtpConfigNode), "");
        }

        public SmtpConfigNode()
        {
            SetTexts();
        }
        protected override void SetTexts()
        {
            Text = text_smtpSettings;
        }
    }
}
