/*
 * Tree node bound to a DigitalInputs object. BaseObject and the DigitalInputs property read and
 * write one field, and a value of another type is stored as null.
 */
using Quasaren.Common.Base.DIO;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class DigitalInputNode : BaseNode
    {
        private DigitalInputs digitalInputs = null;
        protected override void SetTexts()
        {
            Text = text_DigitalInputs;
        }
        /// <summary>
        /// Field initializers run before the base constructor, so this text is already set if
        /// SetTexts is called during construction.
        /// </summary>
        private string text_DigitalInputs = "Digital inputs";

        public DigitalInputNode()
        {

        }
        public DigitalInputs DigitalInputs
        {
            get { return digitalInputs; }
            set { digitalInputs = value; }
        }
        public override object BaseObject 
        {
            get { return DigitalInputs; }
            set { DigitalInputs = value as DigitalInputs; }
        }
    }
}
