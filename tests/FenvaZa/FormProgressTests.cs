using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.FenvaZa;
using Xunit;

namespace Quasaren.Tests.FenvaZa
{
    /// <summary>
    /// The device list removes devices in the background behind a modal FormProgress: the dialog
    /// hands the task its parameters through Prm and returns once the task has ended.
    /// </summary>
    public class FormProgressTests
    {
        [Fact]
        public void ShowDialogReturnsWhenTheTaskEnds()
        {
            object seen = null;
            TaskDelegate task = progress =>
            {
                seen = ((TaskProgress)progress).Prm;
                progress.ProgressValue = 100;
                return true;
            };
            using (FormProgress form = new FormProgress(task, false))
            {
                ((TaskProgress)form.Progress).Prm = "nodes";
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.Equal("nodes", seen);
        }
    }
}
