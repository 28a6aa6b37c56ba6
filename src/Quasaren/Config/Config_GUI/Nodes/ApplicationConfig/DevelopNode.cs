/*
 * Tree node whose caption is the literal "Develop", set through the SetTexts override that the
 * constructor calls.
 */
namespace Quasaren.Config.Config_GUI.Nodes.ApplicationConfig
{
    class DevelopNode : BaseNode
    {
        public DevelopNode()
        {
            SetTexts();
        }
        protected override void SetTexts()
        {
            Text = "Develop";
        }
    }
}
