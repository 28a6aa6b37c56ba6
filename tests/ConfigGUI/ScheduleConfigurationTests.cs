using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    /// <summary>
    /// The schedule page of the configuration window: a recording schedule added and named there
    /// is one of the root's schedules and is written to the configuration at once.
    /// </summary>
    [Collection("Root")]
    public class ScheduleConfigurationTests
    {
        /// <summary>
        /// A left click on the page's button (a CtrlNPicture), as the window messages of the mouse.
        /// </summary>
        private static void Click(Control page, string button)
        {
            Control control = page.Controls.Find(button, true)[0];
            foreach (int msg in new[] { 0x0201, 0x0202 })
            {
                Message m = Message.Create(control.Handle, msg, (IntPtr)(msg == 0x0201 ? 1 : 0), (IntPtr)((5 << 16) | 5));
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m });
            }
        }

        [Fact]
        public void AScheduleAddedAndNamedOnTheSchedulePageIsSaved()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Quasaren.Common.Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                int count = Quasaren.Common.Root.RecorderSchedules.Count;

                // As the configuration window shows the page.
                ScheduleConfiguration page = new ScheduleConfiguration();
                page.ModeReadonly = false;
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    Click(page, "btnAdd");
                    Click(page, "btnEdit");
                    page.Controls.Find("txtName", true)[0].Text = "Night";
                    Click(page, "btnApply");
                }
                Assert.Equal(count + 1, Quasaren.Common.Root.RecorderSchedules.Count);
                Assert.Equal("Night", page.CurrentSchedule.Name);

                Quasaren.Common.Root.RecorderSchedules.Clear();
                Assert.True(Quasaren.Save.Configuration.LoadRecorderSchedules());
                Assert.Contains(Quasaren.Common.Root.RecorderSchedules, s => s.Name == "Night");
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
