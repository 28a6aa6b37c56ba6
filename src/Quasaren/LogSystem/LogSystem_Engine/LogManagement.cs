/*
 * Stores log events in Firebird database files, one per day, and reads them back as pages of rows
 * for display. Callers put device and application events on one in-memory queue and confirmation
 * updates on another; the background thread started by OpenInit drains both, turns each event into
 * a stored-procedure call, writes it through the writer connection, and then pushes the event to
 * clients and the live list. Read methods use a separate reader connection and walk the day files
 * one at a time, counting rows per day so that a start offset and page size can span several
 * files. When the writer opens a new day's file it adds missing columns and procedures, fills
 * lookup tables from enums and user groups, and asks LogDB to delete expired files. SQLNoAnswer,
 * AddToDB, Synchrinize and UpdateDataBaseFile all lock _syncCommand around the writer connection.
 */
using FirebirdSql.Data.FirebirdClient;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Static;
using Quasaren.Globalizator;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Logs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Root;

namespace Quasaren.LogSystem.LogSystem_Engine
{
    public class LogManagement : IInit
    {
        /// <summary>
        /// Message texts marked [Translate] are static, so they are shared by every instance. The
        /// constructor passes this type to the translator.
        /// </summary>
        [Translate]
        public static string text_OpeningDBforLogSystem = "Opening DataBase for LogSystem : ";
        [Translate]
        public static string text_DirectoryDoesntExists = "Directory doesn't exist : ";
        [Translate]
        public static string text_DBFileDoesntExist = "DataBase file doesn't exist : ";
        [Translate]
        public static string text_InitializeConnectionError = "Initialize <new FbConnection> ERROR: ";
        [Translate]
        public static string text_WrongConnectionString = "Wrong connection string : ";
        [Translate]
        public static string text_DBOpenedForLogSystem = "Database opened for LogSystem ";
        [Translate]
        public static string text_DataBaseFileUpdated = "Database file has been updated ";
        [Translate]
        public static string text_ColumnAdded = " column added";
        /// <summary>
        /// File name that DoEmergencyProcedure backs up, deletes and restores from the Source
        /// folder under the startup path.
        /// </summary>
        private string _fileBaseName = "logsdb.fdb";
        /// <summary>
        /// The only value QuasarenIdExistsPredicate compares against.
        /// </summary>
        private int _tempQuasarenId;
        /// <summary>
        /// Background writer thread. OpenInit creates it only when this is null, so calling
        /// OpenInit again does not start a second one.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Loop flag for DoLogListThread. CloseInit clears it and then joins the thread, which ends
        /// after its current sleep of up to one second.
        /// </summary>
        private bool _work;
        /// <summary>
        /// Serialises statements on the writer connection. Monitor locks are reentrant, so
        /// CheckAndOpen can call Synchrinize and UpdateDataBaseFile, which lock it again, without
        /// blocking.
        /// </summary>
        private object _syncCommand = new object();
        /// <summary>
        /// Queued plain SQL, mostly confirmation updates. The lock is taken on the queue itself.
        /// The background thread runs these only when no live event is waiting.
        /// </summary>
        private Queue<LogQuery> _queueSql = new Queue<LogQuery>();
        /// <summary>
        /// Live events waiting to be written and broadcast. The lock is taken on the queue itself,
        /// and both enqueue and dequeue hold it.
        /// </summary>
        private Queue<CurrentLog> _queueCL = new Queue<CurrentLog>();
        /// <summary>
        /// Settings for the view and storage. GetQuery and CheckAndOpen read NumberOfLogsInDB and
        /// storingTime from it. OpenInit creates it if it is still null.
        /// </summary>
        private DBViewSettings _dbViewSettings;
        private string _path;
        private string _fileBaseDirectory = "Log";
        /// <summary>
        /// Clone of the filter last used by a range count. The per-day counters compare the
        /// incoming filter with it and clear their caches when they differ.
        /// </summary>
        private LogFilter _cacheFilter;
        /// <summary>
        /// Result of the last ExecuteNonQuery run by SQLNoAnswer or AddToDB. It starts at -1.
        /// </summary>
        private int _rowsAffected = -1;

        /// <summary>
        /// Table prefix for each sortable application-log column, indexed by orderColumnIndex. For
        /// example, index 2 gives "Users", so a sort on Login becomes ORDER BY Users.Login.
        /// </summary>
        private readonly string[] _dbAppLogsColumnName =
            {
                "Priority", 
                "ApplicationLogs", 
                "Users", 
                "ApplicationLogs", 
                "Confirm", 
                "ApplicationLogs", 
                "ApplicationLogs", 
                "ApplicationLogs", 
                "ApplicationLogs", 
                "ApplicationLogs", 
                "ApplicationLogs", 
                "ApplicationLogs", 
                "ApplicationLogs", 
                "ApplicationLogs",
                "ApplicationLogs"
            };

        /// <summary>
        /// Table prefix for each sortable device-log column, indexed by orderColumnIndex. For
        /// example, index 8 gives "Devices", which is paired with the Devices_Id name that DEVNAME
        /// is mapped to.
        /// </summary>
        private readonly string[] _dbDevLogsColumnName =
            {
                "Priority", 
                "DevLogs", 
                "Users", 
                "DevLogs", 
                "Confirm", 
                "DevLogs", 
                "DevLogs", 
                "DevLogs", 
                "Devices", 
                "DevLogs", 
                "DevLogs", 
                "Devices", 
                "DevLogs", 
                "Devices", 
                "DevLogs", 
                "DevLogs", 
                "DevLogs", 
                "DevLogs", 
                "DevLogs", 
                "DevLogs"
            };

        /// <summary>
        /// Writer connection used by the background thread and by the schema and lookup-table
        /// upkeep. The reader below is opened on whichever day a query asks for, so the two can
        /// point at different files.
        /// </summary>
        private LogDB _db = new LogDB(false);
        private LogDB _dbReader = new LogDB(true);
        /// <summary>
        /// Per-day row counts for device logs, keyed by the day passed to CountLogDevice. The cache
        /// is emptied whenever the filter changes.
        /// </summary>
        private Dictionary<DateTime, int> _cacheDevCount = new Dictionary<DateTime, int>();
        /// <summary>
        /// Per-day row counts for application logs. CountLogApplication fills it only when no
        /// search word is given.
        /// </summary>
        private Dictionary<DateTime, int> _cacheAppCount = new Dictionary<DateTime, int>();
        /// <summary>
        /// Day whose file the writer should have open. DateTime.MinValue means no day has been
        /// chosen yet, and the DbDate getter then stands in the current time.
        /// </summary>
        private DateTime _dbDate = DateTime.MinValue;

        public LogManagement()
        {
            // Runs on every construction, so the static [Translate] texts are handed to the
            // translator each time an instance is made.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(LogManagement), "");
        }

        public DBViewSettings DbViewSettings
        {
            get { return _dbViewSettings; }
            set { _dbViewSettings = value; }
        }

        public LogDB Db
        {
            get { return _db; }
            set { _db = value; }
        }

        public FbConnection Dbcon => Db.Dbcon;

        /// <summary>
        /// Day for the writer connection. Setting a different value reopens the writer at once
        /// through CheckAndOpen. Setting the same value does nothing.
        /// </summary>
        public DateTime DbDate
        {
            get
            {
                // Before any day is set, the getter yields DateTime.Now, so the writer follows the
                // current day.
                if (_dbDate == DateTime.MinValue)
                    return DateTime.Now;
                return _dbDate;
            }
            set
            {
                if (_dbDate != value)
                {
                    _dbDate = value;
                    // A change of day closes the current file and opens the new one. On success it
                    // also runs schema upkeep and lookup synchronisation for that file.
                    CheckAndOpen();
                }
            }
        }

        public bool IsOpen => _db.IsOpen;

        /// <summary>
        /// Wraps a device event into a live log with id 0 and the Device category, then queues it.
        /// Nothing is written until the background thread picks it up.
        /// </summary>
        public void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, User user,
                                 IDevice parent, IQuasarenObject quasarenObj, string note, string ImagePath = "",
                                 int eventSubtype = -1,
                                 EventState eventState = EventState.Undefined)
        {
            AddCurrentLog(0, logType, priority, user, parent, quasarenObj, note, ImagePath, LogCategory.Device, eventSubtype, eventState);
        }

        public void SetConfirmLogDevice(DateTime date, int id, string confirmNote, ICurrentLogin CurrentLogin)
        {
            // 'now' makes Firebird stamp the current time. Confirm.Yes and the user ID go in as
            // numbers, and the note has its quotes doubled. The update runs later on the file for
            // the given date.
            string quest =
                $"Update DevLogs set confirmDate = 'now' , ConfirmNote = '{EscapeSql(confirmNote)}', Confirm_Id = {Confirm.Yes:D} , ConfirmUserId = {CurrentLogin.User.ID:D} where id = {id:D}";
            AddToQueue(new LogQuery {Query = quest, DbDate = date});
        }

        public void SetConfirmLogDeviceAll(int maxId, LogFilter filter, string confirmNote, ICurrentLogin CurrentLogin)
        {
            // Confirms every row that matches the device filter, has an Id below maxId, and still
            // has Confirm_id 200, the literal that both stored procedures write into new rows. No
            // DbDate is set on this query, so it runs on whatever day the writer is on when it is
            // dequeued.
            string quest =
                $"Update DevLogs set confirmDate = 'now' , ConfirmNote = '{EscapeSql(confirmNote)}', Confirm_Id = {Confirm.Yes:D} , ConfirmUserId = {CurrentLogin.User.ID:D} where {filter.GetSQLDevice()} and Id < {maxId} and Confirm_id = 200";
            AddToQueue(new LogQuery {Query = quest});
        }

        public void SetConfirmLogDeviceAll(DateTime date, List<int> idLogList, string confirmNote,
                                           ICurrentLogin CurrentLogin)
        {
            // An empty list queues nothing. For ids [5, 9, 12] the WHERE part becomes "id = 5 or
            // id = 9 or id = 12".
            if (idLogList.Count > 0)
            {
                var quest = new StringBuilder();
                quest.Append(
                    $"Update DevLogs set confirmDate = 'now' , ConfirmNote = '{EscapeSql(confirmNote)}', Confirm_Id = {Confirm.Yes:D} , ConfirmUserId = {CurrentLogin.User.ID:D} where id = {idLogList[0]}");
                for (int i = 1; i < idLogList.Count; i++)
                    quest.Append(" or id = " + idLogList[i]);
                AddToQueue(new LogQuery {Query = quest.ToString(), DbDate = date});
            }
        }

        /// <summary>
        /// Same OR-chain build as the device version, but aimed at ApplicationLogs.
        /// </summary>
        public void SetConfirmLogApplicationAll(DateTime date, List<int> idLogList, string confirmNote,
                                            ICurrentLogin CurrentLogin)
        {
            if (idLogList.Count > 0)
            {
                var quest = new StringBuilder();
                quest.Append(
                    $"Update ApplicationLogs set confirmDate = 'now' , ConfirmNote = '{EscapeSql(confirmNote)}', Confirm_Id = {Confirm.Yes:D} , ConfirmUserId = {CurrentLogin.User.ID:D} where id = {idLogList[0]}");
                for (int i = 1; i < idLogList.Count; i++)
                    quest.Append(" or id = " + idLogList[i]);
                AddToQueue(new LogQuery {Query = quest.ToString(), DbDate = date});
            }
        }

        /// <summary>
        /// Queues an application event with id -1 and the User category. The login may be null, in
        /// which case the event has no user name.
        /// </summary>
        public void AddLogApplication(string note, Priority priority, LogType logType, ICurrentLogin currentLogin,
                                      IDevice source)
        {
            int userId = -1;
            if (currentLogin != null)
                userId = currentLogin.User.ID;
            AddCurrentLog(-1, logType, priority, currentLogin, source, null, note, " gfgfgfgf", LogCategory.User);
        }

        /// <summary>
        /// Single-row confirmation for ApplicationLogs, queued and run later against the file for
        /// the given date.
        /// </summary>
        public void SetConfirmLogApplication(DateTime date, int id, string confirmNote, ICurrentLogin CurrentLogin)
        {
            string quest =
                $"Update ApplicationLogs set ConfirmDate = 'now' , Confirm_Id = {Confirm.Yes:D}, ConfirmNote = '{EscapeSql(confirmNote)}', ConfirmUserId = {CurrentLogin.User.ID:D} where id = {id:D}";
            AddToQueue(new LogQuery {Query = quest, DbDate = date});
        }

        /// <summary>
        /// Reads a page of raw DevLogs rows from the current day's file. Each enabled filter flag
        /// adds one condition. Returns null only if building the query throws before the read.
        /// </summary>
        public DataTable GetLogs(int startRecord, int countRecord, Filter filter)
        {
            DataTable table = null;
            string query = " ";
            try
            {
                // FIRST/SKIP is Firebird's row limit: FIRST countRecord rows after skipping
                // startRecord rows.
                query = $"Select first {countRecord:D} skip {startRecord:D} * from DevLogs ";
                if (filter != null)
                {
                    // Tracks whether "where " has been written, so the first condition opens the
                    // clause and later ones are joined with "and ".
                    bool flagFilter = false;
                    if (filter.UseConfirm)
                    {
                        if (!flagFilter)
                        {
                            query = query + "where ";
                            flagFilter = true;
                        }
                        query = query + "Confirm_id = " + ((short)filter.ConfirmFlag).ToString("D");
                    }
                    if (filter.UseLogType)
                    {
                        if (!flagFilter)
                        {
                            query = query + "where ";
                            flagFilter = true;
                        }
                        else
                            query = query + "and ";
                        query = query + "LogType_id = " + ((short)filter.LogTypeFlag).ToString("D");
                    }
                    if (filter.UsePriority)
                    {
                        if (!flagFilter)
                        {
                            query = query + "where ";
                            flagFilter = true;
                        }
                        else
                            query = query + "and ";
                        query = query + "Priority_id = " + ((short)filter.PriorityFlag).ToString("D");
                    }
                }
                // Always reads today's file, whatever the filter says.
                table = GetTableFromQuery(query, DateTime.Now);
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("There is an error in " + ex.TargetSite + ":  " + ex.ToString());
            }
            return table;
        }

        /// <summary>
        /// Reads the Users table from today's file through the reader connection.
        /// </summary>
        public DataTable GetUsers()
        {
            return GetTableFromQuery("Select * from Users ", DateTime.Now);
        }

        /// <summary>
        /// Pages through ExceptionLogs in today's file with FIRST/SKIP.
        /// </summary>
        public DataTable GetExceptionLogs(int startRecord, int countRecord)
        {
            return GetTableFromQuery($"Select  first {countRecord:D} skip {startRecord:D} * from ExceptionLogs ", DateTime.Now);
        }

        /// <summary>
        /// Builds one page of device log rows that may span several day files. Each day's matching
        /// rows are counted first. Days whose rows all fall before startRecord are skipped, and the
        /// rest are read with an offset relative to that day. The result gains device name and
        /// address columns from AddOtherInfo.
        /// </summary>
        public DataTable GetDeviceLogs(string SearchedWord, int startRecord, int countRecord,
                                       LogFilter filter, bool orderBy, bool ascOrder,
                                       string orderColumnName, int orderColumnIndex)
        {
            DataTable table = new DataTable();

            // Walks from the end day backwards only for a descending sort on ADDED; every other
            // order walks forward from the start day.
            var dbDate = GetTimeOfDb(filter.DateTimeStart, filter.DateTimeEnd, orderColumnName, ascOrder);
            // The step is fixed before the loop, so later renaming of orderColumnName inside the
            // loop does not change the direction. ADDED itself is never renamed, so the end test
            // stays in step.
            var oneDay = string.Equals(orderColumnName, "ADDED", StringComparison.CurrentCultureIgnoreCase) && !ascOrder ? -1 : 1;
            int foundRecord = 0;
            int lastTableCount = 0;
            do
            {
                try
                {
                    // Days whose file cannot be opened add nothing to foundRecord and are stepped
                    // over.
                    if (_dbReader.CheckAndOpen(dbDate))
                    {
                        // The count uses the same filter and search word as the page query, so the
                        // running total lines up with the SKIP offset.
                        var countAll = CountLogDevice(filter, dbDate, SearchedWord);

                        // Pumps the Windows message queue between days so a long scan does not
                        // freeze the UI.
                        System.Windows.Forms.Application.DoEvents();
                        // foundRecord is the number of matching rows in the days already passed.
                        // This day is read only once the total reaches startRecord.
                        if (foundRecord + countAll >= startRecord)
                        {
                            // FIRST asks only for the rows still missing. SKIP is the offset
                            // inside this day. For startRecord 50 and countRecord 20, with 30 rows
                            // on day one: day one is passed (30 < 50), and day two gets FIRST 20
                            // SKIP 20. If day two holds only 25 rows, it yields 5, and day three
                            // gets FIRST 15 SKIP 0 (50 + 5 - 55).
                            string query = "SELECT  FIRST " + (countRecord - table.Rows.Count).ToString("D") + " SKIP " + (startRecord + table.Rows.Count - foundRecord).ToString("D");
                            query = query + " PriorityName, DevLogs.Added, Users.Login, Note, Confirm.ConfirmName, (SELECT Users.Login FROM Users WHERE DevLogs.ConfirmUserId = Users.Id) as CONFIRMEDBY, DevLogs.ConfirmDate, DevLogs.ConfirmNote, DevLogs.Channel, DevLogs.ChannelName, DevLogs.Confirm_Id, DevLogs.Devices_Id, DevLogs.ConfirmUserId, DevLogs.Id, DevLogs.Priority_Id, DevLogs.ImagePath, DevLogs.EventSubtype, DevLogs.EventState, DevLogs.LogType_Id as LOGTYPEID ";
                            query = query + "FROM DevLogs, Priority, Users, Confirm WHERE DevLogs.Priority_Id = Priority.Id and DevLogs.User_Id = Users.Id and DevLogs.Confirm_Id = Confirm.Id";

                            if (filter.GetSQLDevice() != "")
                                query = query + " and " + filter.GetSQLDevice();
                            if (SearchedWord != "")
                                query = query + " and lower(Note) LIKE '%" + EscapeSql(SearchedWord) + "%'";
                            query = query + filter.GetFilterByPrioritySql(LogCategory.Device);
                            // UI column keys are renamed to real DevLogs column names before they
                            // go into ORDER BY.
                            if (orderColumnName == "CONFIRMEDBY") orderColumnName = "ConfirmUserId";
                            if (orderColumnName == "VIDEO") orderColumnName = "Id";
                            if (orderColumnName == "EVTYPE") orderColumnName = "LogType_Id";
                            if (orderColumnName == "DEVNAME") orderColumnName = "Devices_Id";
                            if (orderColumnName == "IPADDRESS") orderColumnName = "Channel";
                            // A sort from the caller is used only when the index fits the prefix
                            // table and the name is a plain identifier. Otherwise rows come newest
                            // Id first.
                            if (orderBy && orderColumnIndex < _dbDevLogsColumnName.Count() && IsPlainIdentifier(orderColumnName))
                                if (ascOrder)
                                    query = query + " ORDER BY " + _dbDevLogsColumnName[orderColumnIndex] + "." + orderColumnName + " ASC";
                                else
                                    query = query + " ORDER BY " + _dbDevLogsColumnName[orderColumnIndex] + "." + orderColumnName + " DESC";
                            else
                                query = query + " ORDER BY DevLogs.Id DESC";
                            // Rows are added to the same table, so later days extend the page.
                            table = GetTableFromQuery(query, dbDate, table);
                            lastTableCount = table.Rows.Count;
                            // Stops as soon as the page is full, so foundRecord is not advanced
                            // for this day.
                            if (table.Rows.Count >= countRecord)
                            {
                                break;
                            }
                        }
                        // Counted whether or not the day was read, so later SKIP offsets stay
                        // relative to the overall start.
                        foundRecord += countAll;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("There is an error in " + ex.TargetSite + ":  " + ex.ToString());
                }
                // One day forward, or one day back for a descending ADDED sort.
                dbDate = dbDate.AddDays(oneDay);
            } while (GetTimeCondition(dbDate, filter.DateTimeStart, filter.DateTimeEnd, orderColumnName, ascOrder)
                     && lastTableCount < countRecord);
            AddOtherInfo(table);
            return table;
        }

        /// <summary>
        /// Application-log twin of GetDeviceLogs with the same day walk and FIRST/SKIP arithmetic.
        /// Errors for a day are swallowed and the walk continues. Device columns are not added.
        /// </summary>
        public DataTable GetApplicationLogs(string SearchedWord, int startRecord, int countRecord,
                                            LogFilter filter, bool orderBy, bool ascOrder,
                                            string orderColumnName, int orderColumnIndex)
        {
            DataTable table = new DataTable();
            int foundRecord = 0;
            int lastQueryCount = 0;

            var dbDate = GetTimeOfDb(filter.DateTimeStart, filter.DateTimeEnd, orderColumnName, ascOrder);
            var oneDay = string.Equals(orderColumnName, "ADDED", StringComparison.CurrentCultureIgnoreCase) && !ascOrder ? -1 : 1;
            do
            {
                try
                {
                    if (_dbReader.CheckAndOpen(dbDate))
                    {
                        int countAll = CountLogApplication(filter, dbDate, SearchedWord);
                        System.Windows.Forms.Application.DoEvents();
                        // Same rule as the device version: read only once the running count
                        // reaches startRecord.
                        if (foundRecord + countAll >= startRecord)
                        {
                            // FIRST is what the page still lacks. SKIP is startRecord plus rows
                            // already held, minus the rows in earlier days.
                            string query = "SELECT  FIRST " + (countRecord - table.Rows.Count).ToString("D") + " SKIP " + (startRecord + table.Rows.Count - foundRecord).ToString("D");
                            query = query + " Priority.PriorityName ,ApplicationLogs.Added, Users.Login, ApplicationLogs.Note, Confirm.ConfirmName,(SELECT Users.Login FROM Users WHERE ApplicationLogs.ConfirmUserId = Users.Id) as CONFIRMEDBY, ApplicationLogs.ConfirmDate, ApplicationLogs.ConfirmNote, LogType.LogTypeName, ApplicationLogs.Confirm_Id, ApplicationLogs.Id, ApplicationLogs.ConfirmUserId, ApplicationLogs.Priority_Id, LogType_Id ";
                            query = query + "FROM ApplicationLogs, Priority, LogType, Confirm, Users WHERE ApplicationLogs.Confirm_Id = Confirm.Id and ApplicationLogs.Priority_Id = Priority.Id and ApplicationLogs.LogType_Id = LogType.Id and ApplicationLogs.User_Id = Users.Id ";
                            if (filter.GetSQLApplication() != "")
                                query = query + " and " + filter.GetSQLApplication();
                            if (SearchedWord != "")
                                query = query + "and lower(ApplicationLogs.Note) LIKE '%" + EscapeSql(SearchedWord) + "%'";
                            query = query + filter.GetFilterByPrioritySql(LogCategory.User);
                            if (orderColumnName == "CONFIRMEDBY") orderColumnName = "ConfirmUserId";
                            if (orderColumnName == "EVTYPE") orderColumnName = "LOGTYPE_ID";
                            // The sort is checked only for a plain identifier before the prefix
                            // table is indexed. Without a sort the newest Added rows come first.
                            if (orderBy && IsPlainIdentifier(orderColumnName))
                                if (ascOrder)
                                    query = query + " ORDER BY " + _dbAppLogsColumnName[orderColumnIndex] + "." + orderColumnName + " ASC";
                                else
                                    query = query + " ORDER BY " + _dbAppLogsColumnName[orderColumnIndex] + "." + orderColumnName + " DESC";
                            else
                                query = query + " ORDER BY ApplicationLogs.Added DESC";
                            table = GetTableFromQuery(query, dbDate, table);
                            lastQueryCount = table.Rows.Count;
                        }
                        // Running total of matching rows across the days walked so far.
                        foundRecord += countAll;
                    }
                }
                catch (Exception)
                {
                }
                dbDate = dbDate.AddDays(oneDay);
            } while (GetTimeCondition(dbDate, filter.DateTimeStart, filter.DateTimeEnd, orderColumnName, ascOrder)
                     && lastQueryCount < countRecord);
            return table;
        }

        /// <summary>
        /// Runs one statement on the writer connection under _syncCommand and stores the
        /// affected-row count. On failure it logs the statement and message and returns false;
        /// callers such as AddRowNullUser branch on that.
        /// </summary>
        public bool SQLNoAnswer(string quest)
        {
            lock (_syncCommand)
            {
                try
                {
                    using (var command = Dbcon.CreateCommand())
                    {
                        command.CommandText = quest;
                        _rowsAffected = command.ExecuteNonQuery();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Common.Root.LogSystemObject.AddLogException("SQLNoAnswer; " + quest + Environment.NewLine + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Counts matching device rows in one day's file. A cached count is reused only for days
        /// other than today, because today's file can still grow. Any read error leaves the count
        /// at 0.
        /// </summary>
        public int CountLogDevice(LogFilter filter, DateTime dayOfDB, string SearchedWord = "")
        {
            int countDev = 0;
            string query =
                $"SELECT COUNT(DevLogs.Id) FROM DevLogs, Priority, Users, Confirm WHERE DevLogs.Priority_Id = Priority.Id and DevLogs.User_Id = Users.Id and DevLogs.Confirm_Id = Confirm.Id";
            if (!string.IsNullOrEmpty(SearchedWord))
                query = query + " and lower(Note) LIKE '%" + EscapeSql(SearchedWord) + "%'";
            // The cache is tied to _cacheFilter, which only the range overloads set. A new filter
            // clears every cached day before the lookup.
            if (_cacheFilter == null || !filter.Equals(_cacheFilter))
                _cacheDevCount.Clear();
            // EqualsToDays compares by calendar day, so any time on today's date bypasses the
            // cache.
            if (_cacheDevCount.ContainsKey(dayOfDB) && !dayOfDB.EqualsToDays(DateTime.Now))
                return _cacheDevCount[dayOfDB];

            if (filter.GetSQLDevice() != "")
                query = query + " and " + filter.GetSQLDevice();
            query = query + filter.GetFilterByPrioritySql(LogCategory.Device);
            // The reader connection is switched to this day's file. If the file cannot be opened,
            // the count is 0.
            if (_dbReader.CheckAndOpen(dayOfDB))
            {
                using (var count = _dbReader.Dbcon.CreateCommand())
                {
                    try
                    {
                        count.CommandText = query;
                        FbDataReader reader = count.ExecuteReader();
                        if (reader.Read())
                            countDev = countDev + reader.GetInt32(0);
                    }
                    catch
                    {
                    }
                }
            }
            return countDev;
        }

        /// <summary>
        /// Adds the per-day counts from the start day through the end. Because this is a do-while,
        /// at least one day is counted even if the end is before the start. For start on the 3rd at
        /// 14:00 and end on the 5th at 09:00, days 3, 4 and 5 are counted.
        /// </summary>
        public int CountLogDevice(LogFilter filter, string SearchedWord = "")
        {
            // Clipping to midnight means the last day is still included when DateTimeEnd has a
            // time of day.
            var time = filter.DateTimeStart.ClipToDay();
            int countDev = 0;
            do
            {
                countDev += CountLogDevice(filter, time, SearchedWord);
                time = time.AddDays(1);
            } while (time <= filter.DateTimeEnd);
            // Stored after the loop, so every per-day call in this pass compared against the
            // previous filter.
            _cacheFilter = filter.CloneLF();
            return countDev;
        }

        /// <summary>
        /// Counts matching application rows in one day's file. A cached value is used only for past
        /// days with no search word, and the count is saved back under the same condition.
        /// </summary>
        public int CountLogApplication(LogFilter filter, DateTime dayOfDB, string SearchedWord = "")
        {
            int countApp = 0;
            string query =
                $"SELECT COUNT(ApplicationLogs.Id) FROM ApplicationLogs, Priority, LogType, Confirm, Users WHERE ApplicationLogs.Confirm_Id = Confirm.Id and ApplicationLogs.Priority_Id = Priority.Id and ApplicationLogs.LogType_Id = LogType.Id and ApplicationLogs.User_Id = Users.Id ";
            if (SearchedWord != "")
                query = query + "and lower(ApplicationLogs.Note) LIKE '%" + EscapeSql(SearchedWord) + "%'";
            if (_cacheFilter == null || !filter.Equals(_cacheFilter))
                _cacheAppCount.Clear();
            // All three conditions must hold for a cached value: the day is known, it is not
            // today, and there is no search word.
            if (_cacheAppCount.ContainsKey(dayOfDB) && !dayOfDB.EqualsToDays(DateTime.Now) && SearchedWord == "")
                return _cacheAppCount[dayOfDB];

            if (filter.GetSQLApplication() != "")
                query = query + " and " + filter.GetSQLApplication();
            query = query + filter.GetFilterByPrioritySql(LogCategory.User);
            if (_dbReader.CheckAndOpen(dayOfDB))
            {
                using (var count = _dbReader.Dbcon.CreateCommand())
                {
                    try
                    {
                        count.CommandText = query;
                        FbDataReader reader = count.ExecuteReader();
                        if (reader.Read())
                            countApp = countApp + reader.GetInt32(0);
                    }
                    catch (Exception)
                    {
                        // A failed read is traced and the count stays 0. With no search word, that
                        // 0 is still cached for the day.
                        System.Diagnostics.Trace.WriteLine("Can't read log count of db " + dayOfDB.ToString("yyyy-MM-dd") + ".dat");
                    }
                }
            }
            // The application count is stored in the cache after it is read, when no search word
            // is given. The device version above reads from its cache but never writes to it.
            if (SearchedWord == "")
                _cacheAppCount[dayOfDB] = countApp;
            return countApp;
        }

        /// <summary>
        /// Sums application counts day by day from the clipped start through the end, at least
        /// once, and pumps UI messages between days.
        /// </summary>
        public int CountLogApplication(LogFilter filter, string SearchedWord = "")
        {
            var time = filter.DateTimeStart.ClipToDay();
            int countApp = 0;
            do
            {
                // SearchedWord is passed on, so the per-day counts apply the search text.
                countApp += CountLogApplication(filter, time, SearchedWord);
                System.Windows.Forms.Application.DoEvents();
                time = time.AddDays(1);
            } while (time <= filter.DateTimeEnd);
            // Set after the loop, like the device range count, so the next call with another
            // filter clears the per-day cache.
            _cacheFilter = filter.CloneLF();
            return countApp;
        }

        /// <summary>
        /// Counts every row in DevLogs on the writer's current file, with no filter.
        /// </summary>
        public int CountLogDevice()
        {
            return CountLog("DevLogs");
        }

        public int CountLogApplication()
        {
            return CountLog("ApplicationLogs");
        }

        public int CountLogException()
        {
            return CountLog("ExceptionLogs");
        }

        /// <summary>
        /// Quotes in the new login are doubled before the update runs on the writer connection.
        /// </summary>
        public void UpdateUserLogin(int id, string newLogin)
        {
            string quest = "UPDATE users SET login='" + EscapeSql(newLogin) + "' WHERE user_id=" + id;
            SQLNoAnswer(quest);
        }

        /// <summary>
        /// Makes sure the lookup tables and the system user and device rows exist in the writer's
        /// file. Each step has its own try, so one failure does not skip the rest, and the whole
        /// pass holds _syncCommand.
        /// </summary>
        public void Synchrinize(ICmd cmd)
        {
            lock (_syncCommand)
            {
                try
                {
                    // Fills the Priority, DevType, LogType and Confirm tables with one row per
                    // enum value that has no row yet.
                    Synchronize(cmd, typeof (Priority), "Priority");
                }
                catch
                {
                }
                try
                {
                    Synchronize(cmd, typeof(DevTypes), "DevType");
                }
                catch
                {
                }
                try
                {
                    Synchronize(cmd, typeof (LogType), "LogType");
                }
                catch
                {
                }
                try
                {
                    Synchronize(cmd, typeof (Confirm), "Confirm");
                }
                catch
                {
                }
                try
                {
                    SynchronizeUsers();
                }
                catch
                {
                }
                try
                {
                    SynchronizeDevices();
                }
                catch
                {
                }
            }
        }
        
        #region OpenDBDataBase

        /// <summary>
        /// Takes the next USER_ID_GENERATOR value, stores it plus one as the user's ID, and inserts
        /// the login with that ID in both id columns. For example, if the generator returns 7, the
        /// user gets ID 8.
        /// </summary>
        public void AddRowUser(User tmp)
        {
            // GEN_ID with step 1 advances the generator, so each call uses up a value even if the
            // insert later fails.
            string quest = "SELECT GEN_ID(USER_ID_GENERATOR, 1) FROM RDB$DATABASE";
            using (var command = Dbcon.CreateCommand())
            {
                command.CommandText = quest;
                FbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                    tmp.ID = Convert.ToInt32(reader[0]) + 1;
            }
            // Four columns in table order: two copies of the ID, the quoted login, and the current
            // timestamp.
            quest = "Insert into Users values(" + tmp.ID.ToString("D") + "," + tmp.ID.ToString("D") + " , '" + EscapeSql(tmp.Login.UserName) + "', 'now') ";
            SQLNoAnswer(quest);
        }

        /// <summary>
        /// Marks device log rows that point to a deleted image file with '-removed-', in the file
        /// for the given day. Any failure is ignored.
        /// </summary>
        public void GlobalUpdate_DevicesLogImageFileRemoved(DateTime dBStamp, string fileToRemoveName)
        {
            lock (_syncCommand)
            {
                try
                {
                    if (_dbReader.CheckAndOpen(dBStamp))
                    {
                        using (var command = _dbReader.Dbcon.CreateCommand())
                        {
                            // The match is exact on the stored image path, with quotes in the name
                            // doubled.
                            command.CommandText = "UPDATE DevLogs SET imagepath = '-removed-' WHERE imagepath = '" + EscapeSql(fileToRemoveName) + "'";
                            var res = command.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Prepares settings, opens the writer on the current day, and starts the background writer
        /// once. Always returns an empty string.
        /// </summary>
        public string OpenInit(ICmd cmd)
        {
            if (DbViewSettings == null)
                DbViewSettings = new DBViewSettings();
            DbViewSettings.OpenInit(cmd);
            if (_db == null)
                _db = new LogDB(false);
            OpenDataBase(cmd);
            // Only the first call creates the thread. It is a background thread, so it does not
            // keep the process alive.
            if (_thread == null)
            {
                _thread = new Thread(DoLogListThread);
                _thread.IsBackground = true;
                _thread.Name = "LogThread";
                _work = true;
                _thread.Start();
            }
            return string.Empty;
        }

        /// <summary>
        /// Final lookup sync, then stop and join the writer thread, then close both connections and
        /// the settings. Errors in the first two steps are ignored so shutdown continues.
        /// </summary>
        public string CloseInit(ICmd cmd)
        {
            try
            {
                Synchrinize(null);
            }
            catch
            {
            }
            try
            {
                // The loop checks _work only between passes, so Join waits for the current pass
                // and sleep to finish.
                _work = false;
                if (_thread != null)
                    _thread.Join();
            }
            catch
            {
            }
            // Runs after Join, so the writer connection is no longer in use by the thread when it
            // is closed.
            CloseDataBase(cmd);
            if (DbViewSettings != null)
                DbViewSettings.CloseInit(cmd);
            return string.Empty;
        }

        /// <summary>
        /// Adapter for ILog. A missing login gives a null user, and the event goes into the same
        /// live queue with id 0.
        /// </summary>
        internal void AddLogDevice(ILog log)
        {
            AddCurrentLog(0, log.LogType, log.Priority, log.CurrentLogin?.User, log.Parent, log.QuasarenObj, log.Note, log.ImagePath, LogCategory.Device, log.EventSubtype,
                          log.EventSate);
        }

        /// <summary>
        /// Background loop. Live events are taken before queued SQL, and a live event is sent to
        /// clients even when it could not be written, in which case its Id is -1. The loop sleeps
        /// 100 ms when idle and 1 ms after doing work. After any exception the loop pauses one
        /// second and goes on.
        /// </summary>
        private void DoLogListThread()
        {
            LogQuery log;
            CurrentLog current;
            while (_work)
            {
                try
                {
                    bool wastWork = true;
                    log = null;
                    current = null;
                    int logId = -1;
                    lock (_queueCL)
                    {
                        if (_queueCL.Count > 0)
                            current = _queueCL.Dequeue();
                    }
                    // Makes sure the writer has the DbDate file open before any write. If it
                    // cannot, the dequeued live event is still broadcast with Id -1.
                    if (CheckAndOpen())
                    {
                        if (current != null)
                            log = GetQuery(current);
                        else
                        {
                            lock (_queueSql)
                            {
                                if (_queueSql.Count > 0)
                                    log = _queueSql.Dequeue();
                            }
                        }
                        if (log != null)
                        {
                            // Points the writer at the query's day; a change reopens the file
                            // before AddToDB runs. If the query's DbDate is DateTime.MinValue, the
                            // getter yields the current time.
                            DbDate = log.DbDate;
                            wastWork = false;
                            logId = AddToDB(log);
                        }
                    }
                    if (current != null)
                    {
                        // The id from the stored procedure, or -1 if writing failed or was
                        // skipped.
                        current.Id = logId;
                        wastWork = false;
                        SendCurrentLog(current);
                    }
                    if (wastWork)
                        Thread.Sleep(100);
                    else
                        Thread.Sleep(1);
                }
                catch (Exception)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Runs a SELECT on the reader connection for the given day and appends the rows to the
        /// given table, or to a new one. Errors are logged and the table is returned with whatever
        /// it already held.
        /// </summary>
        private DataTable GetTableFromQuery(string sql, DateTime dataBaseDay, DataTable table = null)
        {
            if (table == null)
                table = new DataTable();
            // Locks the reader so no other query switches its file between opening a day and
            // filling the table.
            lock (_dbReader)
            {
                try
                {
                    if (_dbReader.CheckAndOpen(dataBaseDay))
                    {
                        if (_dbReader.Dbcon.State == ConnectionState.Open)
                        {
                            using (var command = _dbReader.Dbcon.CreateCommand())
                            {
                                command.CommandText = sql;
                                FbDataAdapter dataAdapter = new FbDataAdapter(command);
                                // Fill adds rows and, if needed, columns to an existing table,
                                // which lets day-by-day callers build one page.
                                dataAdapter.Fill(table);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Common.Root.LogSystemObject.AddLogException("GetTableFromQuery: " + sql + Environment.NewLine + e.Message);
                }
            }
            return table;
        }

        /// <summary>
        /// Picks the first day file to read: the end day for a descending sort on ADDED, and the
        /// start day otherwise, both clipped to midnight.
        /// </summary>
        private DateTime GetTimeOfDb(DateTime dateTimeStart, DateTime dateTimeEnd, string orderColumnName, bool ascOrder)
        {
            if (string.Equals(orderColumnName, "ADDED", StringComparison.CurrentCultureIgnoreCase)
                && !ascOrder)
            {
                return dateTimeEnd.ClipToDay();
            }
            return dateTimeStart.ClipToDay();
        }


        /// <summary>
        /// Loop test that matches GetTimeOfDb. Going backwards it runs while the day is on or after
        /// the start's midnight. Going forwards it runs while the day is on or before DateTimeEnd.
        /// For end on the 5th at 09:00, midnight of the 5th still passes.
        /// </summary>
        private bool GetTimeCondition(DateTime timeOfDB, DateTime dateTimeStart, DateTime dateTimeEnd, string orderColumnName, bool ascOrder)
        {
            if (string.Equals(orderColumnName, "ADDED", StringComparison.CurrentCultureIgnoreCase)
                && !ascOrder)
            {
                return timeOfDB >= dateTimeStart.ClipToDay();
            }
            return timeOfDB <= dateTimeEnd;
        }

        /// <summary>
        /// Broadcasts the event, then adds it to the live list held by CurrentLogs.Instance.
        /// </summary>
        private void SendCurrentLog(CurrentLog cl)
        {
            SendToClients(cl);
            CurrentLogs.Instance.InsertLog(cl);
        }

        /// <summary>
        /// Reduces the login to its user, which is null if there is no login, and hands off to the
        /// main overload.
        /// </summary>
        private void AddCurrentLog(int id, LogType logType, Priority priority, ICurrentLogin CurrentLogin,
                                   IDevice parent,
                                   IQuasarenObject quasarenObj, string note, string imagePath, LogCategory lCategory,
                                   int eventSubtype = -1,
                                   EventState eventState = EventState.Undefined)
        {
            User user = null;
            if (CurrentLogin != null)
                user = CurrentLogin.User;
            AddCurrentLog(id, logType,priority, user, parent, quasarenObj, note, imagePath, lCategory, eventSubtype, eventState);
        }

        /// <summary>
        /// Builds a live event from a device, channel object and priority, then queues it for the
        /// writer thread. An empty image path gives a plain log; any other value gives a log that
        /// carries the path.
        /// </summary>
        private void AddCurrentLog(int id, LogType logType, Priority priority, User user,
                                   IDevice parent,
                                   IQuasarenObject quasarenObj, string note, string imagePath, LogCategory lCategory,
                                   int eventSubtype = -1,
                                   EventState eventState = EventState.Undefined)
        {
            CurrentLog cl;
            // Only the exact empty string selects the plain log. A null path goes to the image
            // variant.
            if (imagePath == "")
                cl = CurrentLog.CreateLog(id, lCategory, logType, note);
            else
                cl = CurrentLogWithImage.CreateLogWithImage(id, lCategory, logType, note, imagePath);

            if (parent != null)
            {
                // IP devices also get "address:port" from their address and WWW port.
                if (parent is IDeviceIP)
                {
                    cl.Address = ((IDeviceIP)parent).Address.GetAddress() + ":" + ((IDeviceIP)parent).WWWPort;
                }


                cl.DeviceName = parent.Name;
                cl.DevId = parent.QuasarenId;
            }
            cl.EventSubtype = eventSubtype;
            cl.EventState = eventState;
            // -1 marks "no channel" until a channel object supplies its id.
            cl.ChannelId = -1;
            if (quasarenObj != null)
            {
                cl.ChannelName = quasarenObj.Name;
                cl.ChannelId = quasarenObj.QuasarenId;

                if (quasarenObj is ICamera)
                {
                    // Cameras show their number plus one. A Number of -1 gives 0, which shows as
                    // empty; Number 0 shows as "1".
                    int i = ((ICamera)quasarenObj).Number + 1;
                    cl.ChanelNb = i == 0
                                      ? string.Empty
                                      : i.ToString();
                }
            }
            if (user != null)
                cl.UserName = user.Name;
            cl.Priority = priority;
            // Only High, Medium and Low get a localised text; any other priority leaves SPriority
            // as the log left it.
            switch (priority)
            {
                case Priority.High:
                    cl.SPriority = StaticTexts.text_priorityHigh;
                    break;
                case Priority.Medium:
                    cl.SPriority = StaticTexts.text_priorityMedium;
                    break;
                case Priority.Low:
                    cl.SPriority = StaticTexts.text_priorityLow;
                    break;
            }
            lock (_queueCL)
            {
                // Once more than 1000 events are waiting, the whole queue is dropped and logged,
                // and this event is not queued either.
                if (_queueCL.Count > 1000)
                {
                    Common.Root.LogException("Current log queue is overload! Discarded " + _queueCL.Count + " events");
                    _queueCL.Clear();
                    return;
                }
                _queueCL.Enqueue(cl);
            }
        }

        /// <summary>
        /// In client mode nothing is sent. Otherwise the event goes to the server object if one
        /// exists.
        /// </summary>
        private void SendToClients(CurrentLog cl)
        {
            if (Common.Root.IsClientMode)
                return;
            if (Common.Root.QuasarenServer != null)
                Common.Root.QuasarenServer.SendEvent(cl);
        }

        /// <summary>
        /// Turns a live event into a stored-procedure call with typed parameters. Device events go
        /// to AddDeviceLog and all others to ADD_APP_LOG. Both procedures also receive the row
        /// limit and the cut-off date, so each insert trims old rows.
        /// </summary>
        private LogQuery GetQuery(CurrentLog cl)
        {
            LogQuery query = new LogQuery();
            var path = "";
            var devId = cl.ChannelId;
            var addData = cl.ChannelName;
            int user = cl.DevId;
            // The user is taken from the current login at write time, not from the event; -1 when
            // nobody is logged in.
            int userId = -1;
            if (Common.Root.CurrentLogin != null)
                userId = Common.Root.CurrentLogin.User.ID;
            // The category is worked out from the event's log type, not from the category given
            // when the event was built.
            if (LogTypeAdditional.Category(cl.Type) == LogCategory.Device)
            {
                path =
                    "EXECUTE PROCEDURE AddDeviceLog(@NMSID,@LOGTYPE,@USERID,@DEVICEID,@PRIORITYID,@NOTE,@CHANNELNAME,@IMAGEPATH,@EVENTSUBTYPE,@EVENTSTATE,@MAXLOGCOUNT,@MAXDATE)";
             
                // @NMSID receives the channel id, and @DEVICEID below receives the device id held
                // in the variable named user.
                FbParameter quasarenId = new FbParameter("@NMSID", FbDbType.Integer);
                quasarenId.Direction = ParameterDirection.Input;
                quasarenId.Value = devId;

                FbParameter logType = new FbParameter("@LOGTYPE", FbDbType.Integer);
                logType.Direction = ParameterDirection.Input;
                logType.Value = (int)cl.Type;

                FbParameter uId = new FbParameter("@USERID", FbDbType.Integer);
                uId.Direction = ParameterDirection.Input;
                uId.Value = userId;

                FbParameter deviceid = new FbParameter("@DEVICEID", FbDbType.Integer);
                deviceid.Direction = ParameterDirection.Input;
                deviceid.Value = user;

                FbParameter priorityid = new FbParameter("@PRIORITYID", FbDbType.Integer);
                priorityid.Direction = ParameterDirection.Input;
                priorityid.Value = cl.Priority;

                FbParameter note = new FbParameter("@NOTE", FbDbType.VarChar);
                note.Direction = ParameterDirection.Input;
                note.Value = cl.Name;

                FbParameter cname = new FbParameter("@CHANNELNAME", FbDbType.VarChar);
                cname.Direction = ParameterDirection.Input;
                cname.Value = addData;

                FbParameter imagePath = new FbParameter("@IMAGEPATH", FbDbType.VarChar);
                imagePath.Direction = ParameterDirection.Input;
                if (cl is CurrentLogWithImage)
                    imagePath.Value = ((CurrentLogWithImage)cl).ImagePath;
                else
                    imagePath.Value = DBReservedString.ImageNone;

                FbParameter eventSubtypeId = new FbParameter("@EVENTSUBTYPE", FbDbType.Integer);
                eventSubtypeId.Direction = ParameterDirection.Input;
                eventSubtypeId.Value = cl.EventSubtype;

                FbParameter eventState = new FbParameter("@EVENTSTATE", FbDbType.Integer);
                eventState.Direction = ParameterDirection.Input;
                eventState.Value = cl.EventState;

                // params
                FbParameter logsNumberParam = new FbParameter("@MAXLOGCOUNT", FbDbType.Integer);
                logsNumberParam.Direction = ParameterDirection.Input;
                // The procedure deletes rows whose id is more than this many below the new id. For
                // a new id of 10500 and a limit of 10000, ids below 500 go.
                logsNumberParam.Value = DbViewSettings.DbSettings.NumberOfLogsInDB;

                FbParameter dateParam = new FbParameter("@MAXDATE", FbDbType.TimeStamp);
                dateParam.Direction = ParameterDirection.Input;
                // Rows added before now minus storingTime days are also deleted by the procedure.
                dateParam.Value = DateTime.Now.AddDays(-DbViewSettings.DbSettings.storingTime);

                // Return slot for the procedure's RETID; AddToDB reads it by name.
                FbParameter retval = new FbParameter("@RETID", FbDbType.VarChar);
                retval.Direction = ParameterDirection.ReturnValue;

                query.Parameters = new[]
                                       {
                                           quasarenId, logType, uId, deviceid, priorityid, note, cname, imagePath, eventSubtypeId, eventState,
                                           logsNumberParam, dateParam, retval
                                       };
            }
            else
            {
                path = "EXECUTE PROCEDURE ADD_APP_LOG(@LOGTYPE,@USERID,@PRIORITYID,@NOTE,@MAXLOGCOUNT,@MAXDATE)";
                // Notes longer than 256 characters are cut and tagged with the number of dropped
                // characters. A 300-character note keeps 256 characters and ends with "..truncated
                // (44)".
                if (cl.Name.Length > 256)
                    cl.Name = cl.Name.Substring(0, 256) + $"..truncated ({cl.Name.Length - 256})";
                // параметры
                FbParameter logType = new FbParameter("@LOGTYPE", FbDbType.Integer);
                logType.Direction = ParameterDirection.Input;
                logType.Value = (int)cl.Type;

                FbParameter uId = new FbParameter("@USERID", FbDbType.Integer);
                uId.Direction = ParameterDirection.Input;
                uId.Value = userId;

                FbParameter priorityid = new FbParameter("@PRIORITYID", FbDbType.Integer);
                priorityid.Direction = ParameterDirection.Input;
                priorityid.Value = cl.Priority;

                FbParameter note = new FbParameter("@NOTE", FbDbType.VarChar);
                note.Direction = ParameterDirection.Input;
                note.Value = cl.Name;

                // params
                FbParameter logsNumberParam = new FbParameter("@MAXLOGCOUNT", FbDbType.Integer);
                logsNumberParam.Direction = ParameterDirection.Input;
                logsNumberParam.Value = DbViewSettings.DbSettings.NumberOfLogsInDB;

                FbParameter dateParam = new FbParameter("@MAXDATE", FbDbType.TimeStamp);
                dateParam.Direction = ParameterDirection.Input;
                dateParam.Value = DateTime.Now.AddDays(-DbViewSettings.DbSettings.storingTime);

                FbParameter retval = new FbParameter("@RETID", FbDbType.VarChar);
                retval.Direction = ParameterDirection.ReturnValue;

                query.Parameters = new[]
                                       {
                                           logType, uId, priorityid, note,
                                           logsNumberParam, dateParam, retval
                                       };
            }
            query.Query = path;
            return query;
        }

        /// <summary>
        /// Runs a queued statement on the writer under _syncCommand. When parameters are present,
        /// it runs as a stored procedure and returns RETID. Any exception is logged with the
        /// statement and gives -1.
        /// </summary>
        private int AddToDB(LogQuery log)
        {
            lock (_syncCommand)
            {
                try
                {
                    using (var command = Dbcon.CreateCommand())
                    {
                        command.CommandText = log.Query;
                        if (log.Parameters != null)
                        {
                            // Parameters mark a stored-procedure call; plain queued SQL has none
                            // and runs as text.
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                            command.Parameters.AddRange(log.Parameters);
                        }
                        _rowsAffected = command.ExecuteNonQuery();
                        return (int)command.Parameters["@RETID"].Value;
                    }
                }
                catch (Exception e)
                {
                    Common.Root.LogSystemObject.AddLogException("AddToDB; " + log.Query + Environment.NewLine + e.Message);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Adds plain SQL for the writer thread. Once more than 1000 are waiting, all of them and
        /// this one are dropped, and the method returns false.
        /// </summary>
        private bool AddToQueue(LogQuery log)
        {
            lock (_queueSql)
            {
                if (_queueSql.Count > 1000)
                {
                    Common.Root.LogException("Log queue is overload! Discarded " + _queueSql.Count + " events");
                    _queueSql.Clear();
                    return false;
                }
                _queueSql.Enqueue(log);
            }
            return true;
        }

        /// <summary>
        /// Adds DEVNAME and IPADDRESS columns and fills them from the live device list by
        /// DEVICES_ID. Devices that are unknown or not IP devices get "-".
        /// </summary>
        private void AddOtherInfo(DataTable dt)
        {
            dt.Columns.Add("DEVNAME");
            dt.Columns.Add("IPADDRESS");

            foreach (DataRow row in dt.Rows)
            {
                // DataTable column lookup ignores case, so DEVICES_ID finds the Devices_Id column
                // from the query, and DevName finds DEVNAME.
                IDeviceIP device = Common.Root.BaseQuasarenRoot.Devices.GetDeviceById(int.Parse(row["DEVICES_ID"].ToString())) as IDeviceIP;
                if (device != null)
                {
                    row["DevName"] = device.Name;
                    row["IpAddress"] = device.Address;
                }
                else
                {
                    row["DevName"] = "-";
                    row["IpAddress"] = "-";
                }
            }
        }

        /// <summary>
        /// Counts all rows in the named table on the writer connection. If the count value is not a
        /// boxed int, the cast throws and 0 is returned.
        /// </summary>
        private int CountLog(string table)
        {
            string quest = "Select count(id) from " + table;
            int count = 0;
            using (var command = Dbcon.CreateCommand())
            {
                command.CommandText = quest;
                FbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    try
                    {
                        count = (int)reader[0];
                    }
                    catch
                    {
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Predicate that matches list elements equal to _tempQuasarenId.
        /// </summary>
        private bool QuasarenIdExistsPredicate(int listElement)
        {
            return (listElement == _tempQuasarenId);
        }

        /// <summary>
        /// Keeps the writer on the DbDate day's file. If the right file is open it does nothing;
        /// otherwise it closes and reopens. After a successful open it updates the schema, syncs
        /// the lookup tables and deletes expired day files.
        /// </summary>
        private bool CheckAndOpen()
        {
            if (IsOpen)
            {
                // Same calendar day means the open file is right, whatever the time of day.
                if (DbDate.EqualsToDays(_db.DayOfDatabase))
                    return true;
                _db.CloseDB();
            }
            if (_db.OpenDB(DbDate))
            {
                UpdateDataBaseFile(null);
                Synchrinize(null);
                DateTime dtExpired = DateTime.Now.AddDays(-DbViewSettings.DbSettings.storingTime);
                // Files older than storingTime days are removed each time the writer opens a file.
                LogDB.DeleteExpiredDB(dtExpired);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Points _path at the log directory and opens the writer for the current DbDate. It
        /// reports success to cmd when given, and returns true whether or not the open worked.
        /// </summary>
        private bool OpenDataBase(ICmd cmd)
        {
            _path = Paths.LogDirectory;
            if (CheckAndOpen())
            {
                if (cmd != null)
                    cmd.AddText(text_DBOpenedForLogSystem, WarningsCode.Information, this);
            }
            return true;
        }

        /// <summary>
        /// Moves a broken database aside and replaces it with the template copy. The bad file is
        /// copied to bad_ plus a timestamp, deleted, replaced from Source under the startup path,
        /// and reopened. Any file error gives false.
        /// </summary>
        private bool DoEmergencyProcedure(string path)
        {
            try
            {
                File.Copy(path + "\\" + _fileBaseName, path + "\\bad_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".fdb");
                File.Delete(path + "\\" + _fileBaseName);
                File.Copy(System.Windows.Forms.Application.StartupPath + "\\Source\\" + _fileBaseName, path + "\\" + _fileBaseName);
                return OpenDataBase(null);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void CloseDataBase(ICmd cmd)
        {
            _db.CloseDB();
            // The reader is closed under its own lock so no query is mid-read when it closes.
            lock (_dbReader)
                _dbReader.CloseDB();
        }

        /// <summary>
        /// True when the table already has a row whose id is the enum's numeric value.
        /// </summary>
        private bool IsRowExist(Enum pri, string table)
        {
            bool flag = false;
            string quest = "Select * from " + table + " where id = " + pri.ToString("D");
            using (var command = Dbcon.CreateCommand())
            {
                command.CommandText = quest;
                FbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                    flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Inserts one lookup row: the enum's number as id, a display name, and the current time.
        /// Priority and Confirm values use localised texts; other enums use their own names.
        /// </summary>
        private void AddRow(Enum pri, string table)
        {
            // choose right words
            string Pri = "";
            if (pri.GetType().Equals(typeof(Priority)))
            {
                switch (pri.ToString("G"))
                {
                    case "High":
                        Pri = StaticTexts.text_priorityHigh;
                        break;
                    case "Medium":
                        Pri = StaticTexts.text_priorityMedium;
                        break;
                    case "Low":
                        Pri = StaticTexts.text_priorityLow;
                        break;
                    default:
                        Pri = pri.ToString("G");
                        break;
                }
            }
            if (pri.GetType().Equals(typeof(Confirm)))
            {
                switch (pri.ToString("G"))
                {
                    case "Yes":
                        Pri = StaticTexts.text_Yes;
                        break;
                    case "No":
                        Pri = StaticTexts.text_No;
                        break;
                    default:
                        Pri = pri.ToString("G");
                        break;
                }
            }

            // Pri is empty only for enums other than Priority and Confirm, which fall to the
            // branch that uses the bare enum name.
            if (Pri != "")
            {
                string quest = "Insert into " + table + " values(" + pri.ToString("D") + " , '" + EscapeSql(Pri) + "', 'now') ";
                SQLNoAnswer(quest);
            }
            else
            {
                // Enum names are C# identifiers, so they hold no quote to escape.
                string quest = "Insert into " + table + " values(" + pri.ToString("D") + " , '" + pri.ToString("G") + "', 'now') ";
                SQLNoAnswer(quest);
            }
        }

        /// <summary>
        /// Goes through every value of the enum type and adds a row for each id missing from the
        /// table, noting each addition on cmd when given.
        /// </summary>
        private void Synchronize(ICmd cmd, Type enu, string table)
        {
            foreach (Enum value in Enum.GetValues(enu))
            {
                if (!IsRowExist(value, table))
                {
                    if (cmd != null)
                        cmd.AddText(LogSystemMain.text_addNewRowToTable + table, WarningsCode.TechInfo, this);
                    AddRow(value, table);
                }
            }
        }

        /// <summary>
        /// Adds the placeholder Devices row when ExistRowNullDevice finds no row with the
        /// DevTypes.None id.
        /// </summary>
        private void SynchronizeDevices()
        {
            if (!ExistRowNullDevice())
                AddRowNullDevice();
        }

        /// <summary>
        /// Looks up the user by login ID in Users and returns that row's first column, or -1 when
        /// there is no row. A negative user ID returns -1 at once.
        /// </summary>
        int ExistRowUser(User tmp)
        {
            int Flag = -1;
            if (tmp.ID < 0)
                return -1;
            string quest = "Select * from Users where User_Id = " + tmp.Login.ID.ToString("D");
            using (var command = Dbcon.CreateCommand())
            {
                command.CommandText = quest;
                FbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                    Flag = Convert.ToInt32(reader[0]);
            }
            return Flag;
        }

        /// <summary>
        /// Only changes the in-memory ID; the database row is left as it is.
        /// </summary>
        void UpdateUser(User tmp, int newId)
        {
            tmp.ID = newId;
        }

        /// <summary>
        /// Inserts the 'system' user with id -1 and the 'root' user with id 1. If the root insert
        /// fails, the existing row 1 is rewritten to root instead.
        /// </summary>
        void AddRowNullUser()
        {
            string _quest = "Insert into Users values(-1,-1,'system', 'now') ";
            SQLNoAnswer(_quest);
            _quest = "Insert into Users values(1,1,'root', 'now') ";
            if (!SQLNoAnswer(_quest))
            {
                _quest = "update Users set User_id = 1, Login='root' where id = 1";
                SQLNoAnswer(_quest);
            }
        }


        /// <summary>
        /// True when Users already has the row with id -1.
        /// </summary>
        bool ExistRowNullUser()
        {
            bool flag = false;
            string quest = "Select * from Users where id = -1";
            using (var command = Dbcon.CreateCommand())
            {
                command.CommandText = quest;
                FbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                    flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Makes sure the system users exist, then gives every user in every group a database ID.
        /// Users found by login get that row's ID; the rest are inserted with a new generator ID.
        /// </summary>
        private void SynchronizeUsers()
        {
            if (!ExistRowNullUser()) AddRowNullUser();
            // Without a user manager or its groups, only the system rows are ensured.
            if (SQuasarenRoot.USER_MANAGER == null || SQuasarenRoot.USER_MANAGER.AllGroups == null) return;
            // для каждого юзера в группах заливаем данные в БД
            List<User> users =
                SQuasarenRoot.USER_MANAGER.AllGroups.Cast<Group>().ToList().
                    SelectMany(g => g.Users.Cast<User>()).ToList();
            List<int> added = new List<int>();
            foreach (User u in users)
            {
                int newId = -1;
                // When u.ID is already in the list, the lookup is skipped and newId stays -1, so
                // the user goes to AddRowUser.
                if (!added.Contains(u.ID))
                    newId = ExistRowUser(u);
                if (newId < 0)
                    AddRowUser(u);
                else
                    UpdateUser(u, newId);
                added.Add(newId);
            }
        }

        /// <summary>
        /// Placeholder device row: id 1, the literal 'Null' strings, the current time, and the
        /// DevTypes.None type code.
        /// </summary>
        private void AddRowNullDevice()
        {
            string quest = "Insert into Devices values(1,0,'Null','Null','Null','Null','now'," + ((ushort)DevTypes.None).ToString("D") + ") ";
            SQLNoAnswer(quest);
        }

        /// <summary>
        /// Checks Devices for a row whose id equals the numeric value of DevTypes.None.
        /// </summary>
        private bool ExistRowNullDevice()
        {
            bool flag = false;
            string quest = "Select * from Devices where id = " + ((ushort)DevTypes.None).ToString("D");
            using (var command = Dbcon.CreateCommand())
            {
                command.CommandText = quest;
                FbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                    flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Accepts a name only if it starts with an ASCII letter and the rest are ASCII letters,
        /// digits, '_' or '$'. "Added" passes, while "Id DESC" fails on the space and so falls back
        /// to the default order.
        /// </summary>
        private static bool IsPlainIdentifier(string name)
        {
            return !string.IsNullOrEmpty(name) && (name[0] < 128 && char.IsLetter(name[0]))
                   && name.All(c => (c < 128 && char.IsLetterOrDigit(c)) || c == '_' || c == '$');
        }
        #endregion

        #region UpdateDataBaseFile

        /// <summary>
        /// Brings the writer's file up to the current layout under _syncCommand. It adds missing
        /// DEVLOGS columns, creates the two insert procedures, and drops three foreign keys. Each
        /// step ignores its own errors, so steps already done are silently passed over.
        /// </summary>
        public void UpdateDataBaseFile(ICmd cmd)
        {
            lock (_syncCommand)
            {
                // Firebird stores unquoted names in upper case, and AddColumn checks the system
                // tables by exact name, so these names are given in upper case.
                AddColumn("DEVLOGS", "CHANNELNAME", "VARCHAR(512)", cmd);
                AddColumn("DEVLOGS", "VIDEO", "INT", cmd);
                AddColumn("DEVLOGS", "IMAGEPATH", "VARCHAR(20)", cmd);
                AddColumn("DEVLOGS", "EVENTSUBTYPE", "INT", cmd);
                AddColumn("DEVLOGS", "EVENTSTATE", "INT", cmd);
                // CREATE PROCEDURE fails once the procedure exists, and that error is swallowed,
                // so a file keeps whatever body it first received.
                AddDbProcedure_AddDevicesLog(cmd);
                AddDbProcedure_AddApplicationLog(cmd);

                // Each DROP CONSTRAINT throws when the key is already gone; the empty catch lets
                // the next drop run anyway.
                try
                {
                    using (var command = Dbcon.CreateCommand())
                    {
                        command.CommandText = "ALTER TABLE DEVLOGS DROP CONSTRAINT FK_LOGS_2";
                        command.ExecuteNonQuery();
                    }
                }
                catch
                {
                }
                try
                {
                    using (var command = Dbcon.CreateCommand())
                    {
                        command.CommandText = "ALTER TABLE DEVLOGS DROP CONSTRAINT FK_LOGS_5";
                        command.ExecuteNonQuery();
                    }
                }
                catch
                {
                }
                try
                {
                    using (var command = Dbcon.CreateCommand())
                    {
                        command.CommandText = "ALTER TABLE APPLICATIONLOGS DROP CONSTRAINT FK_APPLICATIONLOGS_4;";
                        command.ExecuteNonQuery();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Adds a column only if RDB$RELATION_FIELDS has no field of that name on that table, all
        /// inside one EXECUTE BLOCK on the writer. Errors are swallowed.
        /// </summary>
        protected void AddColumn(string tableName, string columnName, string dataTypeAsString, ICmd cmd)
        {
            try
            {
                using (var command = Dbcon.CreateCommand())
                {
                    // The ALTER runs through EXECUTE STATEMENT because DDL cannot be written
                    // directly inside a PSQL block.
                    command.CommandText =
                        $"EXECUTE block as BEGIN if (not exists( select 1 from RDB$RELATION_FIELDS rf " +
                        $"where rf.RDB$RELATION_NAME = '{tableName}' and rf.RDB$FIELD_NAME = '{columnName}')) " +
                        "then " +
                        $"execute statement 'ALTER TABLE {tableName} ADD {columnName} {dataTypeAsString}'; " +
                        "END; ";
                    command.ExecuteNonQuery();
                    if (cmd != null)
                        cmd.AddText(
                            $"{text_DataBaseFileUpdated} {columnName} {text_ColumnAdded}",
                            WarningsCode.Information, this);
                }
            }
            // к этому моменту колонка не обязательно добавлена. следует отдельно проверять
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates ADD_APP_LOG. It takes the next APP_LOG_GENERATOR value as RETID, inserts the
        /// row, and deletes rows that fall behind the count limit or are older than MAXDATE.
        /// Errors, including "already exists", are ignored.
        /// </summary>
        protected void AddDbProcedure_AddApplicationLog(ICmd cmd)
        {
            try
            {
                using (var command = Dbcon.CreateCommand())
                {
                    // Each call trims the table in the same transaction as the insert, so the
                    // table never holds more than MAXLOGCOUNT + 1 ids from the generator.
                    command.CommandText =
                        $"CREATE PROCEDURE ADD_APP_LOG(LOGTYPE integer, USERID integer, PRIORITYID integer, NOTE VARCHAR(512), MAXLOGCOUNT integer, MAXDATE TIMESTAMP) RETURNS (RETID integer) AS " +
                        $" BEGIN " +
                        $"  RETID = gen_id(APP_LOG_GENERATOR,1); " +
                        $"  insert into APPLICATIONLOGS values(:RETID,'now', :NOTE, 200, :PRIORITYID, :LOGTYPE, :USERID, 'now', '',0); " +
                        $"  delete from APPLICATIONLOGS where ID < :RETID - :MAXLOGCOUNT OR ADDED < :MAXDATE; " +
                        $"END;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates AddDeviceLog, the device counterpart that fills DevLogs from DEV_LOG_GENERATOR
        /// and trims by the same two limits. Creation errors are ignored.
        /// </summary>
        protected void AddDbProcedure_AddDevicesLog(ICmd cmd)
        {
            try
            {
                using (var command = Dbcon.CreateCommand())
                {
                    // The insert lists every DevLogs column by position, so its value list must
                    // match the table's column order, including the columns AddColumn appends.
                    command.CommandText =
                        $"CREATE PROCEDURE AddDeviceLog (NMSID integer, LOGTYPE integer, USERID integer, DEVICEID integer, PRIORITYID integer, NOTE VARCHAR(512), CHANNELNAME VARCHAR(512), IMAGEPATH VARCHAR(20), EVENTSUBTYPE integer, EVENTSTATE integer, MAXLOGCOUNT integer, MAXDATE TIMESTAMP) RETURNS (RETID integer) AS " +
                        $" BEGIN " +
                        $"  RETID = gen_id(DEV_LOG_GENERATOR,1); " +
                        $"  insert into DevLogs values(:RETID,'now','Null','now',:NMSID,:LOGTYPE,:USERID,:DEVICEID,:PRIORITYID,200,0,:NOTE,'',:CHANNELNAME,0,:IMAGEPATH,:EVENTSUBTYPE,:EVENTSTATE); " +
                        $"  delete from DevLogs where ID < :RETID - :MAXLOGCOUNT OR ADDED < :MAXDATE; " +
                        $"END; ";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
