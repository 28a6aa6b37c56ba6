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

        [Fact]
        public void ATaskSetBeforeShowingRunsOnce()
        {
            int runs = 0;
            using (FormProgress form = new FormProgress())
            {
                form.Task = progress => { System.Threading.Interlocked.Increment(ref runs); return true; };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.Equal(1, runs);
        }
    }
}
