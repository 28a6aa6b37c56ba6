/*
 * Holds a user name, a Password and a numeric id. It re-raises the Password's change event as its
 * own PasswordChanged, which is how User learns of password changes.
 */
using Quasaren.Common.Base.Password;
using System;

namespace Quasaren.Common.Base.Accounts
{
    [Serializable]
    public class Login
    {
        public delegate void EventPasswordChange();
        [field: NonSerialized]
        public event EventPasswordChange PasswordChanged = null;

        /// <summary>
        /// -1 means no id has been assigned yet.
        /// </summary>
        protected int id = -1;
        protected string userName = "";
        protected Password.Password password = null;

        /// <summary>
        /// Chains to the parameterless constructor first, so password already exists and is
        /// subscribed when SetPassword runs.
        /// </summary>
        public Login(string userName, string password, bool cryptPassword)
            : this()
        {
            this.userName = userName;
            this.password.SetPassword(password, cryptPassword);
        }
        public Login(string userName, string password, bool cryptPassword, int id)
            : this(userName, password, cryptPassword)
        {
            this.id = id;
        }

        /// <summary>
        /// The null check is always true here, since constructors run before any other code touches
        /// the field.
        /// </summary>
        public Login()
        {
            if (password == null)
            {
                password = new Password.Password();
                password.PasswordChanged += new Password.Password.EventPasswordChange(password_PasswordChanged);
            }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// Recreated and subscribed when null. A Password assigned through the setter is stored
        /// without adding that subscription.
        /// </summary>
        public Password.Password Password
        {
            get
            {
                if (password == null)
                {
                    password = new Password.Password();
                    password.PasswordChanged += new Password.Password.EventPasswordChange(password_PasswordChanged);
                }
                return password;
            }
            set { password = value; }
        }

        public override string ToString()
        {
            try
            {
                // Produces "name / password text / id:N", e.g. "alice / ... / id:-1" before an id
                // is set.
                return userName + " / " + password?.ToString()+" / id:"+id.ToString();
            }
            catch
            {
                return base.ToString();
            }
        }

        protected void OnPasswordChanged()
        {
            if (PasswordChanged != null)
                PasswordChanged();
        }
        private void password_PasswordChanged()
        {
            OnPasswordChanged();
        }
    }
}
