using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Accounts
{
    [Collection("Root")]
    public class LoginTests
    {
        [Fact]
        public void LoginAcceptsRootPassAndRefusesAWrongPassword()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                IUserManager users = Quasaren.Common.Root.BaseQuasarenRoot.UserManager;

                // The lookup FormLogIn makes with the typed name and password.
                Assert.True(Program.Accept(users.GetUser(new Login("root", "pass", true))));
                Assert.Equal("root", Quasaren.Common.Root.CurrentLogin.User.Name);

                Assert.False(Program.Accept(users.GetUser(new Login("root", "wrong", true))));
                Assert.False(Quasaren.Common.Root.IsLoginCorrect);
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
