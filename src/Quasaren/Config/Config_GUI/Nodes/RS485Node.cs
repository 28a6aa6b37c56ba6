/*
 * Tree node that holds a SerialPortConfig in RS485config. The constructor translates the node's
 * string fields first, and the private SetTexts then copies the translated caption into Text.
 */
using Quasaren.Common.Base;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class RS485Node : BaseNode
    {
        private SerialPortConfig rS485config = null;
        public SerialPortConfig RS485config
        {
            get { return rS485config; }
            set { rS485config = value; }
        }

        private void SetTexts()
        {
            Text = text_RS485;
        }
        private string text_RS485 = "RS 485";
        public RS485Node()
        {
            Globalizator.Globalizator.TranslateStrings(this, "");
            SetTexts();
        }
    }
}
