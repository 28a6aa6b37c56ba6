/*
 * Event data that carries a Login, set once at construction and read-only afterwards.
 */
using Quasaren.Common.Base.Accounts;
using System;

namespace Quasaren.Common.Base.Accounts
{
    public class LoginEventArgs : EventArgs 
    {
        Login login;

        public LoginEventArgs(Login login)
        {
            this.login = login;
        }

        public Login Login
        {
            get { return login; }
        }
    }
}
