/*
 * Tree node whose caption is the literal "SMS Modem", set through the SetTexts override that the
 * constructor calls.
 */
namespace Quasaren.Config.Config_GUI.Nodes
{
    class ModemSettingsNode : BaseNode
    {
        public ModemSettingsNode()
        {
            SetTexts();
        }
        protected override void SetTexts()
        {
            Text = "SMS Modem";
        }
    }
}
