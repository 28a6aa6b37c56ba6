/*
 * Keeps all account groups and their users in one collection and answers login checks and lookups
 * of users, groups and e-mails by walking the groups in order. OpenInit loads the collection from
 * storage under the key "Users". If nothing is loaded, it falls back to a default administrator
 * group that is saved at once. CloseInit and Save write the collection back. Until OpenInit runs,
 * the constructor leaves an empty collection, which WriteUserManager refuses to save. Adding or
 * removing groups and users logs the action and raises the matching event, and removing a group
 * first detaches its users one by one.
 */
using Seldelor.Utilities.Serializers;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using static Quasaren.Vss.Configuration;
using Quasaren.Common.Enums;
using Quasaren.Vss.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Users;

namespace Quasaren.AccountManager
{
	public class UserManager : QuasarenObject, IUserManager
	{

		#region members

		/// <summary>
		/// Replaced as a whole by ReadUserManager and SetDefaultConfig, so a Groups reference taken
		/// from AllGroups before loading points at the old list afterwards.
		/// </summary>
		protected UserManager.Collection usersAndGroups;
		/// <summary>
		/// Kept out of serialized state, and the CurrentLogin property is marked XmlIgnore as well,
		/// so the session user is not written with the manager.
		/// </summary>
		[NonSerialized]
		private ICurrentLogin currentLogin = null;
		#endregion
		#region events

		/// <summary>
		/// Each event field is marked so its subscribers are left out when the manager is
		/// serialized.
		/// </summary>
		[field:NonSerialized]
		public event ChengeUserOrGroup EventChangeUserOrGroup;
		[field:NonSerialized]
		public event UserEventHandler MoveUserToEmptyGroup;
		[field:NonSerialized]
		public event GroupsOperationEventHandler NewGroupCreated;
		[field:NonSerialized]
		public event LoginEventHandler NewUserCreated;
		[field:NonSerialized]
		public event GroupsOperationEventHandler RemovedGroup;
		[field:NonSerialized]
		public event LoginEventHandler RemovedUser;
		[field:NonSerialized]
		public event ChengeValuesUserOrGroup EventChangeValuesUserOrGroup;

		#endregion

		#region types

		/// <summary>
		/// Serializable holder for the group list that also describes its settings file. The file
		/// name, path, name, description and XML format are fixed, and the Filename and Format
		/// setters discard what is assigned, so the getters keep returning the fixed values.
		/// </summary>
		[Serializable]
		public class Collection : ISaveSettings
		{

			#region construction

			public Collection()
			{
				allGroups = new Groups();
			}
			#endregion

			#region properties

			public Groups AllGroups
			{
				get
				{
					return allGroups;
				}
				set
				{
					allGroups = value;
				}
			}

			#endregion

			#region fields

			private Groups allGroups;

			#endregion

			#region ISaveSettingsFile Member

			public string Filename { get => "users.nconfig"; set { } }

			public string Path { get => ""; }

			public string Name { get => "Users configuration."; }

			public string Description { get => ""; }

			public SaveFileFormat Format { get => SaveFileFormat.XML; set { } }

			#endregion

		}
		#endregion

		#region construction

		public UserManager() : this(null)
		{
		}

		/// <summary>
		/// Starts with an empty Collection; groups arrive only through OpenInit, AddGroup or
		/// SetDefaultConfig.
		/// </summary>
		public UserManager(QuasarenObject owner) : base(owner)
		{
			usersAndGroups = new UserManager.Collection();
		}
		#endregion

		#region properties 
		//
		// Summary:
		//     All Group instances in collection.
		public Groups AllGroups { get => usersAndGroups.AllGroups; }
		[XmlIgnore]
		public ICurrentLogin CurrentLogin { get => currentLogin; set => currentLogin = value; }
		/// <summary>
		/// Null when there is no current login or it has no user. Otherwise it is the user's
		/// OwnerGroup, which can itself be null after RemoveGroup detached the user.
		/// </summary>
		public Group CurrentGroup
		{
			get
			{
				if (currentLogin?.User != null)
					return currentLogin.User.OwnerGroup;
				return null;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// These raise the parameterless notifications, and the null check skips the call when
		/// nobody has subscribed.
		/// </summary>
		public void OnEventChangeUserOrGroup()
		{
			if (EventChangeUserOrGroup != null)
				EventChangeUserOrGroup();
		}

		public void OnEventChangeValuesUserOrGroup()
		{
			if (EventChangeValuesUserOrGroup != null)
				EventChangeValuesUserOrGroup();
		}

		//
		// Summary:
		//     Add exists group to Collection.
		public void AddGroup(Group group)
		{
			// AddIfNotExist reports whether the group was actually added, so a group already in
			// the collection gets no event hookup, log entry or NewGroupCreated event.
			if (usersAndGroups.AllGroups.AddIfNotExist(group))
			{
				AttachEventsToTheGroup(group);
				LogSystemObject.AddLogApplication(StaticTexts.text_group_added + group.Name,
				   Priority.PRIORITY_300, LogType.TYPE_RECORD, BaseQuasarenRoot.CurrentLogin, null);
				OnNewGroupCreated(new GroupsOperationEventArgs(group));
			}
		}

		/// <summary>
		/// Returns true as soon as any group accepts the name and password. Groups are checked in
		/// collection order, and an empty collection gives false.
		/// </summary>
		public bool CheckUserLogin(string userName, string password)
		{
			foreach (Group g in usersAndGroups.AllGroups)
				if (g.CheckUserLogin(userName, password))
					return true;
			return false;
		}

		/// <summary>
		/// Same walk as CheckUserLogin, but each group is handed the MD5 form of the password.
		/// </summary>
		public bool CheckUserLoginMD5(string userName, string passwordMD5)
		{
			foreach (Group g in usersAndGroups.AllGroups)
				if (g.CheckUserLoginMD5(userName, passwordMD5))
					return true;
			return false;
		}
		//
		// Summary:
		//     Create new User in the given Group.
		public Quasaren.Common.Base.Accounts.User CreateNewUser(string name, string password, Group group)
		{
			// The login is built with the password, and SetPassword is then applied to the user's
			// Password too. The user is added only to the given group: the group is not added to
			// the manager, and NewUserCreated is not raised here.
			Login login = new Login(name, password, true);
			var user = new Quasaren.Common.Base.Accounts.User(group, login);
			user.Password.SetPassword(password, true);
			group.AddUser(user);
			return user;
		}
		//
		// Summary:
		//     Remove exists group instance from collection.
		public ReturnCode RemoveGroup(Group group)
		{
			//
			// все пользователи перемещаются в
			// группу не принадлежащую никому.
			this.MoveUsersToEmptyGroup(ref group);

			// Users are detached before the group leaves the collection, so MoveUserToEmptyGroup
			// handlers run while the group is still listed. RemovedGroup and the log entry follow,
			// and OK is returned in every case.
			this.usersAndGroups.AllGroups.Remove(group);
			OnRemovedGroup(new GroupsOperationEventArgs(group));

            LogSystemObject.AddLogApplication(StaticTexts.text_group_remove + group.Name,
               Priority.PRIORITY_300, LogType.TYPE_RECORD, BaseQuasarenRoot.CurrentLogin, null);

            return ReturnCode.OK;
		}
		//
		// Summary:
		//     Remove exists User from all groups.
		public ReturnCode RemoveUser(Quasaren.Common.Base.Accounts.User user)
		{

			// Every group is asked to remove the user, not only its owner group. The log entry and
			// RemovedUser follow even when no group held the user, and OK is returned.
			foreach (Group g in usersAndGroups.AllGroups)
			{
				g.RemoveUser(user);
			}

            LogSystemObject.AddLogApplication(StaticTexts.text_user_remove + user.Name,
               Priority.PRIORITY_300, LogType.TYPE_RECORD, BaseQuasarenRoot.CurrentLogin, null);

            OnRemovedUser(new LoginEventArgs(user.Login));

            return ReturnCode.OK;
		}

		/// <summary>
		/// Empty hooks that subclasses can override to reload from or save to a database.
		/// </summary>
		public virtual void ReloadDB()
		{

		}
		public virtual void SaveAllInDB()
		{

		}

		public Quasaren.Common.Base.Accounts.User GetUser(Login login)
		{
			Quasaren.Common.Base.Accounts.User currentUser = null;
			// Returns the first match in group order, or null when no group knows the login.
			foreach (Group g in usersAndGroups.AllGroups)
			{
				currentUser = g.GetUser(login);
				if (currentUser != null)
					return currentUser;
			}
			return currentUser;
		}
		public Quasaren.Common.Base.Accounts.User GetUserByName(string username)
		{
			Quasaren.Common.Base.Accounts.User currentUser = null;
			foreach (Group g in usersAndGroups.AllGroups)
			{
				currentUser = g.GetUserByName(username);
				if (currentUser != null)
					return currentUser;
			}
			// The system user is considered only after every group has missed, so a stored user
			// with the same name takes precedence. The name is compared with the system user's
			// ToString().
			if (username == SystemUser.Instance.ToString()) return SystemUser.Instance;

			return currentUser;
		}

		/// <summary>
		/// Returns the OwnerGroup of the first user found for the login; the group is read from the
		/// user rather than taken from the group being searched.
		/// </summary>
		public Group GetGroup(Login login)
		{
			Quasaren.Common.Base.Accounts.User currentUser = null;

			foreach (Group g in usersAndGroups.AllGroups)
			{
				currentUser = g.GetUser(login);
				if (currentUser != null)
					return currentUser.OwnerGroup;
			}

			return null;
		}
		#endregion

		#region Save

		public bool Save()
		{
			return WriteUserManager();
		}

		bool IUserManager.CheckLoginExists(string login)
		{
			// Null or empty logins give false at once. Otherwise the name is compared exactly,
			// case included, with the login name of every user in every group.
			if ((login == "") || (login == null)) return false;

            foreach (Group group in this.AllGroups)
                foreach (Quasaren.Common.Base.Accounts.User user in group.Users)
                    if (user.Login.UserName == login) return true;
            return false;
		}

		bool IUserManager.WriteConfiguration()
		{
			return WriteUserManager();
		}

		#endregion

		#region Init and Deinit

		public override string OpenInit(ICmd cmd)
		{
			// Loading replaces the whole collection, and the returned string is always empty.
			ReadUserManager();

			return "";
		}

		public override string CloseInit(ICmd cmd)
		{
			// The save result is ignored here, so an empty collection fails with only the logged
			// message.
			WriteUserManager();

			return "";
		}
		/// <summary>
		/// Collects non-empty e-mail addresses in group and user order and keeps duplicates. Any
		/// exception during the walk yields null instead of a partial list, so callers must check
		/// for null.
		/// </summary>
		public List<string> GetEmails()
		{
			try
			{
				List<string> emails = new List<string>();
				if (AllGroups != null)
				{
					foreach (Group gr in AllGroups)
					{
						if (gr.Users != null)
						{
							foreach (Quasaren.Common.Base.Accounts.User user in gr.Users)
							{
								if ((user.Detail != null) && (user.Detail.Email != null) && (user.Detail.Email != ""))
								{
									emails.Add(user.Detail.Email);
								}
							}
						}
					}
				}
				return emails;
			}
			catch
			{
				return null;
			}
		}

		#endregion

		#region internal functions
		/// <summary>
		/// Lookups by e-mail and by id follow the same first-match-in-group-order rule and return
		/// null when nothing is found.
		/// </summary>
		public Quasaren.Common.Base.Accounts.User GetUser(string _email)
		{
			Quasaren.Common.Base.Accounts.User currentUser = null;
			foreach (Group g in usersAndGroups.AllGroups)
			{
				currentUser = g.GetUser(_email);
				if (currentUser != null)
					return currentUser;
			}
			return currentUser;
		}

		public Quasaren.Common.Base.Accounts.User GetUser(int id)
		{
			Quasaren.Common.Base.Accounts.User currentUser = null;
			foreach (Group g in usersAndGroups.AllGroups)
			{
				currentUser = g.FindUserForID(id);
				if (currentUser != null)
					return currentUser;
			}
			return currentUser;
		}

		public List<Quasaren.Common.Base.Accounts.User> GetAllUsers()
		{
			List<Quasaren.Common.Base.Accounts.User> users = new List<Quasaren.Common.Base.Accounts.User>();
			
			// Reads the groups of the root's UserManager rather than this instance's collection.
			// Users whose Detail marks them as AD users are left out.
			foreach (Group g in BaseQuasarenRoot.UserManager.AllGroups)
			{
				foreach (Quasaren.Common.Base.Accounts.User user in g.Users)
					if (!user.Detail.IsADUser) users.Add(user);
			}
			return users;
		}

		#endregion

		#region private functions

		protected void MoveUsersToEmptyGroup(ref Group source)
		{
			if (source.Users.Count > 0)
			{

				// The count is taken first and index 0 is read on each pass, so the loop runs
				// exactly the original number of times. Each pass clears the user's OwnerGroup and
				// raises MoveUserToEmptyGroup.
				int count = source.Users.Count;

				for (int i = 0; i < count; i++)
				{
					Quasaren.Common.Base.Accounts.User user = source.Users[0];
					user.OwnerGroup = null;
					OnMoveUserToEmptyGroup(new UserEventArgs(user));
				}
			}

		}
		#endregion

		#region virtual functions
		//
		// Summary:
		//     Attach events to user and group objects.
		//
		// Parameters:
		//   gr:
		protected virtual void AttachEventsToTheGroup(Group gr)
		{ }
		//
		// Summary:
		//     Atach evens to user.
		//
		// Parameters:
		//   u:
		protected virtual void AttachEventsToTheUser(Quasaren.Common.Base.Accounts.User u)
		{ }
		#endregion

		#region event inviking
		/// <summary>
		/// Each raiser checks for subscribers and passes this manager as the sender, and subclasses
		/// can override it to add behaviour.
		/// </summary>
		protected virtual void OnNewUserCreated(LoginEventArgs e)
		{
			if (NewUserCreated != null)
				NewUserCreated(this, e);
		}
		protected virtual void OnRemovedUser(LoginEventArgs e)
		{
			if (RemovedUser != null)
				RemovedUser(this, e);
		}
		protected virtual void OnNewGroupCreated(GroupsOperationEventArgs e)
		{
			if (NewGroupCreated != null)
				NewGroupCreated(this, e);
		}
		protected virtual void OnRemovedGroup(GroupsOperationEventArgs e)
		{
			if (RemovedGroup != null)
				RemovedGroup(this, e);
		}

		protected virtual void OnMoveUserToEmptyGroup(UserEventArgs e)
		{
			if (MoveUserToEmptyGroup != null)
				MoveUserToEmptyGroup(this, e);
		}

		#endregion
		
		/// Тут блок реализации старой системы по запси и чтению файла с конфигурацие пользователей
		#region Write and Read Configuration

		private void SetDefaultConfig()
		{
			// установить прова по умолчанию

			Group def = new Group("Administrators", false);
			// Builds a fresh collection with a single admin group holding one user, then writes it
			// at once so that the next load finds a stored configuration.
			def.GroupType = GroupType.Admin;

			usersAndGroups = new UserManager.Collection();
			usersAndGroups.AllGroups.Add(def);

			def.AddUser(new Quasaren.Common.Base.Accounts.User(def, new Login("root", "pass", true)));
			WriteUserManager();
		}

		private void ReadUserManager()
		{
			UsersConfiguration u;
			Storage.Load<UsersConfiguration>("Users", out u);

			// A null result from Load sends control to SetDefaultConfig instead.
			if (u != null)
			{
				usersAndGroups = new UserManager.Collection();
				usersAndGroups.AllGroups = u.Items;

				// Each user's OwnerGroup is set back to the group it was loaded under, and each
				// group then runs its own OpenInit with no command.
				foreach (Group gr in u.Items)
				{
					foreach (Quasaren.Common.Base.Accounts.User ur in gr.Users)
						ur.OwnerGroup = gr;

					gr.OpenInit(null);
				}

			}

			else
			{
				// нет конфигурации нужно создать 
				// по умолчанию;
				SetDefaultConfig();
			}
		}

		private bool WriteUserManager()
		{
			UsersConfiguration u = new UsersConfiguration();
			u.Items = this.usersAndGroups.AllGroups;
			// An empty group list is not saved; the problem is logged and false is returned.
			// Example: before OpenInit the list is empty, so Save returns false.
			if (u.Items.Count > 0)
			{
				return Storage.Save("Users", u, Seldelor.Utilities.Serializers.SerializationMethod.XML, false, false);
			}
			else
			{
				LogException("WriteUserManager: empty users list can't be saved!");
				return false;
			}
		}


		#endregion
	}
}
