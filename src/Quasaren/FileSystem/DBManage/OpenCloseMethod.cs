/*
 * Static Firebird connections shared by GetMethod and SetMethod. OpenBase creates and opens dbcon,
 * and CloseBase releases it. A second pair opens and closes update_dbcon against a fixed remote
 * server and database folder. Errors while opening are not caught here and reach the caller.
 */
namespace Quasaren.FileSystem.DBManage
{
    public class OpenCloseMethod
    {
        /// <summary>
        /// Null until OpenBase runs; GetMethod and SetMethod use it without any null check.
        /// </summary>
        public static System.Data.IDbConnection dbcon;

        /// <summary>
        /// Read only when OpenBase builds its connection string, so a change applies to the next
        /// OpenBase.
        /// </summary>
        public static string filebase = "calsavex91.fdb";

        /// <summary>
        /// Replaces dbcon with a new opened connection on every call without closing a previous
        /// one; exceptions from building or opening it reach the caller.
        /// </summary>
        public static void OpenBase()
        {
            string serverType = "1";
            string user = "SYSDBA";
            string password = "masterkey";
            string dialect = "3";
            string port = "3050";
            string coding = "UNICODE_FSS";
            string fileDB = filebase;

            string config = "ServerType=" + serverType + ";" 
                + "User="+user+";" 
                + "Password="+password+";"  
                + "Dialect="+dialect+";" 
                + "Port="+port+";"  
                + "Charset="+ coding + ";" 
                + "Database=" + fileDB;

            dbcon = new FirebirdSql.Data.FirebirdClient.FbConnection(config);
            dbcon.Open();
        }

        /// <summary>
        /// Throws if OpenBase never ran; afterwards dbcon keeps the disposed object until OpenBase
        /// runs again.
        /// </summary>
        public static void CloseBase()
        {
            dbcon.Close();
            dbcon.Dispose();
        }

        public static System.Data.IDbConnection update_dbcon;
        public static string update_filebase = "CALSAVEX91.FDB";

        /// <summary>
        /// Opens update_dbcon from a connection string written inline; of the class fields, only
        /// update_filebase affects it.
        /// </summary>
        public static void UpdateOpenBase()
        {
            update_dbcon = new FirebirdSql.Data.FirebirdClient.FbConnection("Database=/opt/firebird/Data/" +
                                                                              update_filebase + ";" +
                                                                      "User=SYSDBA;" +
                                                                      "Password=masterkey;" +
                                                                      "Dialect=3;" +
                                                                      "Port=3050;" +
                                                                      "Charset=UNICODE_FSS;" +
                                                                      "Server=192.168.2.61");
            update_dbcon.Open();
        }

        public static void UpdateCloseBase()
        {
            update_dbcon.Close();
            update_dbcon.Dispose();
        }
    }
}
