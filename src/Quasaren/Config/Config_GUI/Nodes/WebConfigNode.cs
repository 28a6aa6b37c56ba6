/*
 * Tree node for web configuration that holds a host address in HostIp, which starts as a new
 * AddressIP rather than null. The constructor translates the string fields before SetTexts copies
 * the caption into Text.
 */
using Quasaren.Common.Base;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class WebConfigNode : BaseNode
    {
        private void SetTexts()
        {
            Text = text_WebConfig;
        }
        private string text_WebConfig = "Web Configuration";

        private AddressIP hostIp = new AddressIP();
        public AddressIP HostIp
        {
            get { return hostIp; }
            set { hostIp = value; }
        }

        public WebConfigNode()
        {
            Globalizator.Globalizator.TranslateStrings(this, "");
            SetTexts();
        }
    }
}
