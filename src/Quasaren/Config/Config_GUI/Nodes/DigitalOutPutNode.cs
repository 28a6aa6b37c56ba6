/*
 * Tree node bound to a DigitalOutputs object. BaseObject and the DigitalOutPut property share one
 * field, and a value of another type is stored as null.
 */
using Quasaren.Common.Base.DIO;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class DigitalOutPutNode : BaseNode
    {
        private DigitalOutputs digitalOutPut = null;
        protected override void SetTexts()
        {
            Text = text_DigitalOutPut;
        }
        /// <summary>
        /// Field initializers run before the base constructor, so this text is already set if
        /// SetTexts is called during construction.
        /// </summary>
        private string text_DigitalOutPut = "Digital output";

        public DigitalOutPutNode()
        {

        }
        public DigitalOutputs DigitalOutPut
        {
            get { return digitalOutPut; }
            set { digitalOutPut = value; }
        }
        public override object BaseObject 
        {
            get { return DigitalOutPut; }
            set { DigitalOutPut = value as DigitalOutputs; }
        }
    }
}
