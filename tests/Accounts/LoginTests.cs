using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Static;
using Quasaren.Config;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.Root;
using Quasaren.Vss.Enums;
using Xunit;

namespace Quasaren.Tests.Accounts
{
    [Collection("Root")]
    public class LoginTests
    {
        [Fact]
        public void LoginAcceptsRootPassAndRefusesAWrongPasswordWithItsLogRow()
        {
            Opened((root, users) =>
            {
                // The lookup FormLogIn makes with the typed name and password.
                Assert.True(Program.Accept(users.GetUser(new Login("root", "pass", true))));
                Assert.Equal("root", Quasaren.Common.Root.CurrentLogin.User.Name);

                // At the start's login window nobody is logged in.
                root.CurrentLogin = null;
                DateTime before = DateTime.Now.AddSeconds(-1);
                Assert.False(Program.Accept(users.GetUser(new Login("root", "wrong", true))));
                Assert.False(Quasaren.Common.Root.IsLoginCorrect);
                Assert.Equal((int)LogType.LogingInError, ReadBack(StaticTexts.text_loggingError, before, -1)["LOGTYPE_ID"]);
            });
        }

        // AutoLoginConfig saves the user and its password's hash in LoginFormSettings (kept as XML
        // by the storage, with its backup copy).
        [Fact]
        public void WithAutologinSetTheStartLogsItsUserIn()
        {
            Opened((root, users) => KeepingLoginFormSettings(() =>
            {
                Assert.True(new ConfigFormLogin { LastUser = "root", Password = users.GetUserByName("root").Password.Passwd }.Save());

                Assert.True(Program.AutoLogIn());
                Assert.Equal("root", Quasaren.Common.Root.CurrentLogin.User.Name);
            }));
        }

        // File > Log out: the row, the scenario input "user logged out", then the login window, in
        // which root logs in again.
        [Fact]
        public void FileLogOutLogsOutAndShowsTheLoginWindow()
        {
            Opened((root, users) =>
            {
                Assert.True(Program.Accept(users.GetUser(new Login("root", "pass", true))));
                var loggedOut = new QuasarenRoot.UserLoggedOut { User = "root" };
                Assert.Equal(InputOutputState.Off, loggedOut.IsOn);
                InputOutputState fired = InputOutputState.Off;
                bool shown = false;
                DateTime before = DateTime.Now.AddSeconds(-1);
                using (FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal, LogOut = Program.LogOut })
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The default password's warning after root's login, closed.
                        Application.OpenForms.OfType<NMessageBox>().FirstOrDefault()?.Close();
                        FormLogIn login = Application.OpenForms.OfType<FormLogIn>().FirstOrDefault();
                        if (login == null || shown)
                            return;
                        shown = true;
                        fired = loggedOut.IsOn;
                        login.User = "root";
                        login.Password = "pass";
                        typeof(FormLogIn).GetMethod("Login", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(login, null);
                    };
                    main.Show();
                    timer.Start();
                    ToolStripMenuItem file = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuFile");
                    file.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuLogOut").PerformClick();
                    main.Hide();
                }

                Assert.True(shown);
                Assert.Equal(InputOutputState.On, fired);
                Assert.Equal("root", Quasaren.Common.Root.CurrentLogin.User.Name);
                Assert.NotNull(ReadBack(StaticTexts.text_LogAplicationOut + " (root)", before, users.GetUserByName("root").ID));
            });
        }

        // CurrentGroupConfigure: the operators' logins are confirmed by an administrator;
        // SecondPasswordConfigure: an administrator's by another administrator. A refusal is logged as
        // a wrong password, and the login window comes again.
        [Fact]
        public void ALoginWithConfirmationIsAcceptedOnlyAfterAnotherUserOfAConfirmingGroup()
        {
            Opened((root, users) =>
            {
                Group admins = users.AllGroups.Cast<Group>().Single();
                Group operators = new Group("Operators", false) { NeedsConfirmation = true, ConfirmationGroups = new List<Group> { admins } };
                users.AddGroup(operators);
                users.CreateNewUser("op", "op1", operators);
                users.CreateNewUser("admin2", "pass2", admins);
                Assert.True(users.Save());
                var seen = new List<string>();
                DateTime before = DateTime.Now.AddSeconds(-1);

                Assert.True(LogIn(seen, "op", "op1", "root", "wrong", "op", "op1", "root", "pass"));
                Assert.Equal("op", Quasaren.Common.Root.CurrentLogin.User.Name);
                Assert.Equal(new[] { StaticTexts.text_user, StaticTexts.text_confirmationLogin, StaticTexts.text_user, StaticTexts.text_confirmationLogin }, seen);
                Assert.NotNull(ReadBack(StaticTexts.text_loggingError, before, -1));

                root.CurrentLogin = null;
                seen.Clear();
                bool secondPassword = Quasaren.Common.Root.Setup.SecondPassword;
                Quasaren.Common.Root.Setup.SecondPassword = true;
                try
                {
                    // Confirmed by the same user, then by one not of the administrators, then by root.
                    Assert.True(LogIn(seen, "admin2", "pass2", "admin2", "pass2", "admin2", "pass2", "op", "op1", "admin2", "pass2", "root", "pass"));
                    Assert.Equal("admin2", Quasaren.Common.Root.CurrentLogin.User.Name);
                    Assert.Equal(6, seen.Count);
                }
                finally
                {
                    Quasaren.Common.Root.Setup.SecondPassword = secondPassword;
                }
            });
        }

        // AutoLoginConfig's "Keep default password", saved in LoginFormSettings.
        [Fact]
        public void RootOnTheDefaultPasswordIsWarnedOnlyWhileKeepDefaultPasswordIsOff()
        {
            Opened((root, users) => KeepingLoginFormSettings(() =>
            {
                var seen = new List<string>();
                Assert.True(new ConfigFormLogin { IsRootKeepDefaultPassword = false }.Save());
                Assert.True(LogIn(seen, "root", "pass"));
                Assert.Equal(new[] { StaticTexts.text_user, StaticTexts.text_SystemIsNotSecureWithDefaultPassword }, seen);

                root.CurrentLogin = null;
                seen.Clear();
                Assert.True(new ConfigFormLogin { IsRootKeepDefaultPassword = true }.Save());
                Assert.True(LogIn(seen, "root", "pass"));
                Assert.Equal(new[] { StaticTexts.text_user }, seen);
            }));
        }

        /// <summary>
        /// The start's login window (Program.LogIn) answered as typed: each window shown gets the next
        /// user and password (none left: cancelled); 'seen' gets each window's user label and each
        /// message's text (the message closed).
        /// </summary>
        static bool LogIn(List<string> seen, params string[] typed)
        {
            int next = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    NMessageBox box = Application.OpenForms.OfType<NMessageBox>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        seen.Add(box.Controls.Find("txtMessage", true).Single().Text);
                        box.Close();
                        return;
                    }
                    FormLogIn login = Application.OpenForms.OfType<FormLogIn>().LastOrDefault(f => f.Visible);
                    if (login == null)
                        return;
                    if (next == typed.Length)
                    {
                        login.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    seen.Add(login.Controls.Find("label_user", true).Single().Text);
                    login.User = typed[next++];
                    login.Password = typed[next++];
                    typeof(FormLogIn).GetMethod("Login", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(login, null);
                };
                timer.Start();
                return Program.LogIn();
            }
        }

        /// <summary>LoginFormSettings (kept as XML by the storage, with its backup copy) as before the test, after it.</summary>
        static void KeepingLoginFormSettings(Action test)
        {
            string[] files = { Path.Combine(Paths.ConfigurationDirectory, "LoginFormSettings.xml"), Path.Combine(Paths.ConfigurationDirectory, "LoginFormSettings.xml.tmp") };
            byte[][] saved = files.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
            try
            {
                test();
            }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                    if (saved[i] != null)
                        File.WriteAllBytes(files[i], saved[i]);
                    else
                        File.Delete(files[i]);
            }
        }

        /// <summary>The root as the program opens it, with the day's log database, closed again after the test.</summary>
        static void Opened(Action<SQuasarenRoot, IUserManager> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The day's file is made from Source/logsdb.fdb next to the program: under the test host, from the tree.
            Directory.CreateDirectory(Paths.LogDirectory);
            string day = LogDB.PathToFileDB(DateTime.Now);
            if (!File.Exists(day))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/Quasaren/LogSystem/LogSystem_Engine/DataBase/logsdb.fdb"), day);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                root.CurrentLogin = null;
                test(root, root.UserManager);
            }
            finally
            {
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        /// <summary>The application event with this text written from 'from' on under the user (-1: none); the writer thread stores it a moment later.</summary>
        static DataRow ReadBack(string text, DateTime from, int user)
        {
            LogFilter filter = new LogFilter(true) { DateTimeStart = from, DateTimeEnd = DateTime.Now.AddMinutes(1) };
            filter.SetVisibilityForAll(true);
            filter.UserID.Add(user);
            filter.Priorities = new List<Priority> { Priority.Information };
            for (int i = 0; i < 100; i++)
            {
                DataTable table = ((LogSystemMain)Quasaren.Common.Root.LogSystemObject).GetApplicationLogs(text.ToLowerInvariant(), 0, 10, filter, false, false, "", 0);
                if (table.Rows.Count > 0)
                    return table.Rows[0];
                Thread.Sleep(100);
            }
            return null;
        }
    }
}
