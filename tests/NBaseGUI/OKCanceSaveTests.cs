using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Xunit;

namespace Quasaren.Tests.NBaseGUI
{
    public class OKCanceSaveTests
    {
        [Fact]
        public void ButtonsStandOkCancelSaveFromTheLeft()
        {
            using (var form = new Form())
            {
                var bar = new OKCanceSave();
                form.Controls.Add(bar);
                form.Show();

                Assert.Equal(new[] { 0, 72, 144 }, new[] { bar.Controls["panel_ok"].Left, bar.Controls["panel_Cancel"].Left, bar.Controls["panelSave"].Left });
            }
        }
    }
}
