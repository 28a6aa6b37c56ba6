using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Supervisor
{
    /// <summary>
    /// The operator's work check (Supervisor) after the program's login, with the check enabled
    /// at 0 minutes and a 1 s time to click (below the page's limits).
    /// </summary>
    [Collection("Root")]
    public class SupervisorWindowTests
    {
        [Fact]
        public void TheWindowsAnswersRaiseTheSupervisorEvents()
        {
            Opened((root, users) =>
            {
                Group operators = new Group("Operators", 2, GroupType.User, false);
                users.AddGroup(operators);
                users.CreateNewUser("guard", "secret", operators);
                Assert.True(Program.Accept(users.GetUser(new Login("guard", "secret", true))));

                FormSleeper window = null;
                Assert.True(WaitFor(() => (window = Application.OpenForms.OfType<FormSleeper>().SingleOrDefault()) != null, 10000));
                string number = window.Controls["label_click"].Text.Split(' ').Last();
                Click(window.Controls.OfType<CtrlNPicture>().First(b => b.Text != number));
                Assert.Equal(InputOutputState.On, root.UserClickedBadButtonEvt.IsOn);
                // No right button in time: the window stays and counts the sleep.
                Assert.True(WaitFor(() => root.UserIsSleepingEvt.IsOn == InputOutputState.On, 10000));
                Assert.StartsWith(StaticTexts.text_userIsSleepingFor, window.Controls["label_time"].Text);
                Click(window.Controls.OfType<CtrlNPicture>().Single(b => b.Text == number));
                Assert.Equal(InputOutputState.On, root.UserIsNotSleepingEvt.IsOn);
                Assert.True(window.IsDisposed);
            });
        }

        [Fact]
        public void RootOfTheAdministratorsGroupGetsNoCheck()
        {
            Opened((root, users) =>
            {
                Assert.True(Program.Accept(users.GetUser(new Login("root", "pass", true))));
                Assert.False(WaitFor(() => Application.OpenForms.OfType<FormSleeper>().Any(), 3000));
            });
        }

        static bool WaitFor(System.Func<bool> condition, int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                if (condition())
                    return true;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return false;
        }

        static void Click(Control button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>The root as the program opens it with the check set in memory, closed again after the test.</summary>
        static void Opened(System.Action<SQuasarenRoot, IUserManager> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            Sleeper.Instance = new Sleeper { Enabled = true, TimerDownWindow = 0, TimerUpWindow = 0, UserSleepingTimeout = 1 };
            try
            {
                test(root, root.UserManager);
            }
            finally
            {
                FormSleeper.Stop();
                // Read from the configuration again when next asked for, as at a start.
                Sleeper.Instance = null;
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
