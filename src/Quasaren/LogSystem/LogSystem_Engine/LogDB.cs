/*
 * Manages one Firebird embedded database file per calendar day in the log directory, named after
 * its date. A LogDB holds at most one connection and remembers the day it belongs to. CheckAndOpen
 * keeps that connection when the requested time matches the stored day; otherwise it closes the
 * connection and opens the file for the new date. When a day's file is missing and the instance is
 * not read-only, a template database is first copied into place. DeleteExpiredDB works on the
 * directory alone, removing day files dated before a cutoff.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Quasaren.Common;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Static;
using Seldelor.Utilities.Date;

namespace Quasaren.LogSystem.LogSystem_Engine
{
    using Root = global::Quasaren.Common.Root;
    public class LogDB
    {
        private DateTime dayOfDatabase;
        /// <summary>
        /// When true, OpenDB never creates a missing day file and returns false instead.
        /// </summary>
        private bool readOnly = false;

        private FbConnection dbcon = null;

        public LogDB(bool readOnly = false)
        {
            this.readOnly = readOnly;
        }

        // Create database separate for each day.
        private bool CreateDB(DateTime date)
        {
            string file = PathToFileDB(date);
            // The template is copied only when the day file is missing, so an existing file is
            // never overwritten. False comes back when the file already exists or the template is
            // absent.
            string fileBck = Application.StartupPath + "\\Source\\logsdb.fdb";

            if( !File.Exists( file ) ) {
                if (File.Exists(fileBck)) {
                    File.Copy(fileBck, file);
                    return true;
                }
            }
            return false;
        }

        #region Openning of database

        // This method created new database from backup file

        private bool RestoreDB(string fileBackup, string connectionString)
        {
            // Runs the Firebird restore service with the Create and Replace flags and a 4096-byte
            // page size, writing the database named in connectionString from the backup file. Any
            // exception is logged and turns into false.
            FbRestore restore;
            try {
                restore = new FbRestore();
                restore.ConnectionString = connectionString;
                restore.BackupFiles.Add(new FbBackupFile(fileBackup, null));
                restore.PageSize = 4096;
                restore.Options = (FirebirdSql.Data.Services.FbRestoreFlags.Create | FirebirdSql.Data.Services.FbRestoreFlags.Replace);
                restore.ServiceOutput += new EventHandler<ServiceOutputEventArgs>(Restore_ServiceOutput);
                restore.Execute();
                return true;
            }
            catch (Exception e)
            {
                Root.LogException(e);
            }
            return false;
        }

        void Restore_ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
        }


        public DateTime DayOfDatabase
        {
            get { return dayOfDatabase; }
            set { dayOfDatabase = value; }
        }

        // Returns name of file for one day.
        public static string PathToFileDB(DateTime date)
        {
            // Each day maps to a yyyy-MM-dd.dat file inside Paths.LogDirectory, and
            // DeleteExpiredDB parses that same pattern back from the file names.
            return Path.Combine( Paths.LogDirectory, date.ToString("yyyy-MM-dd") + ".dat");
        }

        public static bool CheckDBexist(DateTime date)
        {
            string file = PathToFileDB(date);
            return File.Exists(file);
        }

        // Method checks if database was open. If not, opens it.
        public bool CheckAndOpen() => CheckAndOpen( DateTime.Now );

        public bool CheckAndOpen(DateTime time)
        {
            // When EqualsToDays matches dayOfDatabase, the open connection is reused. Otherwise it
            // is closed first, because OpenDB returns false while a connection is open.
            if( IsOpen ) {
                if( time.EqualsToDays( dayOfDatabase ) )
                    return true;
                CloseDB();
            }
            return OpenDB(time);
        }

        public FbConnection Dbcon {
            get => dbcon;
        }

        public bool OpenDB(DateTime date)
        {
            // Can't open already opened database.
            if( IsOpen )
                return false;

            // Connection string to database for specific date.
            string ConnString = ( new FbConnectionStringBuilder() {
                Database = PathToFileDB(date),
                ServerType = FbServerType.Embedded,
                UserID = "SYSDBA",
                Password = "masterkey",
                Charset = "UNICODE_FSS",
                Dialect = 3,
                Pooling = false
            } ).ToString();

            // if the database doesn't exist, 
            if( !CheckDBexist( date ) ) {

                // if DB IS READ_ONLY, do not create, return FALSE.
                if (readOnly)
                    return false;
                else
                    // create database
                    CreateDB(date)
;
            }

            // If building the connection object throws, false is returned at once.
            try {
                dbcon = new FbConnection(ConnString);
            } catch( Exception ) { return false; }

            try {
                // Open errors are swallowed here, and the outcome is read from dbcon.State on the
                // last line.
                dbcon.Open();
            } catch( Exception ) { }

            // The day is recorded even when Open failed, so DayOfDatabase holds the last date
            // tried, trimmed by TrimToDay.
            DayOfDatabase = date.TrimToDay();

            return (dbcon.State == ConnectionState.Open) ? true : false;
        }

        public void CloseDB()
        {
            // A second call does nothing, because dbcon is already null by then.
            if( dbcon != null) {
                dbcon.Close();
                dbcon.Dispose();
            }
            dbcon = null;
        }

        public bool IsOpen {
            get {
                // A null dbcon yields a null State, which is not Open, so a LogDB that was never
                // opened or has been closed reports false.
                if( dbcon?.State == System.Data.ConnectionState.Open )
                    return true;
                else
                    return false;
            }
        }
        #endregion
        
        #region Clipping of database
        
        // Method deletes all databases older than selected date.

        public static bool DeleteExpiredDB(DateTime removeBefore)
        {
            bool somethingDeleted = false;

            try {
                // If listing the directory throws, the outer catch ends the scan and the method
                // returns false unless something was already deleted.
                string[] files = Directory.GetFiles( Paths.LogDirectory, "*.dat" );
            
                foreach( string path in files ) {
                    try {
                        string fileTime = Path.GetFileNameWithoutExtension( path );
                        // A name that does not parse as yyyy-MM-dd throws, and the inner catch
                        // skips that file, so stray .dat files are left alone.
                        DateTime file = DateTime.ParseExact( fileTime, "yyyy-MM-dd", CultureInfo.InvariantCulture );

                        // Parsed file dates carry no time of day. Each one is compared with
                        // removeBefore after ClipToDay, and only strictly earlier files are
                        // deleted.
                        if ( file < removeBefore.ClipToDay() ) {
                            File.Delete(path);
                            somethingDeleted = true;
                        }
                    }
                    catch (Exception) { }
                }
            } catch( Exception ) {
            }
            // Returns true if at least one file was deleted, even when others failed.
            return somethingDeleted;
        }
        #endregion
    }
}
