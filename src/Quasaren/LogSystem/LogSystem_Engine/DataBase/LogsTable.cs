/*
 * Holds the column names of the log table as string constants, each equal to its own identifier,
 * so code can refer to these fields without repeating literal names.
 */
namespace Quasaren.LogSystem.LogSystem_Engine.DataBase
{
    public class LogsTable
    {
        #region OldTAble

        /// <summary>
        /// The name and the stored text change separately, so renaming a constant without editing
        /// its string leaves the column name as it was.
        /// </summary>
        public const string Id = "Id";
        public const string Added = "Added";
        public const string OS = "OS";
        public const string ConfirmDate = "ConfirmDate";
        public const string LogType_Id = "LogType_Id";
        public const string User_Id = "User_Id";
        public const string Devices_Id = "Devices_Id";
        public const string Priority_Id = "Priority_Id";
        public const string Confirm_Id = "Confirm_Id";
        public const string ConfirmUserId = "ConfirmUserId";
        public const string Note = "Note";
        public const string ConfirmNote = "ConfirmNote";

        #endregion
    }
}
