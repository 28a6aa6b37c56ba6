/*
 * Keeps an in-memory, newest-first list of recent CurrentLog entries and copies the ones that pass
 * the current filter into one attached NDataGridView. InsertLog is the entry point: with a
 * logged-in user and an attached grid it runs AddToList on the grid's UI thread, which filters,
 * colours and trims the list and the grid together; otherwise AddToListOnly buffers the log
 * unfiltered. Attaching a grid with Add, or calling RefreshFilter, reloads the per-group filter
 * file and rebuilds both the list and the grid, dropping logs that no longer match. While Refresh
 * is false the list keeps changing but grid rows are left alone, and setting it back to true
 * copies newer logs into the grid. Most list and grid changes lock on the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Logs;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using static Quasaren.Vss.Configuration;
using Quasaren.Common;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Static;
using  Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;

namespace Quasaren.LogSystem.LogSystem_Engine
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// A List&lt;T&gt; that also carries a MaxLogCount value; the list itself does not enforce that
    /// limit, so callers such as CurrentLogs do their own trimming.
    /// </summary>
    public class EvList<T> : List<T>
    {
        #region Constructions

        public EvList() : this(0) { }
        public EvList(int maxLogCount)
        {
            MaxLogCount = maxLogCount;
        }
        #endregion
        #region Fields

        public int MaxLogCount { get; set; }

        #endregion
    }


    /// <summary>
    /// Single shared instance, reached through Instance; the private constructor means no other
    /// instance can be created.
    /// </summary>
    public class CurrentLogs
    {
        #region Fields
        /// <summary>
        /// When false, AddToList still updates _logList but does not add or remove grid rows.
        /// </summary>
        bool _refresh = true;
        /// <summary>
        /// Delegate type used to hand AddToList to the grid's thread through BeginInvoke.
        /// </summary>
        delegate void DelAddToList(CurrentLog log);
        private static CurrentLogs singleton;
        public static CurrentLogs Instance
        {
            get
            {
                // Created on first access rather than when the type loads.
                if (singleton == null)
                    singleton = new CurrentLogs();
                return singleton;
            }
        }
        /// <summary>
        /// Raised for every log passed to InsertLog, whether or not it was kept or shown.
        /// </summary>
        public event EventHandler<CurrentLog> OnNewLog;
        /// <summary>
        /// Newest entry at index 0. Logs added through AddToList have passed the filter, but logs
        /// buffered by AddToListOnly have not.
        /// </summary>
        EvList<CurrentLog> _logList;
        int _maxLogCount;
        /// <summary>
        /// Last filter loaded from the per-group file. While it is null, InFilterAndSetColor falls
        /// back to CheckDefaultTypeFilter.
        /// </summary>
        LogFilter _logFilter;
        /// <summary>
        /// At most one grid is attached; Add replaces any earlier one.
        /// </summary>
        NDataGridView _dataGrid;
        #endregion
        #region Constructions
        private CurrentLogs()
        {
            // Runs while _logList is still null, so the setter only stores the value and trims
            // nothing.
            MaxLogCount = 50;
            _logList = new EvList<CurrentLog>(MaxLogCount);
        }
        #endregion
        #region Public functions

        /// <summary>
        /// Ilość trzymanych w pamięci Logów
        /// </summary>
        public int MaxLogCount
        {
            get
            {
                return _maxLogCount;
            }
            set
            {
                lock (this)
                {
                    _maxLogCount = value;
                    if (_logList != null)
                    {
                        _logList.MaxLogCount = value;
                        // Removes Count - max + 1 entries from the end, leaving one fewer than the
                        // limit. Example: 60 entries and a limit of 50 give 11 removals, leaving
                        // 49. With 49 or fewer entries the count is zero or negative, so nothing
                        // is removed.
                        for (int i = _logList.Count - _maxLogCount + 1, ic = 0; ic < i; ic++)
                            _logList.Remove(_logList.Last());
                    }
                }
            }
        }

        /// <summary>
        /// Flaga wskazuje czy wyświetlać logi w na ekranie czy tylko zaktualizowaćaby na początku uaktualnić logi
        /// </summary>
        public bool Refresh
        {
            get { return _refresh; }
            set
            {
                // Catches the grid up with logs added while refreshing was off. AddOutstandingLogs
                // reads _dataGrid.Rows, so a grid has to be attached when this is set to true.
                if (value)
                    AddOutstandingLogs();
                _refresh = value;
            }
        }

        /// <summary>
        /// Dodaje kontrolkę do aktualizacji
        /// </summary>
        /// <param name="grid"></param>
        public void Add(NDataGridView grid)
        {
            if (_logList != null)
            {
                lock (this)
                {
                    // Attaching a grid rebuilds its contents at once from the current list and the
                    // filter file.
                    _dataGrid = grid;
                    RefreshFilter();
                }
            }
        }

        /// <summary>
        /// Czy logi trzeba pokazać tylko nie zatwierdzone
        /// </summary>
        public bool ShowUnMarkedOnly
        {
            // Without a loaded filter, confirmed logs are never hidden.
            get { if (_logFilter != null) return _logFilter.ShowUnreadOnly; return false; }
        }

        /// <summary>
        /// Odświeża listę zgodnie z aktualnym filtrem
        /// </summary>
        public void RefreshFilter()
        {
            lock (this)
            {
                // Without a grid there is nothing to rebuild, and the filter file is not read
                // either.
                if (_dataGrid != null)
                    ClearAndSetNewFilter();
            }
        }

        /// <summary>
        /// Dodanie logu do listy.
        /// </summary>
        /// <param name="log">Log do dodania</param>
        public void InsertLog(CurrentLog log)
        {
            if (_logList != null)
            {
                // A log takes the grid path only when a user is logged in and a grid is attached.
                // Otherwise it is buffered unfiltered and filtered later, when a rebuild runs.
                if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin != null && _dataGrid != null)
                {
                    // BeginInvoke queues AddToList on the grid's UI thread and returns at once, so
                    // OnNewLog below can fire before the log reaches the list.
                    if (_dataGrid.InvokeRequired)
                    {
                        DelAddToList i = AddToList;
                        _dataGrid.BeginInvoke(i, log);
                    }
                    else
                    {
                        AddToList(log);
                    }
                }
                else
                {
                    AddToListOnly(log);
                }
            }
            // Raised even when _logList is null and regardless of filtering.
            OnNewLog?.Invoke(this, log);
        }

        /// <summary>
        /// Get a simple copy of the list of the log currents list
        /// </summary>
        public List<CurrentLog> GetSimpleList()
        {
            // Copies the references without taking the lock. The returned list can be changed
            // without affecting _logList, but the log objects in it are shared.
            List<CurrentLog> newList = new List<CurrentLog>();
            foreach (CurrentLog log in _logList)
                newList.Add(log);
            return newList;
        }

        /// <summary>
        /// Usunięcie kontrolki z aktualizacji
        /// </summary>
        /// <param name="grid"></param>
        public void Del(NDataGridView grid)
        {
            // A grid other than the attached one is ignored.
            if (_dataGrid == grid)
                _dataGrid = null;
        }

        /// <summary>
        /// Update opisu potwierdzenia w pamięci-
        /// </summary>
        /// <param name="id">Identyfikator Logu</param>
        /// <param name="userName">Nadawca potwierdzenia</param>
        /// <param name="date">Data potwierdzenia</param>
        /// <param name="note">Opis potwierdzenia</param>
        public void SetConfirmed(int id, string userName, DateTime date, string note)
        {
            if (_logList != null)
            {
                lock (this)
                {
                    // Only the first entry with this Id is updated; a log no longer in memory is
                    // left alone.
                    CurrentLog temp = _logList.Where(l => l.Id == id).FirstOrDefault();

                    if (temp != null)
                    {
                        // Only the in-memory entry changes; rows already in the grid keep the
                        // values InsertLogToGrid copied into them.
                        temp.Confirmed = StaticTexts.text_Yes;
                        temp.ConfirmedBy = userName;
                        // The "G" format gives the short date plus the long time of the current
                        // culture.
                        temp.ConfirmedDate = date.ToString("G");
                        temp.ConfirmedNote = note;
                    }
                }
            }
        }
        #endregion
        #region Private functions

        /// <summary>
        /// Dodanie logu do listy bez odświerzania kontrolek
        /// </summary>
        /// <param name="log">LogDevice do dodania</param>
        private void AddToListOnly(CurrentLog log)
        {
            lock (this)
            {
                // The recording state is sampled here, when the log is buffered.
                SetIfArchiveExists(log);

                // Once the buffer passes MaxLogCount + 100, one entry is trimmed per insert, so
                // the buffer settles at MaxLogCount + 101. Example with a limit of 50: at 151
                // entries one is removed, and the insert brings the count back to 151.
                if (_logList.Count > MaxLogCount + 100)
                    _logList.Remove(_logList.Last());

                _logList.Insert(0, log);
            }
        }

        /// <summary>
        /// Aktualizuje kontrolki zgodnie z aktualnym filtrem, logi które przestają pasować do filtru zostaną usunięte.
        /// </summary>
        private void ClearAndSetNewFilter()
        {
            // The filter is stored per user group, so the group's QuasarenId chooses which file is
            // read.
            string filterStatus = Path.Combine(Paths.ConfigurationDirectory, "Users", Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup.QuasarenId.ToString(), "CurrentEventFilter.nconfig");


            // If the file is missing or fails to load, the previously loaded filter stays in
            // force.
            if (Vss.Configuration.Storage.Load<LogFilter>(filterStatus, out LogFilter logFilter))
                _logFilter = logFilter;

            // Only matching logs are copied into this list, so logs filtered out here are gone
            // from memory even if the filter is widened later.
            EvList<CurrentLog> newLogList = new EvList<CurrentLog>(MaxLogCount);

            _dataGrid.Rows.Clear();

            // Walks from the oldest entry at the end to the newest and inserts each match at the
            // top of both the list and the grid, so both end up newest first.
            for (int i = _logList.Count() - 1; i > -1; i--)
            {

                // Also sets each log's background colour as a side effect.
                if (InFilterAndSetColor(_logList[i]))
                {
                    newLogList.Insert(0, _logList[i]);
                    InsertLogToGrid(_dataGrid, _logList[i]);
                }
            }

            // RefreshFilter calls this method while holding its lock, so the swap happens under
            // that lock.
            _logList = newLogList;
        }

        private void InsertLogToGrid(NDataGridView dataGrid, CurrentLog l)
        {
            try
            {
                // Builds 17 cells, with the log object itself at index 13, right after the confirm
                // text. AddOutstandingLogs reads a CurrentLog back from the cell named Item, so it
                // expects the log in that column.
                object[] row = {
                                l.Date
                            ,l.Address
                            , l.DeviceName 
                            , l.ChannelName 
                            , l.Recording
                            ,l.UserName
                            ,l.Name
                            , l.SPriority
                            , l.Confirmed
                            , l.ConfirmedBy
                            , l.ConfirmedDate
                            , l.ConfirmedNote
                            , StaticTexts.text_confirm, l 
                            ,Quasaren.Common.Enums.LogSystem.LogTypeAdditional.Name(l.Type)
                            ,Quasaren.Common.Enums.LogSystem.LogTypeAdditional.GetSubtypeLogText(l.Type, l.EventSubtype)
                            ,Quasaren.Common.Enums.LogSystem.LogTypeAdditional.GetNameEventState((int)l.EventState)
                         };

                // A grid with a different column count gets no row, and the mismatch is logged
                // rather than thrown.
                if (dataGrid.Columns.Count == row.Count())
                    dataGrid.Rows.Insert(0, row);
                else
                    Root.LogSystemObject.AddLogException("InsertLogToGrid");
            }
            catch (Exception exc)
            {
                // Failures are logged and swallowed, so a rebuild loop carries on with the next
                // log.
                Root.LogSystemObject.AddLogException("InsertLogToGrid: " + exc.Message);
            }
        }

        /// <summary>
        /// Sprawdza czy log pasuje do filtru i ustawia mu odpowiedni kolor.
        /// Kolory wybierane zgodnie z filtrem.
        /// Gdy filtr nie istnieje default.
        /// </summary>
        /// <param name="log">Dodawany Log</param>
        /// <returns>Czy Log pasuje do zaznaczonego filtra</returns>
        private bool InFilterAndSetColor(CurrentLog log)
        {
            try
            {
                // The log passes on type only if the filter or the default table accepts it. The
                // user and device checks pass unless a check below says otherwise.
                bool logTypeInFilter = false;
                bool userInFilter = true;
                bool deviceInFilter = true;
                bool confirmInFilter = false;
                bool eventStateFilter = true; //filtr wszystko dodatkowo 

                if (_logFilter != null)
                {
                    logTypeInFilter = _logFilter.TypeInFilter(log.Type, log.EventSubtype, log.EventState);

                    // A log whose type has no entry in DLogsData keeps whatever colour it already
                    // had.
                    if (_logFilter.DLogsData.ContainsKey(log.Type))
                        log.BackgroundColor = _logFilter.DLogsData[log.Type].BackColor;
                    // Logs without a device (DevId 0 or less) skip the device check.
                    if (log.DevId > 0)
                        deviceInFilter = _logFilter.DeviceInFilter(log.DevId, log.ChannelId);
                }
                else 
                    logTypeInFilter = CheckDefaultTypeFilter(log);

                // A device log is shown only if the current group may access that device or is an
                // Admin group. With no current group, or no device, the log passes.
                if (Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup != null &&log.DevId > 0)
                    userInFilter = Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup.IsAuthorizedObject(Common.Root.BaseQuasarenRoot.Devices.GetById(log.DevId))|| Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.Admin;

                // Hides a log only when it is confirmed and ShowUnMarkedOnly is on.
                confirmInFilter = (log.Confirmed != StaticTexts.text_Yes||!ShowUnMarkedOnly );

                return (logTypeInFilter && userInFilter && deviceInFilter && confirmInFilter && eventStateFilter);
            }
            catch (Exception exc)
            {
                // Any exception makes the log count as not matching, so AddToList and a rebuild
                // drop it.
                Root.LogSystemObject.AddLogException("InFilterAndSetColor; " + exc.Message.ToString());
                return false;
            }
        }

        private bool CheckDefaultTypeFilter(CurrentLog log)
        {
            // The colour is set even for logs that end up rejected.
            log.BackgroundColor = BasePalette.Gainsboro;
            switch (log.Type)
            {
                // Each type listed from here down to NewSw passes with its own colour.
                case LogType.Trigger:
                    log.BackgroundColor = Color.Yellow;
                    return true;
                case LogType.Trouble:
                    log.BackgroundColor = Color.Yellow;
                    return true;
                case LogType.ImageQuality:
                    log.BackgroundColor = Color.Red;
                    return true;
                case LogType.ChannelConnection:
                    log.BackgroundColor = Color.Cyan;
                    return true;
                case LogType.ChannelDisconnection:
                    log.BackgroundColor = Color.Cyan;
                    return true;
                case LogType.ChannelRecordingStopped:
                    log.BackgroundColor = Color.Orange;
                    return true;
                case LogType.ChannelRecordingStarted:
                    log.BackgroundColor = Color.Orange;
                    return true;
                case LogType.RecordingDiscTimeShort:
                    log.BackgroundColor = Color.Green;
                    return true;
                case LogType.NewSw:
                    log.BackgroundColor = Color.Blue;
                    return true;
                // These types pass but keep the neutral Gainsboro colour.
                case LogType.Warning:
                    return true;
                case LogType.Fatal:
                    return true;
                case LogType.Informacja:
                    return true;
                case LogType.Error:
                    return true;
                case LogType.KomunikatDebug:
                    return true;
                default:
                    break;
            }
            // Types not listed above are rejected.
            log.BackgroundColor = BasePalette.Gainsboro;
            return false;
        }


        /// <summary>
        /// Dodaje Log do Listy, i jeśli pasuje do filtra dodaje do aktualnie wyświetlanych Logów.
        /// </summary>
        /// <param name="log">LogDevice do dodania</param>
        private void AddToList(CurrentLog log)
        {
            // With no grid attached, the log is buffered unfiltered instead.
            if (_dataGrid == null)
            {
                AddToListOnly(log);
                return;
            }
            lock (this)
            {
                // A log that fails the filter is not kept anywhere, not even in the list.
                if (InFilterAndSetColor(log))
                {
                    SetIfArchiveExists(log);

                    // Capacity is judged by the grid's row count, not the list's. Example with a
                    // limit of 50: at 50 rows, 50 > 49, so the oldest list entry is removed (and
                    // the bottom row too when refreshing) before the new log goes in.
                    if (_dataGrid.Rows.Count > MaxLogCount - 1)
                    {
                        _logList.Remove(_logList.Last());
                        if (_refresh)
                            _dataGrid.Rows.RemoveAt(_dataGrid.Rows.Count - 1);
                    }
                    _logList.Insert(0, log);
                    // With refreshing off only the list changes; AddOutstandingLogs brings the
                    // grid up to date later.
                    if (_refresh)
                        InsertLogToGrid(_dataGrid, log);
                }
            }
        }

        private void SetIfArchiveExists(CurrentLog log)
        {
            ICamera camera = Common.Root.BaseQuasarenRoot.Devices.GetCameraById(log.ChannelId);

            if (camera != null)
                if (camera.IsRecording)
                    log.Recording = StaticTexts.text_Yes;
        }

        /// <summary>
        /// Sprawdza czy nie ma nowszych logów niż już są w 
        /// </summary>
        private void AddOutstandingLogs()
        {
            lock (this)
            {
                DateTime last = DateTime.MinValue;
                // An empty grid gets nothing, because there is no shown log to compare dates
                // against.
                if (_dataGrid.Rows.Count > 0)
                {
                    // The top row holds the newest shown log, so its Date marks how far the grid
                    // already goes.
                    last = (_dataGrid.Rows[0].Cells["Item"].Value as CurrentLog).Date;

                    // Scans from oldest to newest and inserts each log at the top, so the newest
                    // ends up first. Only strictly later dates count. Example: with the top row at
                    // 12:00:05 and list entries at 12:00:07 and 12:00:06, the code inserts
                    // 12:00:06 and then 12:00:07.
                    for (int i = _logList.Count - 1; i > -1; i--)
                        if (_logList[i].Date > last)
                            InsertLogToGrid(_dataGrid, _logList[i]);

                    // After the catch-up, trims bottom rows until the grid is back within the
                    // limit.
                    while (_dataGrid.Rows.Count > _maxLogCount)
                        _dataGrid.Rows.RemoveAt(_dataGrid.Rows.Count - 1);
                }
            }
        }
        #endregion
    }
}
