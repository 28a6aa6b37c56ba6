/*
 * Declares the contract for managing users and groups: events when users or groups are created or
 * removed, the current login and group, credential checks by plain or MD5 password, lookups,
 * removal with a ReturnCode, and database save and reload beside the inherited IInit and ISave
 * members.
 */
using System.Collections.Generic;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces.Users
	{
	public interface IUserManager : IInit, ISave
		{
        event UserEventHandler MoveUserToEmptyGroup;
		event GroupsOperationEventHandler NewGroupCreated;
		event LoginEventHandler NewUserCreated;
		event GroupsOperationEventHandler RemovedGroup;
		event LoginEventHandler RemovedUser;
        event ChengeUserOrGroup EventChangeUserOrGroup;
        void OnEventChangeUserOrGroup();
        event ChengeValuesUserOrGroup EventChangeValuesUserOrGroup;
        void OnEventChangeValuesUserOrGroup();
        ICurrentLogin CurrentLogin { get; set; }
        Group CurrentGroup { get; }
        bool CheckUserLogin(string userName, string password);
        bool CheckUserLoginMD5(string userName, string passwordMD5);
        bool CheckLoginExists(string login);
        bool WriteConfiguration();
        Groups AllGroups { get; }
        void AddGroup(Group group);
        Group GetGroup(Login login);
        List<User> GetAllUsers();
        User CreateNewUser(string name, string password, Group group);
        User GetUser(Login login);
		User GetUserByName(string username);
		User GetUser(int id);
		/// <summary>
		/// GetUser overloads split on parameter type, so a string passed here is treated as an
		/// email; lookups by user name go through GetUserByName instead.
		/// </summary>
		User GetUser(string _email);
        ReturnCode RemoveGroup(Group group);
		ReturnCode RemoveUser(User user);

        void SaveAllInDB();
		void ReloadDB();
		List<string> GetEmails();
		}
	}
