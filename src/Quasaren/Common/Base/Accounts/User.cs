/*
 * Represents a user account whose name, id and password live in a Login object. Ownership by a
 * Group goes through OwnerGroup, which keeps the group's user list in step with the user's parent.
 * Name changes raise NameChanged and notify the user manager. Password changes on the Login are
 * re-raised as this user's PasswordChanged.
 */
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using System;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.Accounts
{
    /// <summary>
    /// user!
    /// </summary>
    [Serializable]
    public class User : AccessAccount
    {
        #region FIELDS

        /// <summary>
        /// Name and ID read and write through this Login.
        /// </summary>
        protected Login login = new Login();
        protected UserDetail detail = null;

        #region PREMISSION FIELDS
        private bool lockedLayout = false;
        #endregion FIELDS
        #endregion FIELDS

        #region METHODS
        public User() : base() { }
        /// <summary>
        /// Setting Name here already raises NameChanged and notifies the user manager during
        /// construction.
        /// </summary>
        public User(Group ownerGroup, string name) : base(ownerGroup)
        {
            this.Name = name;
            this.detail = new UserDetail(this);
        }
        public User(Group ownerGroup, Login login) : this(ownerGroup, login.UserName)
        {
            this.login = login;
            // Only this constructor subscribes to the Login's PasswordChanged, so users built by
            // the other constructors do not raise PasswordChanged when their default Login's
            // password changes.
            this.login.PasswordChanged += new Login.EventPasswordChange(login_PasswordChanged);
        }
        #endregion METHODS

        #region PROPERTIES
        public Login Login
        {
            get { return login; }
        }

        public override string Name
        {
            get
            {
                return login.UserName;
            }
            set
            {
                login.UserName = value;
                OnNameChanged(new AccessAccountEventArgs(this));
                // The null-conditional call skips the notification when no UserManager exists yet,
                // such as during startup or loading.
                BaseQuasarenRoot.UserManager?.OnEventChangeValuesUserOrGroup();
            }
        }
        /// <summary>
        /// Excluded from XML; the password is persisted through PasswordEnc instead.
        /// </summary>
        [XmlIgnore]
        public Password.Password Password
        {
            get
            {
                return login.Password;
            }
            set
            {
                OnPasswordChanged(new AccessAccountEventArgs(this));
            }
        }
        /// <summary>
        /// Writes the stored Passwd on save. On load it hands that value back to SetPassword with
        /// false as the cryptPassword argument, as Login's constructor names it.
        /// </summary>
        public string PasswordEnc
        {
            get
            {
                return Password.Passwd;
            }
            set
            {
                Password.SetPassword(value, false);
            }
        }

        public bool LockedLayout
        {
            get { return this.lockedLayout; }
            set { this.lockedLayout = value; }
        }
        /// <summary>
        /// False when there is no owner group, since null never equals Admin.
        /// </summary>
        public bool IsAdmin { get => OwnerGroup?.GroupType == GroupType.Admin; }

        public int ID
        {
            get { return login.ID; }
            set { login.ID = value; }
        }

        public UserDetail Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        [XmlIgnore]
        public virtual Group OwnerGroup
        {
            get
            {
                return parent as Group;
            }
            // Moves the user: it is removed from the old group, the parent is set, then the user
            // is added to the new group. AddUser sees this user already owned by the group and
            // does not set OwnerGroup again.
            set
            {
                Group currentGroup = parent as Group;
                if (currentGroup != value)
                {
                    if (currentGroup != null)
                        currentGroup.RemoveUser(this);
                    Parent = value;
                    if (OwnerGroup != null)
                        OwnerGroup.AddUser(this);
                }
            }
        }
        #endregion PROPERTIES

        /// <summary>
        /// Active Directory users get a suffix, e.g. "bob (text_Active_directory_user)". Other
        /// named users show only the name, and an empty name falls back to the base text.
        /// </summary>
        public override string ToString()
        {
            return 
                (Name != "" && Detail != null && Detail.IsADUser) ? Name + " (" + Static.StaticTexts.text_Active_directory_user + ")" :
                (Name != "") ? Name
                : base.ToString();
        }

        #region EVENTS

        [field: NonSerialized]
        public event AccessAccountEventHandler PasswordChanged = null;

        protected virtual void OnPasswordChanged(AccessAccountEventArgs e)
        {
            if (PasswordChanged != null)
                PasswordChanged(this, e);
        }

        #endregion EVENTS
        #region PRIVATE METHODS

        /// <summary>
        /// Password changed method
        /// </summary>
        private void login_PasswordChanged()
        {
            OnPasswordChanged(new AccessAccountEventArgs(this));
        }
        #endregion PRIVATE METHODS
    }

    public class UserEventArgs : EventArgs
    {
        protected User user = null;

        public UserEventArgs(User user)
        {
            this.user = user;
        }

        public User User
        {
            get
            {
                return user;
            }
        }
    }

}
