using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    /// <summary>
    /// Tree node of the firewall settings (FirewallControl), labelled from the shared text.
    /// </summary>
    public class FirewallNode : BaseNode
    {
        public FirewallNode()
        {
            Text = StaticTexts.text_firewall;
        }
    }
}
