using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.FileSystem.NPlayer_GUI;
using Quasaren.Forms.FenvaZa;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Player
{
    /// <summary>
    /// The player window (NPlayer_GUI) as a user of a group without playback rights opens it.
    /// </summary>
    [Collection("Root")]
    public class NPlayer_GUITests
    {
        [Fact]
        public void AKeyReleasedInThePlayerOfAUserWithoutPlaybackIsIgnored()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Group viewers = new Group("Viewers", 2, GroupType.User, false) { PlaybackActive = false };
                root.UserManager.AddGroup(viewers);
                root.UserManager.CreateNewUser("viewer", "secret", viewers);
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("viewer", "secret", true))));

                using (var player = new NPlayer_GUI())
                {
                    player.Show();
                    // The window messages of a key pressed and released while the window has focus.
                    foreach (int msg in new[] { 0x0100, 0x0101 })
                    {
                        Message m = Message.Create(player.Handle, msg, (IntPtr)Keys.Space, (IntPtr)(msg == 0x0100 ? 1 : unchecked((int)0xC0000001)));
                        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(player, new object[] { m });
                    }
                    Assert.Null(player.NPlayer_Control1);
                }
            }
            finally
            {
                FormSleeper.Stop();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
