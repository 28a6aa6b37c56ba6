/*
 * Tree node for FTP settings that stores no object. Its read-only BaseObject and FtpSettings
 * always return the shared FTPFactory.Instance. The static constructor translates the static
 * caption once, before any instance's SetTexts reads it.
 */
using Quasaren.Net.FTPClient_Engine;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class FtpSettingsNode : BaseNode
    {
        public static string text_ftpSettingsNode = "FTP settings";

        public FTPFactory FtpSettings
        {
            get { return FTPFactory.Instance; }
        }
        static FtpSettingsNode()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(FtpSettingsNode), "");
        }

        public FtpSettingsNode()
        {
            SetTexts();
        }
        protected override void SetTexts()
        {
            Text = text_ftpSettingsNode;
        }
        public override object BaseObject { get { return FtpSettings; } }
    }
}
