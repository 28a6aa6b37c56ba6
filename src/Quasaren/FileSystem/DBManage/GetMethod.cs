/*
 * Static read helpers that run SELECT text on the shared OpenCloseMethod.dbcon, so
 * OpenCloseMethod.OpenBase must have succeeded before any call. They follow the same pattern as
 * DBManager's readers but use the static connection instead of an instance one. Each creates a
 * command and a reader in using blocks and reads either the first row or all rows. On any
 * exception it shows the error through NMessageBox.ShowF and returns its fallback: -1, "", the
 * rows read so far, or null.
 */
using System.Collections.Generic;
using System.Data;

using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.FileSystem.DBManage
{
    public class GetMethod
    {
        /// <summary>
        /// Returns the Id of the first row the unordered SELECT yields, or -1 when the table is
        /// empty or the read fails. With no ORDER BY, the database decides which row comes first,
        /// so it need not be the lowest Id. The Id value must read back as int or the cast throws
        /// and -1 is returned.
        /// </summary>
        public static int GetDefaultTable(string table)
        {
            int vid = -1;
            try
            {
                using (System.Data.IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select * from " + table;

                    dbcmd.CommandText = sqlQuery;
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        if (reader.Read())
                        {
                            vid = (int)reader["Id"];
                        }

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in GetDefaultTable:  " + e.ToString());
            }

            return vid;
        }

        /// <summary>
        /// Runs the same query and cast as GetDefaultTable and differs only in the error text it
        /// shows. It returns the first row's Id, or -1.
        /// </summary>
        public static int GetDefaultTableWithOutLanguage(string table)
        {
            int vid = -1;
            try
            {
                using (System.Data.IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select * from " + table;

                    dbcmd.CommandText = sqlQuery;
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        if (reader.Read())
                        {
                            vid = (int)reader["Id"];
                        }

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in GetDefaultTableWithOutLanguage:  " + e.ToString());
            }

            return vid;
        }

        /// <summary>
        /// Returns id when a row with that Id exists, and -1 when none does or on error, so callers
        /// compare the result with -1 instead of getting a bool. An id of -1 itself looks the same
        /// as a miss.
        /// </summary>
        public static int IsIdExist(string table, int id)
        {
            int vid = -1;
            try
            {
                using (System.Data.IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select * from " + table + " where Id = " + id.ToString();

                    dbcmd.CommandText = sqlQuery;
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        if (reader.Read())
                        {
                            vid = (int)reader["Id"];
                        }

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in GetDefaultTable:  " + e.ToString());
            }

            return vid;
        }

        /// <summary>
        /// Returns the Des text for the row with this Id, and "" when no row matches, the read
        /// fails or Des is NULL (DBNull.ToString gives "").
        /// </summary>
        public static string GetDes(string Table, int Id)
        {

            string resulr = "";
            try
            {
                using (System.Data.IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select Des from " + Table + " where Id = " + Id;

                    dbcmd.CommandText = sqlQuery;
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        if (reader.Read())
                        {
                            resulr = reader["Des"].ToString();
                        }

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in " + e.TargetSite + ":  " + e.ToString());
            }

            return resulr;
        }

        public static string GetDes(string Table, string Id)
        {

            string resulr = "";
            try
            {
                using (System.Data.IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select Des from " + Table + " where Id = @Id";

                    dbcmd.CommandText = sqlQuery;
                    IDbDataParameter idParam = dbcmd.CreateParameter();
                    idParam.ParameterName = "@Id";
                    idParam.Value = (object)Id ?? System.DBNull.Value;
                    dbcmd.Parameters.Add(idParam);
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        if (reader.Read())
                        {
                            resulr = reader["Des"].ToString();
                        }

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in " + e.TargetSite + ":  " + e.ToString());
            }

            return resulr;
        }

        /// <summary>
        /// Collects the column from every row in reader order. Each value is unboxed straight to T,
        /// so T must be the exact type the provider returns. A NULL cell (DBNull) throws, and the
        /// list keeps the rows read before it.
        /// </summary>
        public static List<T> GetColumn<T>(string table, string column)
        {
            List<T> result = new List<T>();
            try
            {
                using (System.Data.IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select " + column + " from " + table;

                    dbcmd.CommandText = sqlQuery;
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        while (reader.Read())
                            result.Add((T)reader[column]);

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in " + e.TargetSite + ":  " + e.ToString());
            }
            return result;
        }

        /// <summary>
        /// wehre is appended after the WHERE keyword as given and must be a non-empty condition.
        /// For example, wehre "Id &lt; 10" gives "Select column from table where Id &lt; 10".
        /// Everything else matches GetColumn.
        /// </summary>
        public static List<T> GetColumnWhere<T>(string table, string column, string wehre)
        {
            List<T> result = new List<T>();
            try
            {
                using (System.Data.IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select " + column + " from " + table + " where "+wehre;

                    dbcmd.CommandText = sqlQuery;
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        while (reader.Read())
                            result.Add((T)reader[column]);

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in " + e.TargetSite + ":  " + e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the first column of the first matching row, read by position through a data
        /// reader instead of a DataTable. Null means no row or an error, while a NULL cell comes
        /// back as DBNull.Value.
        /// </summary>
        public static object GetObjectForID(string table, string column, int id)
        {
            object result = null;
            try
            {
                using (IDbCommand dbcmd = OpenCloseMethod.dbcon.CreateCommand())
                {
                    string sqlQuery = "Select " + column + " from " + table + " where Id = " + id;

                    dbcmd.CommandText = sqlQuery;
                    using (FirebirdSql.Data.FirebirdClient.FbDataReader reader = (FirebirdSql.Data.FirebirdClient.FbDataReader)dbcmd.ExecuteReader())
                    {

                        if (reader.Read())
                        {
                            result = reader[0];
                        }

                        reader.Close();
                    }
                }
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in " + e.TargetSite + ":  " + e.ToString());
            }
            return result;
        }
    }
}
