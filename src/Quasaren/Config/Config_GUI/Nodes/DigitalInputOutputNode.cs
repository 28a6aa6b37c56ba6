/*
 * Tree node that holds a DInOut in its DInOut property and takes its caption from the SetTexts
 * override. It does not override BaseObject.
 */
using Quasaren.Common.Base.DIO;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class DigitalInputOutputNode : BaseNode
    {
        private DInOut dInOut = null;
        protected override void SetTexts()
        {
            Text = text_DigitalInputOutput;
        }
        /// <summary>
        /// Field initializers run before the base constructor, so this caption is ready for any
        /// early SetTexts call.
        /// </summary>
        private string text_DigitalInputOutput = "Digital input and output";

        public DigitalInputOutputNode()
        {

        }
        public DInOut DInOut
        {
            get { return dInOut; }
            set { dInOut = value; }
        }
    }
}
