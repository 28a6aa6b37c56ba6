/*
 * Hosts a four-tab log viewer: two paged grids for application and device logs, read from the
 * local log database or from a remote server chosen in the server combo box, and two read-only
 * text tabs showing the start and stop screen log files. One shared LogFilter, loaded from
 * LogFilters.xml at start and edited by the filter dialog, is handed to both grids and used by
 * every query. Paging runs on one-shot flags (_next, _previous, _go, _find) that the button
 * handlers set before calling ShowLogs, and CheckPageNumber acts on them when page counts are
 * recomputed. A remote query returns nothing directly: a 200 ms timer polls the server's
 * RecordsPack and passes the result to GotRemoteLogs, which fills the grid and runs DoRest. Save
 * as writes grid rows as semicolon CSV or tab-separated text, or a text tab's contents as a .txt
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.LogSystem.LogSystem_GUI.Forms;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;
using Timer = System.Windows.Forms.Timer;
using System.Text;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Devices.Nvr6k;
using Quasaren.Common.Interfaces.Devices;
using System.Diagnostics;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Event list for displaying logs
    /// </summary>
    public partial class CtrlEventList : UserControl
    {
        #region Properties

        /// <summary>
        /// Message shown after a grid export succeeds, used for both the CSV and the tab-separated
        /// branch of SaveLogs.
        /// </summary>
        private string text_FileSuccesSaved2Csv = "File successfuly saved.";

        /// <summary>
        /// The single filter handed to both grids by SetLogFilter and used by every local query;
        /// remote queries get a translated clone. The LogFilter property can replace it whole when
        /// LogFilters.xml loads.
        /// </summary>
        LogFilter _logFilter = new LogFilter(true);

        /// <summary>
        /// Category of the selected tab, matching tab 0 at start; switchLogView, refreshLogView,
        /// the save handlers and the context menu all dispatch on it.
        /// </summary>
        LogCategory _logCategory = LogCategory.ApplicationLog;
        /// <summary>
        /// Supplies DbSettings.rowsPerPage for the page size and all paging arithmetic, so it must
        /// be set before any ShowLogs call.
        /// </summary>
        private DBViewSettings _dbViewSettings;

        /// <summary>
        /// One-shot paging requests: Previous and Next set _previous or _next, Go and Enter set
        /// _go, the filter dialog sets _find. CheckPageNumber reads them and clears all but _find,
        /// which ctrlNPicture_setFilters_Click clears after its reload.
        /// </summary>
        private bool _next = false;
        private bool _previous = false;
        private bool _go = false;
        private bool _find = false;
        /// <summary>
        /// Set by either grid's sort event and not cleared in this class, so after the first header
        /// click every DoRest reapplies the sort glyph.
        /// </summary>
        private bool _columnHeaderClicked = false;

        public LogFilter LogFilter
        {
            get { return _logFilter; }
            set
            {
                _logFilter = value;
                // A non-null filter is pushed into both grids at once; assigning null stores it
                // without touching the grids.
                if (_logFilter != null)
                    SetLogFilter();
            }
        }

        public DBViewSettings DbViewSettings
        {
            get { return _dbViewSettings; }
            set
            {
                _dbViewSettings = value;
            }
        }

        /// <summary>
        /// Lower-cased search box text, passed to every local and remote query and to the export.
        /// </summary>
        private string SearchText
        {
            get { return txtSearch.Text.ToLower(); }
        }

        #endregion  
   
        #region Constructor, Destructor

        /// <summary>
        /// Initializes
        /// </summary>
        public CtrlEventList()
        {

            // TranslateStrings runs before the controls exist and TranslateControls after them;
            // SetTexts then sets the menu, refresh and search texts from StaticTexts.
            Globalizator.Globalizator.TranslateStrings(this);
            InitializeComponent();

            InitializeControlsColor();

            // Outside test mode the search box and its label start hidden; DisableEnableButtons
            // sets their Visible again whenever a tab is selected.
            if (!Common.Static.Version.TestMode)
            {
                txtSearch.Visible = false;
                lbSearch.Visible = false;
            }

            Globalizator.Globalizator.TranslateControls(this);
            SetTexts();

            // CtrlFilter.SaveButtonClickedEvent is reached through the type name, so it is a
            // static event; Dispose unsubscribes it so a disposed control stops receiving it.
            ctrlLogList_applicationLogs.SortEvent += ctrlLogList_applicationLogs_sortEvent;
            ctrlLogList_deviceLogs.SortEvent += ctrlLogList_deviceLogs_sortEvent;
            CtrlFilter.SaveButtonClickedEvent += CtrlFilter_SaveButtonClickedEvent;

            // The pickers start at today 00:00 to today 23:59. Only the clock part of the time
            // pickers is read later (refreshLogView takes Hour, Minute and Second), so the year
            // and day given to them do not matter.
            dateTimePicker_logsDateFrom.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dateTimePicker_logsDateTo.Value = DateTime.Now.Date;

            dateTimePicker_logsTimeFrom.Value = new DateTime(DateTime.Now.Year, 12, 31, 0, 0, 0);
            var time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 0);
            dateTimePicker_logsTimeTo.Value = time; 

            // Order matters: the filter is first filled with every known channel and user and
            // handed to the grids, then replaced by LogFilters.xml if that file loads, and the
            // date range is set last, so a range stored in the file is overwritten on every start.
            ReadColumnOrder();
            FillLogFilterDeviceList();
            FillLogFilterUserList();
            SetLogFilter();

            LoadLogFilterFromFile();

            // Start is today at midnight from the date picker; end is the current moment, not the
            // 23:59 shown in the time picker.
            _logFilter.DateTimeStart = dateTimePicker_logsDateFrom.Value;
            _logFilter.DateTimeEnd = DateTime.Now;

            // Fills the server combo box before the first ShowLogs, which reads its selection;
            // index 0, "local", makes the first load local.
            ShowHideServer();

            if (Root.LogSystemObject != null)
            {
                try
                {
                    // _dbViewSettings must be assigned before ShowLogs reads rowsPerPage from it;
                    // an exception in the settings, the priorities or the first query is logged
                    // instead of ending construction.
                    _dbViewSettings = Root.LogSystemObject.DbViewSettings;
                    _logFilter.SetPriorities(_dbViewSettings.DbSettings);

                    ShowLogs(ctrlLogList_applicationLogs, _logCategory);
                }
                catch (Exception ex)
                {
                    Root.LogSystemObject.AddLogException(ex.ToString());
                }
            }

            CheckForOldConfigOrderFiles();

            // Open folder is disabled for non-admins; its click handler repeats the check.
            openContainingFoldernToolStripMenuItem.Enabled = Root.IsAdminCurrenUser;

        }

        /// <summary>
        /// Any save in a CtrlFilter reloads the current grid using the range in the pickers.
        /// </summary>
        void CtrlFilter_SaveButtonClickedEvent(object sender, EventArgs e)
        {
            refreshLogView();
        }

        #endregion Constructor, Destructor

        #region Methods

        /// <summary>
        /// Remove old NParameter file which are WorkFath dependent 
        /// </summary>
        public void CheckForOldConfigOrderFiles()
        {
            // Removes the column-order files of the older names only when the build's SubVersionNr
            // is 18 or lower.
            if (Common.Static.Version.SubVersionNr <= 18)
            {
                ctrlLogList_deviceLogs.RemoveConfigFile("DevColumnOrder.nconfig");
                ctrlLogList_deviceLogs.RemoveConfigFile("DevCO.nconfig");

                ctrlLogList_applicationLogs.RemoveConfigFile("AppColumnOrder.nconfig");
                ctrlLogList_applicationLogs.RemoveConfigFile("AppCO.nconfig");
            }
        }

        /// <summary>
        /// Called from wait_Tick with the polled RecordsPackage. Without permission it only shows a
        /// message. Otherwise it picks the grid by category (anything but DeviceLog goes to the
        /// application grid), switches that grid's menu to remote mode, stores the server's total
        /// record count for paging and shows the rows; DoRest then recomputes pages and restores
        /// the cursor.
        /// </summary>
        public void GotRemoteLogs(bool hasPermission, LogCategory logCategory, int allRecordsCount, DataTable dtEvents)
        {
            if (hasPermission)
            {
                CtrlLogList clog = (logCategory == LogCategory.DeviceLog ? ctrlLogList_deviceLogs : ctrlLogList_applicationLogs);
                clog.ChangeMenuToRemote(true);
                clog.RecordCount = allRecordsCount;
                DataTable dt = dtEvents;
                if (logCategory == LogCategory.DeviceLog)
                {
                    // Device rows arrive with the server's channel id in CHANNEL; SetByRemoteId
                    // rewrites name, device id and channel number with local values before
                    // display.
                    foreach (DataRow dr in dt.Rows)
                        SetByRemoteId(dr, Convert.ToInt32(dr["CHANNEL"]));

                    clog.ShowDeviceLogs(dt, 0);
                }
                else
                    clog.ShowApplicationLogs(dt, 0);

                DoRest(clog);
            }
            else
                DoNoPermission();
        }
        #endregion Methods


        #region Control Methods
        private void SearchTextClear()
        {
            // Called on every switch to a grid tab, so the new tab's first query has no search
            // text.
            txtSearch.Text = "";
        }
        private void InitializeControlsColor()
        {
            // Reapplies the palette colors after InitializeComponent, covering the same controls
            // the designer colors.
            tabControl_logs.BackColor = BasePalette.Graphite;
            ctrlLogList_applicationLogs.BackColor = BasePalette.Graphite;
            ctrlLogList_applicationLogs.ForeColor = BasePalette.TextDark;
            tabPage_applicationLogs.ForeColor = BasePalette.Gainsboro;
            ctrlLogList_deviceLogs.BackColor = BasePalette.Graphite;
            ctrlLogList_deviceLogs.ForeColor = BasePalette.TextDark;
            tabPage_deviceLogs.ForeColor = BasePalette.Gainsboro;
            tabPage_startScreenLog.ForeColor = BasePalette.Gainsboro;
            richTextBox_startText.BackColor = BasePalette.GrayLight;
            richTextBox_startText.ForeColor = BasePalette.TextDark;
            openContainingFoldernToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            openContainingFoldernToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            saveAsnToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            saveAsnToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            tabPage_stopScreenLog.ForeColor = BasePalette.Gainsboro;
            richTextBox_stopText.BackColor = BasePalette.GrayLight;
            richTextBox_stopText.ForeColor = BasePalette.TextDark;
            panel2.BackColor = BasePalette.Graphite;
            panel2.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_go.BackColor = BasePalette.DimGray;
            ctrlNPicture_nextLogs.BackColor = BasePalette.DimGray;
            ctrlNPicture_previousLogs.BackColor = BasePalette.DimGray;
            panel1.BackColor = BasePalette.Graphite;
            panel1.ForeColor = BasePalette.Gainsboro;
            btnRefreshLogs.BackColor = BasePalette.DimGray;
            ctrlNPicture_saveAs.BackColor = BasePalette.DimGray;
            ctrlNPicture_setFilters.BackColor = BasePalette.DimGray;
        }

        private void SetTexts()
        {
            saveAsnToolStripMenuItem.Text = StaticTexts.text_saveAs;
            openContainingFoldernToolStripMenuItem.Text = StaticTexts.text_openFolder;

            btnRefreshLogs.Text = StaticTexts.text_refresh;
            lbSearch.Text = StaticTexts.text_Descriptionfilter;
        }
        #endregion Control Methods

        #region QUASAREN Methods

        void ctrlLogList_applicationLogs_sortEvent(object sender, EventArgs e)
        {
            // Only a CtrlLogList sender triggers a reload; the flag makes DoRest restore the sort
            // glyph after the rows are replaced.
            if (sender is CtrlLogList)
            {
                _columnHeaderClicked = true;
                SortLogs(ctrlLogList_applicationLogs, _logCategory);
            }
        }

        void ctrlLogList_deviceLogs_sortEvent(object sender, EventArgs e)
        {
            if (sender is CtrlLogList)
            {
                _columnHeaderClicked = true;
                SortLogs(ctrlLogList_deviceLogs, _logCategory);
            }
        }

        /// <summary>
        /// Chooses the log source from the server combo box. An QuasarenDevice is queried asynchronously
        /// and the result arrives later through GotRemoteLogs. An Nvr6kDev is queried
        /// synchronously. Anything else, including the "local" string entry, reads the local
        /// database.
        /// </summary>
        private void ShowLogs(CtrlLogList ctrlLogList, LogCategory lc)
        {
            // Local and remote loads reset this cursor in DoRest or ClearWait.
            Cursor.Current = Cursors.WaitCursor;

            // A fresh grid, or one whose server changed, restarts at page 1, row 0.
            if (ctrlLogList.FirstUse)
            {
                ctrlLogList.PageNumber = 1;
                ctrlLogList.Start = 0;
            }

            // Offset is the page size and Start the first row of the page, e.g. 100 rows per page
            // on page 3 gives Start 200.
            ctrlLogList.Offset = _dbViewSettings.DbSettings.rowsPerPage;

            // With the combo box hidden or on "local", SelectedItem is neither type, both casts
            // give null and the local database is read.
            QuasarenDevice dev = comboBoxServer.SelectedItem as QuasarenDevice;
            Nvr6kDev nvrDev = comboBoxServer.SelectedItem as Nvr6kDev;
            if (dev != null)
                ShowRemoteLogs(ctrlLogList, lc, dev, SearchText);
            else if (nvrDev == null)
                ShowLocalLogs(ctrlLogList, lc, SearchText);
                        
            if(nvrDev != null)
            {
                // The NVR query reads the pickers directly, not _logFilter, formatting the date as
                // yyyy-MM-dd plus the TimeSpan text hh:mm:ss, so a 23:59 time picker gives "...
                // 23:59:00". Search text, page counts and DoRest are not applied on this path.
                string dateFrom = dateTimePicker_logsDateFrom.Value.Date.ToString("yyyy-MM-dd") + " " + dateTimePicker_logsTimeFrom.Value.TimeOfDay.ToString();
                string dateTo = dateTimePicker_logsDateTo.Value.Date.ToString("yyyy-MM-dd") + " " + dateTimePicker_logsTimeTo.Value.TimeOfDay.ToString();
                string lang = global::Quasaren.Globalizator.Save.LangPrefix;
                DataTable events = nvrDev.GetLogsFromDevice(dateFrom, dateTo, lang);
                ctrlLogList.ShowDeviceLogs(events, 0);
            }
        }

        private void ShowRemoteLogs(CtrlLogList ctrlLogList, LogCategory lc, QuasarenDevice dev, string SearchWord)
        {
            object o = dev;
            // A new request is skipped while the wait timer is still enabled, so only one remote
            // response is awaited at a time.
            if (dev != null && (_wait == null || !_wait.Enabled))
            {
                if (dev.IsConnected)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The request carries the grid's paging and sort state and a filter whose ids
                    // are translated to the server's; rows come back later through the server's
                    // RecordsPack.
                    Root.LogSystemObject.GetRemoteLogs(SearchWord, lc, ctrlLogList.Start, ctrlLogList.Offset, TranslateLogFilter(_logFilter), ctrlLogList.OrderBy, ctrlLogList.AscOrder, ctrlLogList.OrderColumnName, ctrlLogList.OrderColumnIndex, o);
                    StartWaitForResponse(dev);
                }
                else
                    NMessageBox.ShowF(StaticTexts.text_noConnection);
            }
        }

        /// <summary>
        /// Works on a clone so _logFilter keeps local ids. Each local (device, camera) pair is
        /// looked up among a local QuasarenDevice's channels by QuasarenId and replaced by that
        /// stream's remote owner and stream ids; pairs whose device is not a QuasarenDevice or
        /// whose camera is not found are left out of the clone.
        /// </summary>
        private LogFilter TranslateLogFilter(LogFilter logFilter)
        {
            LogFilter tmpFilter = logFilter.Clone() as LogFilter;
            List<LogFilterCamera> listF = tmpFilter.DevID;
            tmpFilter.DevID = new List<LogFilterCamera>();
            foreach (LogFilterCamera localCamera in listF)
            {
                QuasarenDevice dev = Root.BaseQuasarenRoot.Devices.GetById(localCamera.DeviceID) as QuasarenDevice;
                if (dev != null)
                {
                    QuasarenStream cam = (dev.Channels.Cast<QuasarenStream>().Where(c => c.QuasarenId == localCamera.ObjectID)).FirstOrDefault();
                    if (cam != null)
                        tmpFilter.DevID.Add(new LogFilterCamera(cam.RemoteOwnerNMSid, cam.RemoteNMSid));
                }
            }
            return tmpFilter;
        }

        #region wait
        /// <summary>
        /// Polling state for one remote request: the timer, the server whose RecordsPack is polled,
        /// and the ticks elapsed.
        /// </summary>
        Timer _wait;
        QuasarenDevice _server;
        int _timerCount = 0;

        private void StartWaitForResponse(QuasarenDevice dev)
        {
            // The timer is created once and reused; Tick is attached on each start and detached in
            // ClearWait, so the handler is attached once per request.
            if (_wait == null)
                _wait = new Timer();

            _wait.Enabled = false;
            _wait.Interval = 200;
            _wait.Tick += wait_Tick;
            _server = dev;
            _wait.Enabled = true;
        }

        private void wait_Tick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Each tick reads the server's RecordsPack; a non-null package ends the wait and goes
            // to GotRemoteLogs.
            RecordsPackage package = _server.RecordsPack;
            _timerCount++;
            if (package != null)
            {
                ClearWait();
                GotRemoteLogs(package.HasPermission, package.LogCategory, package.AllRecordCount, package.DT);
            }
            else
            {
                // The timeout is counted in ticks: 10000 / 200 gives 50, so the error shows on the
                // 51st empty tick, about 10.2 seconds after the request.
                if (_timerCount > 10000 / _wait.Interval)
                {
                    ClearWait();
                    NMessageBox.ShowF(StaticTexts.text_remoteLogError);
                }
            }
        }

        private void ClearWait()
        {
            // Stopping the timer and detaching the handler before GotRemoteLogs runs lets a later
            // ShowRemoteLogs start a fresh wait.
            _wait.Enabled = false;
            _server = null;
            _wait.Tick -= wait_Tick;
            _timerCount = 0;

            Cursor.Current = Cursors.Default;
        }

        private void DoNoPermission()
        {
            NMessageBox.ShowF(StaticTexts.text_userDoesntHavePermissionToServerLogs);
            Cursor.Current = Cursors.Default;
        }
        #endregion wait

        private void PagesCounts(CtrlLogList ctrlLogList)
        {
            // Pages are the ceiling of records over rows per page, e.g. 250 records at 100 per
            // page give 2.5, so 3 pages; the initial RecordCount of -1 gives 0 pages.
            double exactPages = (double)ctrlLogList.RecordCount / _dbViewSettings.DbSettings.rowsPerPage;
            ctrlLogList.NumberOfPages = (int)Math.Ceiling(exactPages);
            CheckPageNumber(ctrlLogList);
        }

        private void DoRest(CtrlLogList ctrlLogList)
        {
            // Finishes every local and remote grid load: restores the sort glyph after a header
            // click, refreshes the page label and buttons, and marks the grid as used so later
            // loads keep its page.
            if (_columnHeaderClicked)
                ctrlLogList.SetSortGlyphDirection();

            UpdatePagesInfoAndButtons(ctrlLogList);
            ctrlLogList.FirstUse = false;
            Cursor.Current = Cursors.Default;
        }

        private void SetByRemoteId(DataRow dr, int remoteId)
        {
            // Scans every channel of the selected server; a QuasarenStream whose RemoteNMSid
            // equals the row's id supplies local names and ids, and CHANNEL becomes the zero-based
            // Number plus 1. The loop does not stop at a match, so the last matching channel wins,
            // and rows with no match keep the server's values.
            QuasarenDevice server = comboBoxServer.SelectedItem as QuasarenDevice;
            if (server != null)
            {
                foreach (ICameraStream cam in server.Channels)
                {
                    QuasarenStream c = cam as QuasarenStream;
                    if (c != null && c.RemoteNMSid == remoteId)
                    {
                        dr["DEVNAME"] = c.Device.Name;
                        dr["DEVICES_ID"] = c.Device.QuasarenId;
                        dr["CHANNELNAME"] = c.Name;
                        dr["CHANNEL"] = c.Number + 1;
                    }
                }
            }
        }

        private void ShowLocalLogs(CtrlLogList ctrlLogList, LogCategory lc, string searchWord)
        {
            // Counts first, so PagesCounts can turn pending paging flags into a new Start before
            // the page of rows is fetched with that Start.
            if (lc == LogCategory.DeviceLog)
            {
                // Local device rows use the local menu; remote loads switch it with
                // ChangeMenuToRemote(true).
                ctrlLogList.ChangeMenuToRemote(false);
                ctrlLogList.RecordCount = Root.LogSystemObject.CountLogDevice(_logFilter, searchWord);
                PagesCounts(ctrlLogList);
                DataTable events = Root.LogSystemObject.GetDeviceLogs(SearchText, ctrlLogList.Start, ctrlLogList.Offset, _logFilter, ctrlLogList.OrderBy, ctrlLogList.AscOrder, ctrlLogList.OrderColumnName, ctrlLogList.OrderColumnIndex);
                ctrlLogList.ShowDeviceLogs(events, 0);
            }

            if (lc == LogCategory.ApplicationLog)
            {
                ctrlLogList.RecordCount = Root.LogSystemObject.CountLogApplication(_logFilter);
                PagesCounts(ctrlLogList);
                DataTable appevents = Root.LogSystemObject.GetApplicationLogs(SearchText, ctrlLogList.Start, ctrlLogList.Offset, _logFilter, ctrlLogList.OrderBy, ctrlLogList.AscOrder, ctrlLogList.OrderColumnName, ctrlLogList.OrderColumnIndex);
                ctrlLogList.ShowApplicationLogs(appevents, 0);
            }
            // DoRest runs PagesCounts again; by then the Next, Previous and Go flags are cleared,
            // so this pass does not move the page again.
            DoRest(ctrlLogList);
        }

        private void SortLogs(CtrlLogList ctrlLogList, LogCategory lc)
        {
            // Reloads with the grid's current sort column and direction, then sorts the shown rows
            // by the same column.
            refreshLogView();
            ctrlLogList.SortLogBy(ctrlLogList.OrderColumnName, ctrlLogList.AscOrder);
        }

        private void ShowHideServer()
        {
            // Only QuasarenDevice and Nvr6kDev items can be log sources. Index 0 is the plain string
            // "local", so the as-casts in ShowLogs return null for it.
            var devices = Root.BaseQuasarenRoot.Devices.Devices.Where(dev => dev is QuasarenDevice).Select(dev => dev as QuasarenDevice);
            var devices1 = Root.BaseQuasarenRoot.Devices.Devices.Where(dev => dev is Nvr6kDev).Select(dev => dev as Nvr6kDev);
            QuasarenDevice[] items = devices.ToArray();
            Nvr6kDev[] items1 = devices1.ToArray();
            // Without any QuasarenDevice or Nvr6kDev the combo box stays hidden and empty, so
            // ShowLogs reads locally. Setting SelectedIndex to 0 raises SelectedIndexChanged,
            // which marks the device grid as fresh.
            if (items.Count() > 0 || items1.Count() > 0)
            {
                labelServer.Visible = true;
                comboBoxServer.Visible = true;
                comboBoxServer.Items.Clear();
                comboBoxServer.Items.Add("local");
                comboBoxServer.Items.AddRange(items);
                comboBoxServer.Items.AddRange(items1);                
                comboBoxServer.SelectedIndex = 0;
            }
            else
            {
                labelServer.Visible = false;
                comboBoxServer.Visible = false;
            }
        }

        private void refreshLogView()
        {
            // The range joins the date pickers' day with the time pickers' clock, e.g. day D with
            // time 23:59 gives D 23:59:00; the Kind comes from the time picker.
            _logFilter.DateTimeStart = new DateTime(dateTimePicker_logsDateFrom.Value.Year, dateTimePicker_logsDateFrom.Value.Month, dateTimePicker_logsDateFrom.Value.Day, dateTimePicker_logsTimeFrom.Value.Hour, dateTimePicker_logsTimeFrom.Value.Minute, dateTimePicker_logsTimeFrom.Value.Second, dateTimePicker_logsTimeFrom.Value.Kind);
            _logFilter.DateTimeEnd = new DateTime(dateTimePicker_logsDateTo.Value.Year, dateTimePicker_logsDateTo.Value.Month, dateTimePicker_logsDateTo.Value.Day, dateTimePicker_logsTimeTo.Value.Hour, dateTimePicker_logsTimeTo.Value.Minute, dateTimePicker_logsTimeTo.Value.Second, dateTimePicker_logsTimeTo.Value.Kind);

            // Only the two grid categories reload; on a text tab this just updates the filter
            // range.
            switch (_logCategory)
            {
                case LogCategory.ApplicationLog:
                    ShowLogs(ctrlLogList_applicationLogs, _logCategory);
                    break;
                case LogCategory.DeviceLog:
                    ShowLogs(ctrlLogList_deviceLogs, _logCategory);
                    break;
            }
        }

        private void ctrlNPicture_previousLogs_Click(object sender, EventArgs e)
        {
            // Sets only a request flag; CheckPageNumber moves the page when counts are recomputed.
            _next = false;
            _previous = true;
            switchLogView();
        }

        private void ctrlNPicture_nextLogs_Click(object sender, EventArgs e)
        {
            _next = true;
            _previous = false;
            switchLogView();
        }

        private void switchLogView()
        {
            // Unlike refreshLogView this keeps the filter's current date range; any category other
            // than DeviceLog reloads the application grid.
            switch (_logCategory)
            {
                case LogCategory.ApplicationLog:
                    ShowLogs(ctrlLogList_applicationLogs, _logCategory);
                    break;
                case LogCategory.DeviceLog:
                    ShowLogs(ctrlLogList_deviceLogs, _logCategory);
                    break;
                default:
                    ShowLogs(ctrlLogList_applicationLogs, _logCategory);
                    break;
            }
        }

        private void ctrlNPicture_go_Click(object sender, EventArgs e)
        {
            _go = true;
            switchLogView();
        }

        private void numericUpDown_showLogsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the page box acts like Go.
            if (e.KeyCode == Keys.Enter)
            {
                _go = true;
                switchLogView();
            }
        }

        private void EnableDisableButtons(CtrlLogList ctrlLogList)
        {
            // Later checks override earlier ones: page 1 of 1 first enables Next (page == 1), then
            // the last check disables both; page 2 of 3 enables both; page 3 of 3 enables only
            // Previous.
            if (ctrlLogList.PageNumber > 1 && ctrlLogList.PageNumber < ctrlLogList.NumberOfPages)
            {
                ctrlNPicture_nextLogs.Enabled = true;
                ctrlNPicture_previousLogs.Enabled = true;
            }

            if (ctrlLogList.PageNumber == ctrlLogList.NumberOfPages)
            {
                ctrlNPicture_nextLogs.Enabled = false;
                ctrlNPicture_previousLogs.Enabled = true;
            }

            if (ctrlLogList.PageNumber == 1)
            {
                ctrlNPicture_nextLogs.Enabled = true;
                ctrlNPicture_previousLogs.Enabled = false;
            }

            if (ctrlLogList.PageNumber == 1 && ctrlLogList.NumberOfPages == 1)
            {
                ctrlNPicture_nextLogs.Enabled = false;
                ctrlNPicture_previousLogs.Enabled = false;
            }
        }

        private void CheckPageNumber(CtrlLogList ctrlLogList)
        {
            // The page box maximum follows the page count but never drops below 1, its minimum;
            // with 0 records it is 1.
            numericUpDown_showLogsFrom.Maximum = Math.Max(1, ctrlLogList.NumberOfPages);

            // Next and Previous are ignored on a fresh grid, which stays on page 1.
            if (!ctrlLogList.FirstUse)
            {
                if (_next)
                {
                    ctrlLogList.PageNumber += 1;
                    ctrlLogList.Start = (ctrlLogList.PageNumber - 1) * _dbViewSettings.DbSettings.rowsPerPage;

                    // A Start beyond the last record steps back one page, e.g. 250 records, 100
                    // per page, page 4 gives Start 300, which becomes 200; the clamp below then
                    // brings the page number back to 3.
                    if (ctrlLogList.Start > ctrlLogList.RecordCount)
                        ctrlLogList.Start -= _dbViewSettings.DbSettings.rowsPerPage;
                    _next = false;
                }

                if (_previous)
                {
                    ctrlLogList.PageNumber -= 1;
                    ctrlLogList.Start = (ctrlLogList.PageNumber - 1) * _dbViewSettings.DbSettings.rowsPerPage;
                    _previous = false;
                }
            }

            if (_go)
            {
                // Go jumps to the page typed in the box: page 5 at 100 rows gives Start 400.
                ctrlLogList.Start = (int)(numericUpDown_showLogsFrom.Value - 1) * _dbViewSettings.DbSettings.rowsPerPage;
                ctrlLogList.PageNumber = (int)numericUpDown_showLogsFrom.Value;
                _go = false;
            }

            // After the filter dialog the view restarts at page 1 and the page box is reset;
            // otherwise a page beyond the current count is clamped to the last one, for example
            // page 5 becomes 2 when a narrower filter leaves 2 pages.
            if (_find)
            {
                ctrlLogList.Start = 0;
                ctrlLogList.PageNumber = 1;
                numericUpDown_showLogsFrom.Value = 1;
            }
            else
            {
                if (ctrlLogList.PageNumber > numericUpDown_showLogsFrom.Maximum)
                {
                    ctrlLogList.Start = (int)(numericUpDown_showLogsFrom.Maximum - 1) * _dbViewSettings.DbSettings.rowsPerPage;
                    ctrlLogList.PageNumber = (int)numericUpDown_showLogsFrom.Maximum;
                }
            }
        }

        private void UpdatePagesInfoAndButtons(CtrlLogList ctrlLogList)
        {
            PagesCounts(ctrlLogList);
            // Shows the current page over the count, such as "2/3" after the translated page word.
            label_page.Text = StaticTexts.text_page + " " + ctrlLogList.PageNumber.ToString() + "/" + ctrlLogList.NumberOfPages.ToString();
            EnableDisableButtons(ctrlLogList);
        }

        private void DisableEnableButtons(bool enabled, bool isCtrlLogList)
        {
            // Grid tabs turn all paging, filter, date and server controls and the search box on,
            // and text tabs turn them off. Save as ends up enabled in both uses: (true, true) sets
            // it to true and (false, false) sets it to !false.
            ctrlNPicture_go.Enabled = enabled;
            ctrlNPicture_nextLogs.Enabled = enabled;
            ctrlNPicture_previousLogs.Enabled = enabled;
            btnRefreshLogs.Enabled = enabled;
            lbSearch.Visible = enabled;  
            txtSearch.Visible = enabled;
            if (!isCtrlLogList)
                ctrlNPicture_saveAs.Enabled = !enabled;
            else
                ctrlNPicture_saveAs.Enabled = enabled;
            ctrlNPicture_setFilters.Enabled = enabled;
            numericUpDown_showLogsFrom.Enabled = enabled;
            dateTimePicker_logsDateFrom.Enabled = enabled;
            dateTimePicker_logsDateTo.Enabled = enabled;
            dateTimePicker_logsTimeFrom.Enabled = enabled;
            dateTimePicker_logsTimeTo.Enabled = enabled;
            comboBoxServer.Enabled = enabled;
        }

        private void tabControl_logs_Selected(object sender, TabControlEventArgs e)
        {
            // Tab indexes follow the designer order: 0 application, 1 device, 2 start screen, 3
            // stop screen. Grid tabs reload on every selection and text tabs reread their file.
            switch (e.TabPageIndex)
            {
                case 0:
                    _logCategory = LogCategory.ApplicationLog;
                    DisableEnableButtons(true, true);
                    setCtrlLogListCategory(ctrlLogList_applicationLogs, _logCategory);
                    SearchTextClear();
                    ShowLogs(ctrlLogList_applicationLogs, _logCategory);
                    break;
                case 1:
                    _logCategory = LogCategory.DeviceLog;
                    DisableEnableButtons(true, true);
                    setCtrlLogListCategory(ctrlLogList_deviceLogs, _logCategory);
                    SearchTextClear();
                    ShowLogs(ctrlLogList_deviceLogs, _logCategory);
                    break;
                case 2:
                    _logCategory = LogCategory.StartScreenLog;
                    DisableEnableButtons(false, false);
                    ReadFileToRichTextBox(Paths.GetLogPath("StartScreen.txt"), richTextBox_startText);
                    break;
                case 3:
                    _logCategory = LogCategory.StopScreenLog;
                    DisableEnableButtons(false, false);
                    ReadFileToRichTextBox(Paths.GetLogPath("StopScreen.txt"), richTextBox_stopText);
                    break;
            }
        }

        private void ReadFileToRichTextBox(string fileName, RichTextBox rtb)
        {
            // A missing file leaves the box with its previous contents; otherwise it shows the
            // last write time, a blank line, then the whole file.
            if (File.Exists(fileName))
            {
                FileInfo fi = new FileInfo(fileName);
                rtb.Text = StaticTexts.text_lastModificationDate + " " + fi.LastWriteTime.ToString() + "\n\n";
                rtb.AppendText(File.ReadAllText(fileName));
            }
        }

        private void setCtrlLogListCategory(CtrlLogList ctrlLogList, LogCategory lc)
        {
            ctrlLogList.LogCategory = lc;
        }

        private void SetLogFilter()
        {
            // Both grids get _logFilter; this runs whenever the filter is replaced through the
            // property and once during construction.
            ctrlLogList_applicationLogs.LogFilter = _logFilter;
            ctrlLogList_deviceLogs.LogFilter = _logFilter;
        }

        #region new filter methods
        private void FillLogFilterUserList()
        {
            // Does nothing without a base root; otherwise the filter gets the ID of every user of
            // every group, a user appearing once per group it is in.
            if (Root.BaseQuasarenRoot == null)
                return;

            List<int> usrLst = new List<int>();
            for (int i = 0; i < Root.BaseQuasarenRoot.UserManager.AllGroups.Count; i++)
            {
                for (int i2 = 0; i2 < Root.BaseQuasarenRoot.UserManager.AllGroups[i].Users.Count; i2++)
                {
                    usrLst.Add(Root.BaseQuasarenRoot.UserManager.AllGroups[i].Users[i2].ID);
                }
            }
            _logFilter.UserID = usrLst;
        }

        private void FillLogFilterDeviceList()
        {
            if (Root.BaseQuasarenRoot == null)
                return;

            // Builds one (device QuasarenId, channel QuasarenId) pair per channel of every device
            // and replaces the filter's device list with it, so the filter starts with every
            // channel listed.
            List<LogFilterCamera> list = new List<LogFilterCamera>();
            for (int i = 0; i < Root.BaseQuasarenRoot.Devices.Devices.Count; i++)
            {
                for (int i2 = 0; i2 < Root.BaseQuasarenRoot.Devices.Devices[i].Channels.Count; i2++)
                {
                    LogFilterCamera lo = new LogFilterCamera(Root.BaseQuasarenRoot.Devices.Devices[i].QuasarenId, (Root.BaseQuasarenRoot.Devices.Devices[i].Channels[i2] as Common.Interfaces.Devices.ICamera).QuasarenId);
                    list.Add(lo);
                }
            }

            _logFilter.DevID = list;
        }
        #endregion

        #endregion

        #region Xls, CSV files saving and export header methods


        private void SaveToXls(DataTable dt, bool header, String filePathName)
        {
            // Writes tab-separated text in ISO-8859-13, each value wrapped in double quotes;
            // header captions are written as quote, space, caption, space, quote. The using block
            // closes the file even when a write throws.
            using (var exportData = new StreamWriter(filePathName, false, Encoding.GetEncoding("iso-8859-13")))
            {
                String st;
                if (header)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        sb.AppendFormat("\" {0} \"", dt.Columns[i].Caption);
                        if (i < dt.Columns.Count - 1)
                            sb.Append('\t');
                    }

                    exportData.WriteLine(sb.ToString());
                }

                for (int rowsCount = 0; rowsCount < dt.Rows.Count; rowsCount++)
                {
                    
                    String[] strings = dt.Rows[rowsCount].ItemArray.Select(x => "\"" + x + "\"").ToArray();
                    st = string.Join("\t", strings);
                    exportData.WriteLine(st);
                }
                exportData.Flush();
            }
        }


        private void SaveToCsvFile(DataTable dt, bool header, String filePathName)
        {

            // Writes semicolon-separated values in ISO-8859-13, each field in double quotes and
            // each line ended by a single \n; rowsToCsvFormat builds the data lines.
            var exportData = new StreamWriter(filePathName, false, Encoding.GetEncoding("iso-8859-13"));
            String st;
            if (header)
            {
                //Write header - Caption

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    st = "\"" + dt.Columns[i].Caption + "\"";
                    exportData.Write(st);
                    if (i < dt.Columns.Count - 1)
                        exportData.Write(';');
                    else
                        exportData.Write('\n');
                }
            }

            //Write data

            for (int rowsCount = 0; rowsCount < dt.Rows.Count; rowsCount++)
            {
                st = rowsToCsvFormat(dt.Rows[rowsCount]);
                exportData.Write(st);
            }
            exportData.Flush();
            exportData.Close();
        }

        private string rowsToCsvFormat(DataRow row)
        {
            // A row with values a and b gives "a";"b" followed by \n; null or DBNull values become
            // empty quotes.
            string s = "";

            for (int i = 0; i < row.ItemArray.Length; i++)
            {
                s = s + "\"" + row.ItemArray[i] + "\"";

                if (i < row.ItemArray.Length - 1)
                    s = s + ";";
                else
                    s = s + "\n";
            }

            return s;
        }

        private void ctrlNPicture_saveAs_Click(object sender, EventArgs e)
        {
            switch (_logCategory)
            {
                case LogCategory.ApplicationLog:
                    // The file name is the category plus year, month and day without zero padding,
                    // so month 3 day 5 append "35" after the year.
                    SaveLogs("ApplicationLogs_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString(), ctrlLogList_applicationLogs);
                    break;
                case LogCategory.DeviceLog:
                    SaveLogs("DeviceLogs_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString(), ctrlLogList_deviceLogs);
                    break;
                case LogCategory.StartScreenLog:
                    // On the text tabs the saved text includes the modification-date header that
                    // ReadFileToRichTextBox put at the top.
                    SaveScreens("StartScreen", richTextBox_startText.Text);
                    break;
                case LogCategory.StopScreenLog:
                    SaveScreens("StopScreen", richTextBox_stopText.Text);
                    break;
            }
        }

        private void SaveLogs(String fileName, CtrlLogList ctrlLogList)
        {
            NSaveFileDialog sfd = new NSaveFileDialog();
            sfd.DefaultExt = "csv|xls";
            sfd.Filter = "csv files (*.csv)|*.csv|(*.xls)|*.xls";
            sfd.AddExtension = true;
            sfd.InitialDirectory = Paths.AppDataDirectory;
            sfd.FileName = fileName;

            // Cancelling the dialog does nothing; any exception during export is logged and
            // reported with the CannotExportLog code.
            if (sfd.ShowDialog())
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    // The tab-separated writer is chosen only when DefaultExt reads exactly
                    // "*.xls" after the dialog; any other value, including the "csv|xls" set
                    // above, writes CSV.
                    if (sfd.DefaultExt == "*.xls")
                        SaveToXls(ctrlLogList.Fill2CSVExport(_logCategory, SearchText), true, sfd.FileName);
                    else
                        SaveToCsvFile(ctrlLogList.Fill2CSVExport(_logCategory, SearchText), true, sfd.FileName);

                    NMessageBox.ShowF(text_FileSuccesSaved2Csv, StaticTexts.text_CaptionInformation, NMessageBoxButtons.OK, NMessageBoxIcons.Information);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    Root.LogSystemObject.AddLogException(ex.ToString());
                    NMessageBox.ShowF("Error code: " + ReturnCode.CannotExportLog.ToString() + " ", StaticTexts.text_CaptionError, NMessageBoxButtons.OK, NMessageBoxIcons.Error);
                }
            }
        }

        private void SaveScreens(string fileName, string text)
        {
            NSaveFileDialog sfd = new NSaveFileDialog();
            sfd.InitialDirectory = Paths.AppDataDirectory;
            sfd.Filter = "TXT|*.txt";
            sfd.DefaultExt = "txt";
            sfd.FileName = fileName;

            if (sfd.ShowDialog())
            {
                try
                {
                    File.WriteAllText(sfd.FileName, text);
                }
                catch (Exception ex)
                {
                    // A write failure is logged and reported as an access problem naming the
                    // chosen file.
                    Root.LogException(ex);
                    Messager.MsgShow(this, StaticTexts.text_unathorizedAccess + Environment.NewLine + StaticTexts.text_cantCreate + " " + sfd.FileName, MessageType.None);
                }
            }
        }

        #endregion Xls, CSV files saving and export header methods

        private void changeDataTimeFrom()
        {
            _logFilter.DateTimeStart = new DateTime(dateTimePicker_logsDateFrom.Value.Year, dateTimePicker_logsDateFrom.Value.Month, dateTimePicker_logsDateFrom.Value.Day, dateTimePicker_logsTimeFrom.Value.Hour, dateTimePicker_logsTimeFrom.Value.Minute, dateTimePicker_logsTimeFrom.Value.Second, dateTimePicker_logsTimeFrom.Value.Kind);

            if (_logFilter.DateTimeStart > _logFilter.DateTimeEnd)
                _logFilter.DateTimeStart = _logFilter.DateTimeEnd;
        }

        private void changeDataTimeTo()
        {
            _logFilter.DateTimeEnd = new DateTime(dateTimePicker_logsDateTo.Value.Year, dateTimePicker_logsDateTo.Value.Month, dateTimePicker_logsDateTo.Value.Day, dateTimePicker_logsTimeTo.Value.Hour, dateTimePicker_logsTimeTo.Value.Minute, dateTimePicker_logsTimeTo.Value.Second, dateTimePicker_logsTimeTo.Value.Kind);

            if (_logFilter.DateTimeStart > _logFilter.DateTimeEnd)
                _logFilter.DateTimeStart = _logFilter.DateTimeEnd;
        }

        private void dateTimePicker_logsDateFrom_ValueChanged(object sender, EventArgs e)
        {
            changeDataTimeFrom();
        }

        private void dateTimePicker_logsTimeFrom_ValueChanged(object sender, EventArgs e)
        {
            changeDataTimeFrom();
        }

        private void dateTimePicker_logsDateTo_ValueChanged(object sender, EventArgs e)
        {
            changeDataTimeTo();
        }

        private void dateTimePicker_logsTimeTo_ValueChanged(object sender, EventArgs e)
        {
            changeDataTimeTo();
        }

        #region columns sorting
        public void SaveColumnOrder()
        {
            ctrlLogList_applicationLogs.SaveColumnOrderFile();
            ctrlLogList_deviceLogs.SaveColumnOrderFile();
        }

        public void ReadColumnOrder()
        {
            // Each grid reads its column order from the file named by its ColumnOrderFileName,
            // "AppColumnInfo" or "DevColumnInfo" as set in the designer.
            ctrlLogList_applicationLogs.ReadColumnOrderFile(ctrlLogList_applicationLogs.ColumnOrderFileName);
            ctrlLogList_deviceLogs.ReadColumnOrderFile(ctrlLogList_deviceLogs.ColumnOrderFileName);
        }

        #endregion

        #region Log Filter 
        private void SaveLogFilter2File()
        {
            string fileName = Paths.GetConfigurationPath("LogFilters.xml");
            try
            {
                // The filter is marked saved before storing it in LogFilters.xml; a failure is
                // only logged, and the filter still applies for this session.
                _logFilter.IsSaved = true;
                Storage.Save(fileName, _logFilter);
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException(ex.ToString());
            }
        }

        private void LoadLogFilterFromFile()
        {
            try
            {
                string fileName = Paths.GetConfigurationPath("LogFilters.xml");

                if (File.Exists(fileName))
                {
                    LogFilter _tmpLogFilter;
                    // If the file loads, the property setter replaces _logFilter and passes it to
                    // both grids; the color table is then aligned with LogType whether or not the
                    // load succeeded.
                    if (Storage.Load(fileName, out _tmpLogFilter))
                        LogFilter = _tmpLogFilter;

                    AddMissingLogs(LogFilter);
                    RemoveNonexistentLogs(LogFilter);
                }
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException(ex.ToString());
            }
        }

        /// <summary>
        /// The dialog edits _logFilter itself. The filter is saved (LogFilters.xml) and the list
        /// reloaded only when the filter button returns OK, and _find makes that reload start on
        /// page 1.
        /// </summary>
        private void ctrlNPicture_setFilters_Click(object sender, EventArgs e)
        {
            using (FormFilter2 ff = new FormFilter2())
            {
                // Only a remote QuasarenDevice is passed to the dialog; for local or NVR sources
                // ServerDev stays unset.
                QuasarenDevice dev = comboBoxServer.SelectedItem as QuasarenDevice;
                if (dev != null)
                    ff.ServerDev = dev;
                ff.LogFilter = _logFilter;
                ff.ShowDialog();
                _find = true;
                if (ff.FilterButtonClicked == DialogResult.OK)
                {
                    SaveLogFilter2File();
                    refreshLogView();
                }
                _find = false;
            }
        }
        #endregion

        private void btnRefreshLogs_Click(object sender, EventArgs e)
        {
            refreshLogView();
        }

        private void openContainingFoldernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Root.IsAdminCurrenUser)
                return;

            // Explorer's /select, argument opens the log folder with the file highlighted; only
            // the two text tabs do anything here.
            switch (_logCategory)
            {
                case LogCategory.StartScreenLog:
                    Process.Start("explorer.exe", "/select," + Paths.GetLogPath("StartScreen.txt"));
                    break;
                case LogCategory.StopScreenLog:
                    Process.Start("explorer.exe", "/select," + Paths.GetLogPath("StopScreen.txt"));
                    break;
            }
        }

        private void saveAsnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (_logCategory)
            {
                case LogCategory.StartScreenLog:
                    SaveScreens("StartScreen", richTextBox_startText.Text);
                    break;
                case LogCategory.StopScreenLog:
                    SaveScreens("StopScreen", richTextBox_stopText.Text);
                    break;
            }
        }

        private void comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the device grid is marked fresh, so its next load starts at page 1 for the new
            // source; the application grid keeps its page.
            ctrlLogList_deviceLogs.FirstUse = true;
        }


        private void AddMissingLogs(LogFilter filter)
        {
            try
            {
                // Adds an entry with the default color for each LogType value missing from
                // DLogsData, so a filter file lacking some types still covers them all; any
                // exception here is swallowed.
                foreach (LogType columnLogType in Enum.GetValues(typeof(LogType)))
                    if (!filter.DLogsData.Keys.Contains(columnLogType))
                        filter.DLogsData.Add(columnLogType, LogFilter.GetDefaultColor(columnLogType));
            }
            catch
            {

            }
        }

        private void RemoveNonexistentLogs(LogFilter filter)
        {
            List<LogType> forDelete = new List<LogType>();

            // Keys not defined in LogType are collected first and removed afterwards, because
            // removing from a dictionary while enumerating it throws.
            foreach (var value in filter.DLogsData)
            {
                List<LogType> listLogType = Enum.GetValues(typeof(LogType)).Cast<LogType>().ToList();

                if (!listLogType.Contains(value.Key))
                    forDelete.Add(value.Key);
            }

            foreach (LogType value in forDelete)
            {
                filter.DLogsData.Remove(value);
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CtrlFilter.SaveButtonClickedEvent -= CtrlFilter_SaveButtonClickedEvent;
            }
            // components holds the context menu, which InitializeComponent creates with this
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
