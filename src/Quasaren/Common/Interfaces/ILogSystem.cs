/*
 * Central log store that also implements IInit and IWatchDogElement. It keeps device, application
 * and exception logs: entries are added, confirmed one at a time or in bulk, counted, paged out as
 * DataTables and removed before a given stamp, and users and devices can also be listed as tables.
 * Paging calls take a start record and a record count, plus a search word, a filter and ordering
 * by column name or index where the overload has them.
 */
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.QuasarenOne.CommonInterfaces;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.Data;

namespace Quasaren.Common.Interfaces
{
    public interface ILogSystem : IInit, IWatchDogElement
    {
        void AddDeviceLog(ILog log);
        /// <summary>
        /// The two AddLogDevice overloads differ in how the user is passed: this one takes an
        /// ICurrentLogin before the parent, the next takes a User as its last argument.
        /// </summary>
        void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, ICurrentLogin CurrentLogin, IVssDevice parent, IQuasarenObject quasarenObj, String note);
        void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, IVssDevice parent, IQuasarenObject quasarenObj, String note, User CurrentLogin);
        void SetConfirmLogDevice(DateTime date, int id, String confirmNote, ICurrentLogin CurrentLogin);
        void UpdateLogDeviceFromEventImages(object sender, DelatedImageEventArgs vEvent);
        public DataTable GetLogs(int startRecord, int countRecord, Filter filter);
        void AddRowUser(User tmp);
        void AddLogException(string exceprionString);
        void AddLogApplication(String note, Priority priority, LogType logType, ICurrentLogin CurrentLogin = null, Devices.IDevice source = null);
        void SetConfirmLogApplication(DateTime date, int id, String confirmNote, ICurrentLogin CurrentLogin);
        void SetConfirmLogApplicationAll(DateTime date, List<int> idLogList, String confirmNote, ICurrentLogin currentLogin);
        /// <summary>
        /// The two bulk device confirmations select entries differently: this one uses maxId with a
        /// LogFilter, the next uses a date and an explicit id list, as SetConfirmLogApplicationAll
        /// does.
        /// </summary>
        void SetConfirmLogDeviceAll(int maxId, LogFilter filter, string confirmNote, ICurrentLogin currentLogin);
        void SetConfirmLogDeviceAll(DateTime date, List<int> idLogList, string confirmNote, ICurrentLogin currentLogin);
        void RemoveAllLogsAlter(DateTime stamp);
        int CountLogDevice();
        int CountLogDevice(LogFilter filter, string searchedWord); 
        int CountLogApplication();
        int CountLogApplication(LogFilter filter);
        int CountLogException();

        System.Data.DataTable GetApplicationLogs(String searchedWord, int startRecord, int countRecord, LogFilter filter, Boolean orderBy, Boolean ascOrder, String orderColumnName, int orderColumnIndex);
        System.Data.DataTable GetDeviceLogs(String searchedWord, int startRecord, int countRecord, LogFilter filter, Boolean orderBy, Boolean ascOrder, String orderColumnName, int orderColumnIndex);
        /// <summary>
        /// Takes the same paging and ordering arguments as the local getters, plus a LogCategory
        /// and an untyped device, but returns nothing, unlike GetDeviceLogs and GetApplicationLogs,
        /// which return DataTables.
        /// </summary>
        void GetRemoteLogs(string searchedWord, Vss.Enums.LogCategory logCategory, int startRecord, int countRecord, LogFilter filter, Boolean orderBy, Boolean ascOrder, String orderColumnName, int orderColumnIndex, object dev);
        System.Data.DataTable GetDevices();
        System.Data.DataTable GetUsers();

        DBViewSettings DbViewSettings { get; set; }

        void checkLogsForDevice();
        void UpdateUserLogin(int userId, string newLogin);
        void Synchrinize(ICmd cmd);
        void UpdateEnumsLang(string table, string field, string newValue, int id);
    }
}
