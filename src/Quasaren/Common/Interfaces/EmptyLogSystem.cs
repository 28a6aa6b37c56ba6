/*
 * Provides a log system that accepts every logging, confirming, counting and query call but stores
 * nothing, except exception text, which it appends to an error file on disk. Write and confirm
 * methods return at once, counts return -1, and queries and init calls return null. The watchdog
 * status always reads Free and ignores assignments. AddLogException is the only member with side
 * effects: it makes sure the log directory exists, then appends one entry to error.xml under a
 * process-wide lock. Any failure while writing is swallowed, so callers never get an exception
 * from logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using Quasaren.QuasarenOne.CommonInterfaces;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Vss.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.WatchDog;
using Quasaren.Common.Static;


namespace Quasaren.Common.Interfaces
{
    public class EmptyLogSystem : ILogSystem, IInit, Quasaren.Common.Interfaces.WatchDog.IWatchDogElement
    {
        /// <summary>
        /// Static, so writers from every instance in the process share one lock and their appends
        /// to the error file do not interleave.
        /// </summary>
        private static readonly object logFileLock = new object();

        public void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, ICurrentLogin CurrentLogin, IVssDevice parent, IQuasarenObject quasarenObj, string note)
        {

        }


        public void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, IVssDevice parent, IQuasarenObject quasarenObj, string note, User user)
        {

        }
        public void SetConfirmLogDevice(DateTime date, int id, string confirmNote, ICurrentLogin CurrentLogin)
        {
            ;
        }
        /// <summary>
        /// Returns null rather than an empty table, so callers receive no table object at all.
        /// </summary>
        public DataTable GetLogs(int startRecord, int countRecord, Filter filter)
        {
            return null;
        }

        public void AddRowUser(User tmp)
        {
            ;
        }

        /// <summary>
        /// Appends one errorLog element holding the current local time, in current-culture format,
        /// and the given text. The file is opened in append mode, so it is created on first use and
        /// each call adds to its end. Each entry is its own element, so the file grows as a series
        /// of sibling elements with no enclosing root.
        /// </summary>
        public void AddLogException(string exceprionString)
        {
            try
            {
                // The directory is created first because StreamWriter creates a missing file but
                // not a missing folder.
                if (!Directory.Exists(Paths.LogDirectory))
                    Directory.CreateDirectory(Paths.LogDirectory);
                lock (logFileLock)
                {
                    using (StreamWriter sw = new StreamWriter(Paths.GetLogPath("error.xml"), true))
                    {
                        // The using statement automatically flushes AND CLOSES the stream and calls IDisposable.Dispose on the stream object.
                        sw.WriteLine("<errorLog>" + Environment.NewLine +
                            "<date>" + DateTime.Now.ToString() + "</date>" + Environment.NewLine +
                            "<description>" + exceprionString + "</description>" + Environment.NewLine +
                            "</errorLog>" + Environment.NewLine);
                    }
                }
            }
            catch
            {
                // IO and permission failures are discarded, so logging an exception cannot itself
                // raise one.
                ;
            }
        }

        public void AddLogApplication(string note, Priority priority, LogType logType, ICurrentLogin CurrentLogin, IDevice source)
        {
            ;
        }
        public void SetConfirmLogApplication(DateTime date, int id, string confirmNote, ICurrentLogin CurrentLogin)
        {
            ;
        }

        public void SetConfirmLogApplicationAll(DateTime date, List<int> idLogList, string confirmNote, ICurrentLogin currentLogin)
        {
            ;
        }
        public void SetConfirmLogDeviceAll(int maxId, LogFilter filter, string confirmNote, ICurrentLogin currentLogin)
        {
            ;
        }
        public void SetConfirmLogDeviceAll(DateTime date, List<int> idLogList, string confirmNote, ICurrentLogin currentLogin)
        {
            ;
        }

        public void RemoveAllLogsAlter(DateTime stamp)
        {
            ;
        }
        /// <summary>
        /// Returns -1, a value no real count can take, in place of a count; the other Count methods
        /// do the same.
        /// </summary>
        public int CountLogDevice()
        {
            return -1;
        }
        public int CountLogDevice(LogFilter filter, String searchedWord)
        {
            return -1;
        }
        public int CountLogApplication()
        {
            return -1;
        }
        public int CountLogApplication(LogFilter filter)
        {
            return -1;
        }
        public int CountLogException()
        {
            return -1;
        }
        /// <summary>
        /// Both log queries ignore the paging, filtering and ordering arguments and return null.
        /// </summary>
        public DataTable GetApplicationLogs(string SearchedWord, int startRecord, int countRecord, LogFilter filter, bool orderBy, bool ascOrder, string orderColumnName, int orderColumnIndex)
        {
            return null;
        }
        public DataTable GetDeviceLogs(string SearchedWord, int startRecord, int countRecord, LogFilter filter, bool orderBy, bool ascOrder, string orderColumnName, int orderColumnIndex)
        {
            return null;
        }
        public void GetRemoteLogs(string SearchedWord, Vss.Enums.LogCategory logCategory, int startRecord, int countRecord, LogFilter filter, bool orderBy, bool ascOrder, string orderColumnName, int orderColumnIndex, object dev)
        { }

        public DataTable GetDevices() { return null; }
        public DataTable GetUsers() { return null; }

        /// <summary>
        /// The getter always yields null and the setter discards the value.
        /// </summary>
        public DBViewSettings DbViewSettings { get { return null; } set { } }

        public void checkLogsForDevice()
        {
            ;
        }


        public void UpdateUserLogin(int userId, string newLogin) { ; }
        public void Synchrinize(ICmd cmd) { ; }
        public void UpdateEnumsLang(string table, string field, string newValue, int id) { ; }
        /// <summary>
        /// Open and close init do no work and report null.
        /// </summary>
        public string OpenInit(ICmd cmd) { return null; }
        public string CloseInit(ICmd cmd) { return null; }
        /// <summary>
        /// Always reports Free and ignores assignments, so the watchdog sees this element as idle.
        /// </summary>
        public WatchDogStatusElement WatchDogStat { get { return WatchDogStatusElement.Free; } set { } }
        public void WatchDogStart() { }

        public void AddLogApplication(string note, Priority priority, LogType logType, ICurrentLogin CurrentLogin, string source, string sourceIP)
        {
            ;
        }

        public void AddDeviceLog(ILog log)
        {
            ;
        }

        public void UpdateLogDeviceFromEventImages(object sender, DelatedImageEventArgs vEvent)
        {
            ;
        }
    }


}
