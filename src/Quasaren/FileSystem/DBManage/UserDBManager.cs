/*
 * Loads and edits user accounts held in a Firebird database: a users table, a groups table, an
 * accounts table whose rows link one user to one group, and a user log. GetReloadAll reads the
 * whole picture by building Users and Groups collections from their tables and then walking the
 * accounts rows to put each user into its group. New users, groups, accounts and log entries are
 * created through stored procedures that hand back the new row's ID in an output parameter, while
 * edits write one column at a time through SetCell. Removing a user or group first deletes the
 * account rows that point to it and then the row itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

using Quasaren.Common.Base.Accounts;

namespace Quasaren.FileSystem.DBManage
{
    // Inside Quasaren.* the name Users is the namespace Quasaren.Users; the account list is meant here.
    using Users = global::Quasaren.Common.Base.Accounts.Users;
    /// <summary>
    /// Adds table and column knowledge on top of DBManager, whose connection (dbcon) and generic
    /// row helpers (GetTable, GetColumnWhere, RemoveRow, SetCell, GetObjectForID) do the actual
    /// database work; every query here is built from the nested name classes below.
    /// </summary>
    [Serializable]
    public class UserDBManager : DBManager
    {
        #region tables const

        /// <summary>
        /// Column names of the users table; CreateUsersGroup reads rows by these names and the
        /// SetUser* methods write single cells by them, so renaming a column means changing it only
        /// here.
        /// </summary>
        private static class TABLE_USERS
        {
            public static readonly string TABLE_NAME = "TBL_USERS";

            public static readonly string ColID = "ID";
            public static readonly string ColPassword = "PASS";
            public static readonly string ColLogin = "LOGIN";
            public static readonly string ColFirstName = "FIRSTNAME";
            public static readonly string ColLastName = "LASTNAME";
            public static readonly string ColLoggedDate = "LOGGED";
            public static readonly string ColRegistredDate = "REGISTRED";
            public static readonly string ColDescription = "DESCRIPTION";
            public static readonly string ColEmail = "EMAIL";
            public static readonly string ColLoggedCounter = "LOGGED_CNT";
            public static readonly string ColDepartment = "DEPARTMENT";

        }

        #endregion

        #region tables const

        /// <summary>
        /// Column names of the groups table, read by CreateAllGroups and used as the key and target
        /// column by RemoveGroup, UpdateGroupName and CheckGroupID.
        /// </summary>
        private static class TABLE_GROUPS
        {
            public static readonly string TABLE_NAME = "TBL_GROUPS";

            public static readonly string ColID = "ID";
            public static readonly string GroupType = "TYPE";
            public static readonly string ColName = "NAME";
        }

        #endregion

        #region tables

        /// <summary>
        /// Link table between users and groups: each row pairs one ID_USER with one ID_GROUP, and
        /// its own ID is the key that RemoveRow deletes by.
        /// </summary>
        private static class TABLE_ACCOUNTS
        {
            public static readonly string TABLE_NAME = "TBL_ACCOUNTS";

            public static readonly string ColID = "ID";
            public static readonly string ColID_User = "ID_USER";
            public static readonly string ColID_Group = "ID_GROUP";
        }

        /// <summary>
        /// Names for the user log table; AddUserLog fills this table through a stored procedure and
        /// does not use these names.
        /// </summary>
        private static class TABLE_USER_LOG
        {
            public static readonly string TABLE_NAME = "TBL_USER_LOG";

            public static readonly string ColID = "ID";
            public static readonly string ColID_User = "ID_USER";
            public static readonly string ColDescription = "DESCRIPTION";
            public static readonly string ColDateEnter = "DATE_ENTER";
        }


        #endregion


        #region constructors

        public UserDBManager() : base() { } // the base class has dbcon and connection string

        /// <summary>
        /// The file name goes straight to the base constructor.
        /// </summary>
        public UserDBManager(string fileDB) : base(fileDB) { }

        #endregion

        #region get table

        protected DataTable GetTableUsers()
        {
            return (GetTable(UserDBManager.TABLE_USERS.TABLE_NAME));
        }

        protected DataTable GetTableGroups()
        {
            return (GetTable(UserDBManager.TABLE_GROUPS.TABLE_NAME));
        }

        #endregion

        #region get all row of the table

        /// <summary>
        /// Returns raw accounts rows, not user rows, whose group column equals the group's ID; for
        /// ID 5 the filter text is "ID_GROUP=5".
        /// </summary>
        public DataTable GetContentsOfTheGroup(Group group)
        {
            return GetTableWhere(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME, UserDBManager.TABLE_ACCOUNTS.ColID_Group + "=" + group.ID.ToString());
        }

        /// <summary>
        /// Turns user table rows into a Users list: a null table gives null, an empty table gives
        /// an empty list. The ID, LOGGED, LOGGED_CNT and REGISTRED columns are cast directly, so a
        /// DBNull in any of them throws InvalidCastException, while text columns go through
        /// ToString and a DBNull there becomes an empty string.
        /// </summary>
        public Users CreateUsersGroup(DataTable dt)
        {
            Users result = null;
            if (dt != null)
            {
                result = new Users();
                foreach (DataRow row in dt.Rows)
                {
                    string login = row[UserDBManager.TABLE_USERS.ColLogin].ToString();
                    string pass = row[UserDBManager.TABLE_USERS.ColPassword].ToString();
                    int id = (int)row[UserDBManager.TABLE_USERS.ColID];

                    // The user is built around a Login holding login, password and the row ID;
                    // detail fields are copied onto it afterwards one by one.
                    User nu = new User(null, new Login(login, pass, false, id));
                    nu.Detail.Description = row[UserDBManager.TABLE_USERS.ColDescription].ToString();
                    nu.Detail.Email = row[UserDBManager.TABLE_USERS.ColEmail].ToString();
                    nu.Detail.FirstName = row[UserDBManager.TABLE_USERS.ColFirstName].ToString();
                    nu.Detail.LastLoggedDate = (DateTime)row[UserDBManager.TABLE_USERS.ColLoggedDate];
                    nu.Detail.LastName = row[UserDBManager.TABLE_USERS.ColLastName].ToString();
                    nu.Detail.LoggedCounter = (int)row[UserDBManager.TABLE_USERS.ColLoggedCounter];
                    nu.Detail.RegistrationDate = (DateTime)row[UserDBManager.TABLE_USERS.ColRegistredDate];
                    nu.Detail.Department = row[UserDBManager.TABLE_USERS.ColDepartment].ToString();
                    result.Add(nu);
                }
            }


            return result;
        }

        /// <summary>
        /// Turns group table rows into a Groups list with the same null and empty-table behaviour
        /// as CreateUsersGroup; each Group gets its name and the row's ID.
        /// </summary>
        public Groups CreateAllGroups(DataTable dt)
        {
            Groups result = null;
            if (dt != null)
            {
                result = new Groups();
                foreach (DataRow row in dt.Rows)
                {
                    int id = (int)row[UserDBManager.TABLE_GROUPS.ColID];
                    string name = row[UserDBManager.TABLE_GROUPS.ColName].ToString();
                    string groupType = row[UserDBManager.TABLE_GROUPS.GroupType].ToString();

                    Group g = new Group(name, id, true);
                    result.Add(g);
                }
            }

            return result;
        }

        /// <summary>
        /// Groups and users must be built before the accounts rows are read, because each account
        /// row is resolved by looking up both IDs in those collections. An account row whose user
        /// or group is not found is skipped, so dangling links are never attached. For example a
        /// row with ID_USER 3 and ID_GROUP 7 adds user 3 to group 7.
        /// </summary>
        public void GetReloadAll(out Users allUsers, out Groups allGroups)
        {
            DataTable dtGroups = GetTableGroups();
            DataTable dtUsers = GetTableUsers();

            allUsers = CreateUsersGroup(dtUsers);
            allGroups = CreateAllGroups(dtGroups);

            DataTable dtAccounts = GetTable(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME);

            if (dtAccounts != null)
            {
                foreach (DataRow row in dtAccounts.Rows)
                {
                    int userID = (int)row[UserDBManager.TABLE_ACCOUNTS.ColID_User];
                    int groupID = (int)row[UserDBManager.TABLE_ACCOUNTS.ColID_Group];

                    User user = allUsers.FindUserForID(userID);
                    Group group = allGroups.FindGroupForID(groupID);

                    if (user != null && group != null)
                    {
                        group.AddUser(user);
                    }
                }
            }
        }

        #endregion

        #region operations for accounts

        /// <summary>
        /// Returns -1 without touching the database when either ID has no row; otherwise runs
        /// NEW_ACCOUNTS and returns the new account ID from its output parameter.
        /// </summary>
        public int AddAccount(int id_user, int id_group)
        {
            if (!CheckUserID(id_user) || !CheckGroupID(id_group))
            {
                return -1; //ID not exits in the database
            }

            FbCommand cmd = new FbCommand("EXECUTE PROCEDURE NEW_ACCOUNTS(@id_user,@id_group)", dbcon);
            cmd.CommandType = CommandType.StoredProcedure;

            // Parameters are read back by index, so the Add order fixes index 0 as the user, 1 as
            // the group and 2 as the output ID.
            cmd.Parameters.Add("@id_user", FbDbType.Integer).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@id_group", FbDbType.Integer).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@ID", FbDbType.Integer).Direction = ParameterDirection.Output;

            cmd.Parameters[0].Value = id_user;
            cmd.Parameters[1].Value = id_group;

            cmd.ExecuteNonQuery();

            return (int)cmd.Parameters[2].Value;
        }

        /// <summary>
        /// Finds every account ID matching both the user and the group, for example "ID_USER=3 AND
        /// ID_GROUP=7", and removes each, so duplicate links for the same pair all go; no match
        /// leaves the table unchanged.
        /// </summary>
        public void RemoveAccount(int id_user, int id_group)
        {
            List<int> lst = GetColumnWhere<int>(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME,
                UserDBManager.TABLE_ACCOUNTS.ColID,
                UserDBManager.TABLE_ACCOUNTS.ColID_User + "=" + id_user.ToString() + " AND " +
                UserDBManager.TABLE_ACCOUNTS.ColID_Group + "=" + id_group.ToString());

            if (lst != null && lst.Count > 0)
                foreach (var item in lst)
                {
                    RemoveRow(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME, item);
                }
        }

        /// <summary>
        /// Deletes every link to the group; RemoveGroup calls this before removing the group row
        /// itself.
        /// </summary>
        protected void RemoveAccountsOfGroup(int id_group)
        {
            List<int> lst = GetColumnWhere<int>(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME,
                UserDBManager.TABLE_ACCOUNTS.ColID,
                UserDBManager.TABLE_ACCOUNTS.ColID_Group + "=" + id_group.ToString());

            if (lst != null && lst.Count > 0)
                foreach (var item in lst)
                {
                    RemoveRow(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME, item);
                }
        }

        /// <summary>
        /// Deletes every link to the user; RemoveUser calls this before removing the user row
        /// itself.
        /// </summary>
        protected void RemoveAccountsOfUser(int id_user)
        {
            List<int> lst = GetColumnWhere<int>(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME,
                UserDBManager.TABLE_ACCOUNTS.ColID,
                UserDBManager.TABLE_ACCOUNTS.ColID_User + "=" + id_user.ToString());

            if (lst != null && lst.Count > 0)
                foreach (var item in lst)
                {
                    RemoveRow(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME, item);
                }
        }

        /// <summary>
        /// Returns the first account ID linking the pair, or -1 when there is none; with duplicate
        /// links only the first one returned by GetColumnWhere is reported.
        /// </summary>
        public int GetAccountID(int id_user, int id_group)
        {
            List<int> lstIDs = GetColumnWhere<int>(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME,
                UserDBManager.TABLE_ACCOUNTS.ColID,
                UserDBManager.TABLE_ACCOUNTS.ColID_Group + " = " + id_group.ToString() + " AND " +
                UserDBManager.TABLE_ACCOUNTS.ColID_User + "=" + id_user.ToString());
            if (lstIDs != null && lstIDs.Count > 0) return lstIDs[0];

            return -1;
        }

        public bool CheckAccountID(int id)
        {
            return (GetObjectForID(UserDBManager.TABLE_ACCOUNTS.TABLE_NAME,
                    UserDBManager.TABLE_ACCOUNTS.ColID, id) != null);
        }
        #endregion


        #region operations for groups

        public int AddGroup(Group group)
        {
            FbCommand cmd = new FbCommand("EXECUTE PROCEDURE Create_Group(@name)", dbcon);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@name", FbDbType.VarChar).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@ID", FbDbType.Integer).Direction = ParameterDirection.Output;

            cmd.Parameters[0].Value = group.Name;

            cmd.ExecuteNonQuery();

            return (int)cmd.Parameters[1].Value;
        }

        /// <summary>
        /// Links are removed before the group row, so no account row is left pointing at the
        /// removed group ID by this path.
        /// </summary>
        public void RemoveGroup(Group group)
        {
            RemoveAccountsOfGroup(group.ID);
            RemoveRow(UserDBManager.TABLE_GROUPS.TABLE_NAME, group.ID);
        }

        /// <summary>
        /// Writes only the name column of the row whose ID equals group.ID.
        /// </summary>
        public void UpdateGroupName(Group group)
        {
            SetCell(group.Name, UserDBManager.TABLE_GROUPS.TABLE_NAME, UserDBManager.TABLE_GROUPS.ColName,
                UserDBManager.TABLE_GROUPS.ColID, group.ID);
        }

        public bool CheckGroupID(int id)
        {
            return (GetObjectForID(UserDBManager.TABLE_GROUPS.TABLE_NAME,
                    UserDBManager.TABLE_GROUPS.ColID, id) != null);
        }

        #endregion

        #region operations for user

        /// <summary>
        /// Only login name and password are stored here; the returned ID is what the detail setters
        /// and UpdateUserDetail need to fill the other columns.
        /// </summary>
        public int AddUser(Login usr)
        {
            FbCommand cmd = new FbCommand("EXECUTE PROCEDURE Add_New_User(@login,@pass)", dbcon);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@login", FbDbType.VarChar).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@pass", FbDbType.VarChar).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@ID", FbDbType.Integer).Direction = ParameterDirection.Output;

            cmd.Parameters[0].Value = usr.UserName;
            cmd.Parameters[1].Value = usr.Password;
            cmd.ExecuteNonQuery();

            return (int)cmd.Parameters[2].Value;
        }

        /// <summary>
        /// Same order as RemoveGroup: the user's links go first, then the user row, both keyed on
        /// usr.ID.
        /// </summary>
        public void RemoveUser(Login usr)
        {
            RemoveAccountsOfUser(usr.ID);
            RemoveRow(UserDBManager.TABLE_USERS.TABLE_NAME, usr.ID);
        }

        public void SetUserName(int id_user, string name)
        {
            SetCell(name, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColLogin,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        public void SetUserPassword(int id_user, string pass)
        {
            SetCell(pass, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColPassword,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        public bool CheckUserID(int id)
        {
            return (GetObjectForID(UserDBManager.TABLE_USERS.TABLE_NAME,
                    UserDBManager.TABLE_USERS.ColID, id) != null);
        }

        /// <summary>
        /// Issues eight separate SetCell writes, one per detail column, keyed on u.ID; if one
        /// fails, the columns written before it stay changed. Login and password are not touched
        /// here.
        /// </summary>
        public void UpdateUserDetail(User u)
        {
            SetUserDepartment(u.ID, u.Detail.Department);
            SetUserDescription(u.ID, u.Detail.Description);
            SetUserEmail(u.ID, u.Detail.Email);
            SetUserFirstName(u.ID, u.Detail.FirstName);
            SetUserLastName(u.ID, u.Detail.LastName);
            SetUserLoggedCounter(u.ID, u.Detail.LoggedCounter);
            SetUserLoggedDate(u.ID, u.Detail.LastLoggedDate);
            SetUserRegistretDate(u.ID, u.Detail.RegistrationDate);
        }

        public void SetUserFirstName(int id_user, string name)
        {
            SetCell(name, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColFirstName,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        public void SetUserLastName(int id_user, string name)
        {
            SetCell(name, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColLastName,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        public void SetUserDescription(int id_user, string desc)
        {
            SetCell(desc, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColDescription,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        /// <summary>
        /// The timestamp is handed to SetCell as the text produced by DateTime.ToString.
        /// </summary>
        public void SetUserLoggedDate(int id_user, DateTime timestamp)
        {
            SetCell(timestamp.ToString(), UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColLoggedDate,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        public void SetUserRegistretDate(int id_user, DateTime timestamp)
        {
            SetCell(timestamp.ToString(), UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColRegistredDate,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        public void SetUserEmail(int id_user, string email)
        {
            SetCell(email, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColEmail,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        /// <summary>
        /// The counter is handed to SetCell as its decimal string, so 12 is passed as "12".
        /// </summary>
        public void SetUserLoggedCounter(int id_user, int cnt)
        {
            SetCell(cnt.ToString(), UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColLoggedCounter,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }

        public void SetUserDepartment(int id_user, string department)
        {
            SetCell(department, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_USERS.ColDepartment,
                UserDBManager.TABLE_USERS.ColID, id_user);
        }
        #endregion

        #region user log
        /// <summary>
        /// Unlike the detail setters, the date goes in as a typed TimeStamp parameter; parameter
        /// indexes follow the Add order, with the output ID at index 3.
        /// </summary>
        public int AddUserLog(int id_user, string description, DateTime timestamp)
        {
            FbCommand cmd = new FbCommand("EXECUTE PROCEDURE Add_User_Log(@id_user,@description,@date_enter)", dbcon);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@id_user", FbDbType.Integer).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@description", FbDbType.VarChar).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@date_enter", FbDbType.TimeStamp).Direction = ParameterDirection.Input;
            cmd.Parameters.Add("@ID", FbDbType.Integer).Direction = ParameterDirection.Output;

            cmd.Parameters[0].Value = id_user;
            cmd.Parameters[1].Value = description;
            cmd.Parameters[2].Value = timestamp;

            cmd.ExecuteNonQuery();

            return (int)cmd.Parameters[3].Value; // id of the log
        }



        #endregion

        /// <summary>
        /// Lists the accounts table before users and groups, the same order RemoveUser and
        /// RemoveGroup follow: link rows before the rows they refer to.
        /// </summary>
        public void ClearDB()
        {
            ClearDB(new string[] { UserDBManager.TABLE_ACCOUNTS.TABLE_NAME, UserDBManager.TABLE_USERS.TABLE_NAME, UserDBManager.TABLE_GROUPS.TABLE_NAME});
        }



    }
}
