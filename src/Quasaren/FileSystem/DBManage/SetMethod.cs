/*
 * Static write helpers that run SQL on OpenCloseMethod.dbcon and show any failure through
 * NMessageBox.ShowF instead of throwing.
 */
using System.Data;

namespace Quasaren.FileSystem.DBManage
{
    public class SetMethod
    {
        /// <summary>
        /// Runs a statement that returns no rows; failures are shown, not rethrown, so the caller
        /// gets no signal.
        /// </summary>
        public static void SQLNoAnswer(string quest)
        {
            try
            {
                IDbCommand myQuerry = OpenCloseMethod.dbcon.CreateCommand();
                myQuerry.CommandText = quest;
                myQuerry.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF("I cant do query:  " + quest + "System: " + e.ToString());
            }
        }

        /// <summary>
        /// Executes quest as a stored procedure and returns its first row's Id as text, or null
        /// after an error. If no row comes back, Read returns false and reading Id throws, which
        /// ends in the catch and gives null.
        /// </summary>
        public static string SQL_ReturnID(string quest)
        {
            try
            {
                IDbCommand myQuerry = OpenCloseMethod.dbcon.CreateCommand();
                myQuerry.CommandText = quest;
                myQuerry.CommandType = CommandType.StoredProcedure;

                using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)myQuerry.ExecuteReader())
                {
                    reader.Read();
                    return reader["Id"].ToString();
                }
            }
            catch (System.Exception e)
            {
                Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF("I cant do query:  " + quest + "System: " + e.ToString());
            }
            return null;
        }
    }
}
