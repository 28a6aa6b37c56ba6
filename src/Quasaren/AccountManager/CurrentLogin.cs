/*
 * Holds the user of the current session for ICurrentLogin; the user is given through the
 * constructor or the property and is null otherwise.
 */
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces.Users;

namespace Quasaren.AccountManager
{
    public class CurrentLogin : ICurrentLogin
    {
        private User user;

        public CurrentLogin()
        {
        }

        public CurrentLogin(User user)
        {
            this.user = user;
        }

        public User User { get => user; set => user = value; }
    }
}
