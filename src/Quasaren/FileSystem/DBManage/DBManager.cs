/*
 * Holds one Firebird connection per instance and runs SQL text against it to read and change rows.
 * The constructor that takes a file path builds a connection string from the protected settings
 * and opens it through OpenDB. The parameterless constructor leaves dbcon null, so a subclass has
 * to set fileDB and call OpenDB before any query method, since every one of them reads dbcon. The
 * read methods catch every exception, show it through NMessageBox.ShowF and return a fallback (-1,
 * "", a list or null). SetQuery and SetCell show failures through MessageBox.Show and do not
 * rethrow.
 */
using Quasaren.Forms.NBase_GUI.Forms;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Quasaren.FileSystem.DBManage
{
    public class DBManager
    {
        /// <summary>
        /// Database file appended last as Database= by GetConfigString, so a change takes effect
        /// only when OpenDB next builds the connection.
        /// </summary>
        protected string fileDB;

        /// <summary>
        /// Null until OpenDB runs. Query methods reach it inside their try blocks, so a missing
        /// connection is reported there, while CloseDB reaches it outside any try. XmlIgnore keeps
        /// the live connection out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public FirebirdSql.Data.FirebirdClient.FbConnection dbcon;

        /// <summary>
        /// Reports Closed instead of throwing when no connection object exists yet, so callers can
        /// test it before or after OpenDB.
        /// </summary>
        [XmlIgnore]
        public ConnectionState State
        {
            get
            {
                if (dbcon != null)
                    return dbcon.State;
                else
                    return ConnectionState.Closed;
            }
        }


        /// <summary>
        /// Settings concatenated as text by GetConfigString without any checking; protected so a
        /// subclass can change them before calling OpenDB.
        /// </summary>
        protected string serverType = "1";
        protected string user = "SYSDBA";
        protected string password = "masterkey";
        protected string dialect = "3";
        protected string port = "3050";
        protected string coding = "UNICODE_FSS";

        /// <summary>
        /// Opens at once but drops OpenDB's bool, so a failed open shows only through State reading
        /// Closed.
        /// </summary>
        public DBManager(string fileDB)
        {
            this.fileDB = fileDB;
            OpenDB();
        }

        /// <summary>
        /// Leaves fileDB and dbcon unset; a subclass must assign fileDB and call OpenDB before any
        /// query.
        /// </summary>
        public DBManager()
        {
        }

        /// <summary>
        /// Each call builds a new connection from the current settings and overwrites dbcon without
        /// closing the previous object, so call CloseDB first when reopening. If Open throws, dbcon
        /// still holds the new unopened connection, State reads Closed and false is returned.
        /// </summary>
        public bool OpenDB()
        {
            try
            {
                string config = GetConfigString();
                dbcon = new FirebirdSql.Data.FirebirdClient.FbConnection(config);
                dbcon.Open();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Leaves dbcon pointing at the disposed object, so OpenDB has to run again before further
        /// queries; throws NullReferenceException if no connection was ever created.
        /// </summary>
        public void CloseDB()
        {
            dbcon.Close();
            dbcon.Dispose();
        }

        /// <summary>
        /// Joins key=value pairs with ';', e.g. fileDB "data.fdb" yields a string ending in
        /// ";Database=data.fdb". Values are not quoted, so a ';' inside any setting would start
        /// another key.
        /// </summary>
        protected string GetConfigString()
        {
            return "ServerType=" + serverType + ";"
               + "User=" + user + ";"
               + "Password=" + password + ";"
               + "Dialect=" + dialect + ";"
               + "Port=" + port + ";"
               + "Charset=" + coding + ";"
               + "Database=" + fileDB;
        }

        /// <summary>
        /// Sends one DELETE per table name in array order through SetQuery; a failing table is
        /// shown by SetQuery and the loop moves on to the next, and an empty array does nothing.
        /// </summary>
        protected virtual void ClearDB(string[] tables)
        {
            foreach (string table in tables)
            {
                string sql = "DELETE FROM " + table;
                SetQuery(sql);
            }
        }
        #region Robot with DB

        /// <summary>
        /// Deletes every row whose ID equals id; a missing row is not an error because
        /// ExecuteNonQuery simply affects zero rows.
        /// </summary>
        public void RemoveRow(string table, int id)
        {
            string sql = "DELETE FROM " + table + " WHERE ID=" + id;
            SetQuery(sql);
        }

        /// <summary>
        /// Returns id itself when a row with that Id exists, and -1 when none does or the query
        /// fails. Only the first row is read, and the Id value must come back as int or the cast
        /// throws and -1 is returned. An id of -1 cannot be told apart from a miss.
        /// </summary>
        public int IsIdExist(string table, int id)
        {
            int vid = -1;
            try
            {
                using (IDbCommand dbcmd = dbcon.CreateCommand())
                {
                    string sqlQuery = "Select * from " + table + " where Id = " + id;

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
        /// Returns the Des text of the row with this Id. The result is "" when no row matches or
        /// the read fails, and a NULL Des also becomes "" because DBNull.ToString returns an empty
        /// string.
        /// </summary>
        public string GetDes(string Table, int Id)
        {

            string resulr = "";
            try
            {
                using (IDbCommand dbcmd = dbcon.CreateCommand())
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

        public string GetDes(string Table, string Id)
        {

            string resulr = "";
            try
            {
                using (IDbCommand dbcmd = dbcon.CreateCommand())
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
        /// Reads the column from every row in reader order, unboxing each value straight to T, so T
        /// must be the exact type the provider returns (a value read as int cannot be taken as
        /// long). A NULL cell (DBNull) fails the cast, and the rows already added before that error
        /// are still returned.
        /// </summary>
        public List<T> GetColumn<T>(string table, string column)
        {
            List<T> result = new List<T>();
            try
            {
                using (IDbCommand dbcmd = dbcon.CreateCommand())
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
        /// Appends wehre after the WHERE keyword as given, so it must be a non-empty condition,
        /// e.g. table "T", column "Name", wehre "Id &gt; 5" gives "Select Name from T where Id &gt;
        /// 5"; casting and error handling match GetColumn.
        /// </summary>
        public List<T> GetColumnWhere<T>(string table, string column, string wehre)
        {
            List<T> result = new List<T>();
            try
            {
                using (IDbCommand dbcmd = dbcon.CreateCommand())
                {
                    string sqlQuery = "Select " + column + " from " + table + " where " + wehre;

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
        /// Fills a DataTable with the one column for this Id and returns its first cell, or null
        /// when no row matches or an error occurs; a NULL cell comes back as DBNull.Value, not
        /// null.
        /// </summary>
        public object GetObjectForID(string table, string column, int id)
        {
            DataTable result = null;
            try
            {
                FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
                cmd.Connection = dbcon;
                cmd.CommandText = "Select " + column + " from " + table + " where Id = " + id;
                FirebirdSql.Data.FirebirdClient.FbDataAdapter fda = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(cmd);
                result = new DataTable();
                fda.Fill(result);
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in " + e.TargetSite + ":  " + e.ToString());
            }
            // Also covers the empty table left behind when Fill throws after the DataTable was
            // created.
            if (result != null && result.Rows.Count > 0 && result.Columns.Count > 0)
                return result.Rows[0][0];
            return null;
        }

        /// <summary>
        /// Passes null so GetTableWhere adds no WHERE clause.
        /// </summary>
        public DataTable GetTable(string table)
        {
            return GetTableWhere(table, null);
        }

        /// <summary>
        /// Returns every column of the table, with where appended after WHERE unless it is null or
        /// "". On error the caller may get null or an empty or partly filled table, so both need
        /// handling.
        /// </summary>
        public DataTable GetTableWhere(string table, string where)
        {
            DataTable result = null;
            try
            {
                FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
                cmd.Connection = dbcon;
                cmd.CommandText = "Select * from " + table;
                if (where != null && where != "")
                    cmd.CommandText += " WHERE " + where;

                FirebirdSql.Data.FirebirdClient.FbDataAdapter fda = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(cmd);
                result = new DataTable();
                fda.Fill(result);
            }
            catch (System.Exception e)
            {
                NMessageBox.ShowF("There is an error in " + e.TargetSite + ":  " + e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Runs a statement that returns no rows. Failures are shown with the SQL text and not
        /// rethrown, so callers such as ClearDB and RemoveRow cannot tell success from failure.
        /// </summary>
        public void SetQuery(string quest)
        {
            try
            {
                FirebirdSql.Data.FirebirdClient.FbCommand myQuerry = dbcon.CreateCommand();
                myQuerry.CommandText = quest;
                myQuerry.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                MessageBox.Show("I cant do query:  " + quest + "System: " + e.ToString());
            }
        }

        public void SetCell(string val, string table, string column, string colID, int id)
        {
            string sql = "UPDATE " + table + " SET " + column + "= @val WHERE " + colID + "=" + id;
            try
            {
                FirebirdSql.Data.FirebirdClient.FbCommand myQuerry = dbcon.CreateCommand();
                myQuerry.CommandText = sql;
                myQuerry.Parameters.AddWithValue("@val", val ?? "");
                myQuerry.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                MessageBox.Show("I cant do query:  " + sql + "System: " + e.ToString());
            }
        }

        #endregion
    }
}
