/*
 * Implements IStatusLog by showing only the latest message: each AddText call replaces the text
 * box content rather than appending.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.BackUpWriter.BackUpWriterCommon;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Controls
{
    public partial class StatusShower : NBaseControl, IStatusLog
    {
        public StatusShower()
        {
            InitializeComponent();
        }

        public void AddText(string Text)
        {
            nTextBox1.Text = Text;
        }
    }
}
