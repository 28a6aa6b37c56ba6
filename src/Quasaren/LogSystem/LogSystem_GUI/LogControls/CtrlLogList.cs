/*
 * Shows one page of application or device log records in a read-only grid and lets the operator
 * confirm records, open playback or live video for a record's camera, and keep a personal column
 * layout. A caller hands a DataTable to ShowDeviceLogs or ShowApplicationLogs. These add derived
 * text columns, bind the table, hide key columns, set translated headers and then reapply the
 * layout held in logColumnOrder. That layout is seeded from the grid on first use, replaced by
 * ReadColumnOrderFile, updated while the left button is held on the header row, and written out by
 * SaveColumnOrderFile. Rows are not reordered here: a header click stores the column and direction
 * and raises SortEvent for the owner. The owner must set LogCategory before binding, because it
 * picks the columns, menu items and confirm path.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Users;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;

using Quasaren.Forms.Controls;

using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Logs;

using Quasaren.Video;

using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.LogSystem.LogSystem_GUI.Forms;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{

    public partial class CtrlLogList : UserControl
    {
        /// <summary>
        /// Signature of SortEvent. The arguments carry no data, so a handler reads OrderColumnName,
        /// OrderColumnIndex and AscOrder back from the control.
        /// </summary>
        public delegate void SortEventHandler(object sender, EventArgs e);

        protected NContextMenu contextMenuColumns = new NContextMenu();

        /// <summary>
        /// Filter handed to the log queries in Fill2CSVExport. While it is null, that method
        /// returns an empty table with no columns.
        /// </summary>
        LogFilter logFilter;
        /// <summary>
        /// Decides which columns are configured, which context-menu items are offered and which
        /// confirm path runs. The owner sets it through the write-only LogCategory property.
        /// </summary>
        private LogCategory logCategory = LogCategory.Application;
        /// <summary>
        /// Paging window kept for the owner: start is the first record index, offset the page size
        /// and recordCount the total, with -1 meaning unknown. markAllAsRead works out how many
        /// grid rows to walk from recordCount minus start.
        /// </summary>
        private int start = 0, offset = 100, recordCount = -1;
        private int pageNumber = 1, numberOfPages = 1;
        /// <summary>
        /// While true and no layout file has been read, each bind seeds logColumnOrder from the
        /// grid's own columns. Only the FirstUse property changes it.
        /// </summary>
        private bool firstUse = true;
        /// <summary>
        /// Image-path placeholders meaning a record has no image. ShowablePathValue treats every
        /// other value, null included, as a link.
        /// </summary>
        public static string[] notShownPathValue = { "-none-", "-removed-" };
        private int lastViewedPage = 1;

        /// <summary>
        /// Name passed to Storage.Save when the layout is written. The setter ignores an empty
        /// string, so the previous name is kept.
        /// </summary>
        private string columnOrderFileName = "logsColumnInfo.xml";
        /// <summary>
        /// Becomes true once DoSort has stored a user-chosen column. While it is false, each bind
        /// and DataBindingComplete put the sort glyph on the default column.
        /// </summary>
        private bool orderBy = false;
        /// <summary>
        /// Flipped on every header click before DoSort runs, so the first click after construction
        /// gives ascending.
        /// </summary>
        private bool ascOrder = false;
        private string orderColumnName = "Added";
        /// <summary>
        /// Index into the grid's column collection that receives the sort glyph. It is an index
        /// into that collection, not a display position.
        /// </summary>
        private int orderColumnIndex = 1;
        public bool orderColumnChanged = false;
        /// <summary>
        /// Saved layout keyed by the grid column Name, which equals the DataTable column name after
        /// binding. Each entry holds a width, a visibility flag and a display index.
        /// </summary>
        private Dictionary<string, ColumnInfo> logColumnOrder = new Dictionary<string, ColumnInfo>();
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.ColumnConfigure colProperties = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.ColumnConfigure();
        /// <summary>
        /// Set once a layout file has loaded, so later binds stop overwriting the loaded layout
        /// with the grid's default widths and positions.
        /// </summary>
        bool readFromFile = false;
        /// <summary>
        /// Compared with the grid's row count on a right press. When the two are equal, Mark all as
        /// read is disabled.
        /// </summary>
        int readCount = 0;
        /// <summary>
        /// True while a Show method is binding and configuring columns. ColumnDisplayIndexChanged
        /// events raised by that work are then not stored as user changes.
        /// </summary>
        bool showLogs = false;
        /// <summary>
        /// Set by a left press on the header row and cleared by a left release there. Width and
        /// order changes reach logColumnOrder only while it is set.
        /// </summary>
        bool leftMouseButtonDown = false;
        public LogCategory LogCategory { set { logCategory = value; } }
        /// <summary>
        /// Negative values are stored as 0; for example, Start = -50 keeps 0.
        /// </summary>
        public int Start { get { return start; } set { start = value; if (start < 0) start = 0; } }
        public int Offset { get { return offset; } set { offset = value; } }
        public int RecordCount { get { return recordCount; } set { recordCount = value; } }
        /// <summary>
        /// A value above numberOfPages is cut down to it, and a negative one becomes 1. Set
        /// NumberOfPages first: with 3 pages, PageNumber = 5 stores 3.
        /// </summary>
        public int PageNumber { get { return pageNumber; } set { pageNumber = value; if (pageNumber > numberOfPages) pageNumber = numberOfPages; if (pageNumber < 0) pageNumber = 1; } }
        /// <summary>
        /// Zero becomes 1, so an empty result still counts as one page.
        /// </summary>
        public int NumberOfPages { get { return numberOfPages; } set { numberOfPages = value; if (numberOfPages == 0) numberOfPages = 1; } }
        public bool FirstUse { get { return firstUse; } set { firstUse = value; } }
        /// <summary>
        /// Zero or negative values are stored as 1.
        /// </summary>
        public int LastViewedPage { get { return lastViewedPage; } set { lastViewedPage = value; if (lastViewedPage <= 0) lastViewedPage = 1; } }

        public LogFilter LogFilter
        {
            set { logFilter = value; }
        }

        // Text
        string text_colPriority1Header = "Priority";
        /// <summary>
        /// Default captions for grid headers, the confirmed marker and the menu items. The
        /// constructor copies the menu captions onto the items, and the Show methods apply the
        /// header captions after every bind.
        /// </summary>
        string text_colConfirmed = "Confirmed";
        string text_colUser = "User";
        string text_colAdded = "Added";
        string text_colNote = "Note";
        string text_colConfirmNote = "Confirm note";
        string text_colConfirmDate = "Confirm date";
        string text_colDevice = "Device";
        string text_colChannel = "Channel";
        string text_colConfirmedBy = "Confirmed by";
        string text_colLogType = "Log type";
        string text_colDevIpAddress = "IP address";
        string text_confirmedYes = "Yes";
        string text_markAsRead = "Mark as read";
        string text_markAllAsRead = "Mark all as read";
        string text_playSelectedLog = "Play selected log";
        string text_liveViewFromCamera = "Live view from camera";
        string text_channelName = "Channel name";
        string text_video = "Video";

        // FormHint///////////////////////
        private FormHint formHint = new FormHint();
        // FormHint///////////////////////

        public NDataGridView Logs
        {
            // Exposes the grid typed as its base grid class, so the owner can read rows and
            // selection.
            get { return nDataGridView; }
        }
        public string ColumnOrderFileName
        {
            get { return columnOrderFileName; }
            set
            {
                // Only an empty string is filtered out; any other value replaces the file name
                // used by SaveColumnOrderFile.
                if (value != "")
                {
                    columnOrderFileName = value;
                }
            }
        }

        public bool OrderBy
        {
            get { return orderBy; }
            set { orderBy = value; }
        }
        public bool AscOrder
        {
            get { return ascOrder; }
            set { ascOrder = value; }
        }
        public string OrderColumnName
        {
            get { return orderColumnName; }
            set { orderColumnName = value; }
        }

        public int OrderColumnIndex
        {
            get { return orderColumnIndex; }
            set { orderColumnIndex = value; }
        }

        /// <summary>
        /// Raised by DoSort after orderColumnName, orderColumnIndex and orderBy have been updated.
        /// This control never reorders rows itself.
        /// </summary>
        public event SortEventHandler SortEvent;
        public void onSortEvent()
        {
            SortEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Order matters here: string translation runs before InitializeComponent, and the designer
        /// colours are then overwritten from the palette. After that the controls are translated,
        /// and the menu captions are finally replaced with the text fields.
        /// </summary>
        public CtrlLogList()
        {
            //Translate texts in designer
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");

            InitializeComponent();

            // Repeats the palette colours the designer already set, so the grid and control
            // colours come from the palette at run time.
            nDataGridView.BackgroundColor = BasePalette.Graphite;

            //Set header color
            if (nDataGridView.ColumnHeadersDefaultCellStyle != null)
            {
                nDataGridView.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
                nDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
            }
            //Set cell color
            if (nDataGridView.DefaultCellStyle != null)
            {
                nDataGridView.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
                nDataGridView.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextDark;

                //Set selected cell color
                nDataGridView.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
                nDataGridView.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
            }
            //Set control color
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            //Translate all texts in control
            Quasaren.Globalizator.Globalizator.TranslateControls(this);

            // Translate columns in context menu
            nContextMenu.Items[0].Text = text_markAsRead;
            // Indices 0, 1, 3 and 4 skip the separator at index 2. Reordering the designer items
            // would shift these lookups onto other items.
            nContextMenu.Items[1].Text = text_markAllAsRead;
            nContextMenu.Items[3].Text = text_playSelectedLog;
            nContextMenu.Items[4].Text = text_liveViewFromCamera;

            // Sets the same four items again through their fields; both routes reach the same
            // ToolStripMenuItem objects.
            markAsReadToolStripMenuItem.Text = text_markAsRead;
            markAllAsReadToolStripMenuItem.Text = text_markAllAsRead;
            liveViewFromCameraToolStripMenuItem.Text = text_liveViewFromCamera;
            playSelectedLogToolStripMenuItem.Text = text_playSelectedLog;

            // Playback starts disabled when the current user group lacks the playback right. For
            // device rows, the right-press handler sets it again from the same flag.
            if ((!BaseQuasarenRoot.UserManager.CurrentGroup.PlaybackActive))
            {
                playSelectedLogToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Prepares and binds a page of device logs. Returns false when the table is null or has no
        /// columns, or when column setup throws; in that case the grid is unbound.
        /// </summary>
        public bool ShowDeviceLogs(DataTable d, int rowIndex)
        {
            if (d == null || d.Columns.Count <= 0) return false;


            // Set before binding so that display-index changes raised by binding and
            // ApplyColumnOrder are not stored as user layout changes.
            showLogs = true;
            // Each derived column is added only if absent. Adding a name that already exists to a
            // DataColumnCollection throws, so passing the same table twice would otherwise fail.
            if (!d.Columns.Contains("VIDEO"))
                d.Columns.Add("VIDEO", typeof(TreeGridCameraImagesColumn));

            if (!d.Columns.Contains("EVTYPE"))
                d.Columns.Add("EVTYPE");

            if (!d.Columns.Contains("EVSUBTYPE"))
                d.Columns.Add("EVSUBTYPE");

            if (!d.Columns.Contains("EVSTATE"))
                d.Columns.Add("EVSTATE");

            for (int i = 0; i < d.Rows.Count; i++)
            {
                // A blank CONFIRMEDBY marks an unconfirmed record, so its confirm date is cleared
                // and shows as an empty cell.
                if (string.IsNullOrWhiteSpace(d.Rows[i]["CONFIRMEDBY"].ToString()))
                    d.Rows[i]["CONFIRMDATE"] = DBNull.Value;

                // A channel of -1 means no camera and becomes DBNull. The click, double-click,
                // menu and icon code all treat a DBNull CHANNEL as no camera.
                if (d.Rows[i]["CHANNEL"].ToInt() == -1) d.Rows[i]["CHANNEL"] = DBNull.Value;
                else
                {
                    try
                    {
                        // Otherwise the stored camera id is replaced with the camera's Number + 1.
                        // A camera with Number 0 shows as channel 1, and later code subtracts 1 to
                        // get the channel index back. If the lookup throws or finds nothing, the
                        // raw id stays.
                        var cam = BaseQuasarenRoot.Devices.GetCameraById(d.Rows[i]["CHANNEL"].ToInt());
                        if (cam != null) d.Rows[i]["CHANNEL"] = cam.Number + 1;
                    }
                    catch { }
                }

                // Numeric type, subtype and state codes are turned into display text in the EV
                // columns. The raw code columns are hidden after binding.
                var subtype = d.Rows[i]["EVENTSUBTYPE"].ToInt();
                var state = d.Rows[i]["EVENTSTATE"].ToInt();
                var type = (LogType)d.Rows[i]["LOGTYPEID"].ToInt();
                d.Rows[i]["EVTYPE"] = LogTypeAdditional.Name(type);
                d.Rows[i]["EVSUBTYPE"] = LogTypeAdditional.GetSubtypeLogText(type, subtype);
                d.Rows[i]["EVSTATE"] = LogTypeAdditional.GetNameEventState(state);
            }
            // Setting DataSource generates one grid column per table column with the same name.
            // Every lookup by name below depends on that.
            nDataGridView.DataSource = d;

            // A missing expected column makes the name lookup return null, so the property access
            // throws. The catch then unbinds the grid and returns false.
            try
            {
                // Configure columns
                nDataGridView.Columns["ID"].Visible = false;
                nDataGridView.Columns["CONFIRM_ID"].Visible = false;
                nDataGridView.Columns["DEVICES_ID"].Visible = false;
                nDataGridView.Columns["CONFIRMUSERID"].Visible = false;
                nDataGridView.Columns["PRIORITY_ID"].Visible = false;
                nDataGridView.Columns["LOGTYPEID"].Visible = false;
                nDataGridView.Columns["CHANNEL"].Visible = false;
                nDataGridView.Columns["EVENTSUBTYPE"].Visible = false;
                nDataGridView.Columns["EVENTSTATE"].Visible = false;


                // Seeds the layout only when no file was read and on first use. It runs after the
                // hide calls, so hidden key columns never enter the layout.
                if (!readFromFile && firstUse) FillLogColumnOrder();

                nDataGridView.Columns["PRIORITYNAME"].HeaderText = text_colPriority1Header;
                nDataGridView.Columns["ADDED"].HeaderText = text_colAdded;
                nDataGridView.Columns["LOGIN"].HeaderText = text_colUser;
                nDataGridView.Columns["NOTE"].HeaderText = StaticTexts.text_description;
                nDataGridView.Columns["CONFIRMNAME"].HeaderText = text_colConfirmed;
                nDataGridView.Columns["CONFIRMEDBY"].HeaderText = text_colConfirmedBy;
                nDataGridView.Columns["CONFIRMDATE"].HeaderText = text_colConfirmDate;
                nDataGridView.Columns["CONFIRMNOTE"].HeaderText = text_colConfirmNote;
                nDataGridView.Columns["DEVNAME"].HeaderText = text_colDevice;
                nDataGridView.Columns["CHANNEL"].HeaderText = text_colChannel;
                nDataGridView.Columns["IPADDRESS"].HeaderText = text_colDevIpAddress;
                nDataGridView.Columns["CHANNELNAME"].HeaderText = text_channelName;
                nDataGridView.Columns["VIDEO"].HeaderText = text_video;
                nDataGridView.Columns["EVTYPE"].HeaderText = StaticTexts.text_type;
                nDataGridView.Columns["EVSUBTYPE"].HeaderText = StaticTexts.text_event_name;
                nDataGridView.Columns["EVSTATE"].HeaderText = StaticTexts.text_state;
                nDataGridView.Columns["IMAGEPATH"].HeaderText = StaticTexts.text_Image;
                nDataGridView.Columns["IMAGEPATH"].Visible = true;
                // Format "G" shows date and long time in the current culture's pattern.
                nDataGridView.Columns["ADDED"].DefaultCellStyle.Format = "G";
                nDataGridView.Columns["CONFIRMDATE"].DefaultCellStyle.Format = "G";

                // Without a user-chosen order, the glyph goes on the default column.
                // ApplyColumnOrder then restores the saved widths and positions.
                if (!orderBy) SetSortGlyphDirection();
                ApplyColumnOrder();

                // Cleared only when setup succeeds. The no-records message comes after
                // configuration, so the empty grid still has its headers.
                showLogs = false;
                if (d.Rows.Count == 0)
                    NMessageBox.ShowF(StaticTexts.text_thereAreNoRecordsMatchingTheSelection);
            }
            catch (Exception)
            {
                nDataGridView.DataSource = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes the glyph for the stored orderColumnIndex when the named column exists.
        /// columnName and ascending do not change the stored order.
        /// </summary>
        public void SortLogBy(string columnName, bool ascending)
        {
            if (nDataGridView.Columns.Contains(columnName))
            {
                SetSortGlyphDirection();
            }
        }

        //Function shows all logs
        public void ShowApplicationLogs(DataTable d, int rowIndex)
        {
            // Same pattern as ShowDeviceLogs for application logs, but with no catch, so a missing
            // expected column throws to the caller. A null or column-less table returns with
            // nothing bound.
            if (d == null || d.Columns.Count <= 0) return;

            showLogs = true;
            if (!d.Columns.Contains("EVTYPE"))
                d.Columns.Add("EVTYPE");

            for (int i = 0; i < d.Rows.Count; i++)
                d.Rows[i]["EVTYPE"] = LogTypeAdditional.Name((LogType)d.Rows[i]["LogType_Id"].ToInt());

            nDataGridView.DataSource = d;

            //Run configure columns
            nDataGridView.Columns["ID"].Visible = false;
            nDataGridView.Columns["CONFIRMUSERID"].Visible = false;
            nDataGridView.Columns["LOGTYPENAME"].Visible = false;
            nDataGridView.Columns["CONFIRM_ID"].Visible = false;
            nDataGridView.Columns["PRIORITY_ID"].Visible = false;
            nDataGridView.Columns["LogType_Id"].Visible = false;

            if (!readFromFile && firstUse) FillLogColumnOrder();

            nDataGridView.Columns["PRIORITYNAME"].HeaderText = text_colPriority1Header;
            nDataGridView.Columns["ADDED"].HeaderText = text_colAdded;
            nDataGridView.Columns["LOGIN"].HeaderText = text_colUser;
            nDataGridView.Columns["NOTE"].HeaderText = StaticTexts.text_description;
            nDataGridView.Columns["CONFIRMNAME"].HeaderText = text_colConfirmed;
            nDataGridView.Columns["CONFIRMEDBY"].HeaderText = text_colConfirmedBy;
            nDataGridView.Columns["CONFIRMDATE"].HeaderText = text_colConfirmDate;
            nDataGridView.Columns["CONFIRMNOTE"].HeaderText = text_colConfirmNote;
            nDataGridView.Columns["LOGTYPENAME"].HeaderText = text_colLogType;
            nDataGridView.Columns["EVTYPE"].HeaderText = StaticTexts.text_type;
            nDataGridView.Columns["ADDED"].DefaultCellStyle.Format = "G";
            nDataGridView.Columns["CONFIRMDATE"].DefaultCellStyle.Format = "G";

            // Clears the confirm date through the grid cells. Grid row i is paired with table row
            // i, which holds while the grid shows the table's rows in their original order.
            for (int i = 0; i < nDataGridView.Rows.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(d.Rows[i]["CONFIRMEDBY"].ToString()))
                    nDataGridView.Rows[i].Cells["CONFIRMDATE"].Value = DBNull.Value;
            }

            if (!orderBy) SetSortGlyphDirection();
            ApplyColumnOrder();
            showLogs = false;
        }

        /// <summary>
        /// Replaces the in-memory layout with the file's entries; for a duplicate column name, the
        /// first entry wins. Load errors are swallowed and readFromFile stays unchanged, so the
        /// next first-use bind reseeds from the grid.
        /// </summary>
        public void ReadColumnOrderFile(string fileName)
        {
            try
            {
                var logConfig = Storage.Load<ColumnLogConfig>(fileName);

                logColumnOrder = new Dictionary<string, ColumnInfo>();

                foreach (var col in logConfig.Items)
                {
                    //Set values from file
                    if (!logColumnOrder.ContainsKey(col.Name)) logColumnOrder.Add(col.Name, col.Column);
                }

                // Set only after every entry is copied, which stops the next bind from reseeding
                // over the loaded layout.
                readFromFile = true;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Writes every layout entry, including columns not in the current grid, under
        /// columnOrderFileName. Failures go to the exception log instead of a message box.
        /// </summary>
        public void SaveColumnOrderFile()
        {
            try
            {
                var config = new ColumnLogConfig();
                config.Items = new List<ColumnLog>();
                logColumnOrder.ToList().ForEach(x => config.Items.Add(new ColumnLog() { Name = x.Key, Column = x.Value }));
                Storage.Save(columnOrderFileName, config);
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException(ex.ToString());
            }
        }

        /// <summary>
        /// Stores one column's width, visibility and display index after a user drag or resize.
        /// Hidden columns are ignored, and an entry held as null is left as it is.
        /// </summary>
        private void SaveColumnOrder(DataGridViewColumnEventArgs e)
        {
            //If no items in columns return
            if (nDataGridView.Columns.Count < 0) return;

            if (e.Column.Visible)
            {
                if (logColumnOrder.ContainsKey(e.Column.Name))
                {
                    if (logColumnOrder[e.Column.Name] != null)
                    {
                        logColumnOrder[e.Column.Name].Width = e.Column.Width;
                        logColumnOrder[e.Column.Name].Visable = e.Column.Visible;
                        logColumnOrder[e.Column.Name].DisplayIndex = e.Column.DisplayIndex;
                    }
                }
                else
                {
                    ColumnInfo colInfo = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.ColumnInfo();
                    colInfo.Width = e.Column.Width;
                    colInfo.Visable = e.Column.Visible;
                    colInfo.DisplayIndex = e.Column.DisplayIndex;
                    logColumnOrder.Add(e.Column.Name, colInfo);
                }
            }

        }

        /// <summary>
        /// Restores saved settings onto the currently visible columns only, so key columns hidden
        /// by the Show methods stay hidden. A saved display index is applied only when it is below
        /// the column count: with 18 columns, a saved 20 is skipped. Setting DisplayIndex moves the
        /// other columns, so the final order depends on the loop order. Errors are shown to the
        /// user.
        /// </summary>
        public void ApplyColumnOrder()
        {
            try
            {
                foreach (DataGridViewColumn item in nDataGridView.Columns)
                {
                    if (item.Visible)
                    {
                        if (logColumnOrder.ContainsKey(item.Name))
                        {
                            item.Width = logColumnOrder[item.Name].Width;
                            item.Visible = logColumnOrder[item.Name].Visable;
                            if (nDataGridView.Columns.Count > logColumnOrder[item.Name].DisplayIndex)
                                item.DisplayIndex = logColumnOrder[item.Name].DisplayIndex;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                NMessageBox.ShowF(x.ToString());
            }
        }

        /// <summary>
        /// Takes each visible column's collection Index as its display index, so seeding records
        /// the table's column order rather than any dragged order. Entries are overwritten by name
        /// instead of added, so repeated calls do not throw.
        /// </summary>
        private void FillLogColumnOrder()
        {
            foreach (DataGridViewColumn item in nDataGridView.Columns)
            {
                if (item.Visible)
                {
                    try
                    {
                        ColumnInfo colInfo = new ColumnInfo();
                        colInfo.DisplayIndex = item.Index;
                        colInfo.Visable = item.Visible;
                        colInfo.Width = item.Width;
                        logColumnOrder[item.Name] = colInfo;
                    }
                    catch (Exception er)
                    {
                        NMessageBox.ShowF(er.ToString());
                    }
                }
            }
        }

        // By Value Sort
        private void SortDictionaryByValue(Dictionary<string, ColumnInfo> dictionary)
        {
            // Rebuilds the dictionary in the order of its ColumnInfo values, which the default
            // comparer of SortedDictionary must be able to compare. Two values that compare equal
            // keep only the first key, so the other column is dropped.
            SortedDictionary<ColumnInfo, string> sortedDict = new SortedDictionary<ColumnInfo, string>();
            IEnumerator<KeyValuePair<string, ColumnInfo>> enumerator = dictionary.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (!sortedDict.ContainsKey(enumerator.Current.Value))
                    sortedDict.Add(enumerator.Current.Value, enumerator.Current.Key);
            }
            IEnumerator<KeyValuePair<ColumnInfo, string>> sortedEnum = sortedDict.GetEnumerator();
            dictionary.Clear();
            while (sortedEnum.MoveNext())
            {
                if (!dictionary.ContainsKey(sortedEnum.Current.Value))
                    dictionary.Add(sortedEnum.Current.Value, sortedEnum.Current.Key);
            }
        }

        /// <summary>
        /// Confirms the single selected row. The note dialog gets the log's id, category and added
        /// date. On OK only the grid cells change, using the note the dialog left in
        /// log.ConfirmedNote; user logs change nothing.
        /// </summary>
        private void markAsReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (nDataGridView.SelectedRows.Count > 0)
            {
                using (var formCcomment = new FormConfirmNote())
                {
                    CurrentLog log = new CurrentLog();
                    log.Id = nDataGridView.SelectedRows[0].Cells["ID"].Value.ToInt();
                    log.Category = logCategory;
                    // ADDED must hold a DateTime, because the direct cast throws on DBNull.
                    log.Date = (DateTime)nDataGridView.SelectedRows[0].Cells["ADDED"].Value;
                    formCcomment.Log = log;
                    if (formCcomment.ShowDialog() == DialogResult.OK)
                    {
                        // With MultiSelect off, the selected row is the one the dialog was opened
                        // for.
                        int rowIndex = nDataGridView.Rows.IndexOf(nDataGridView.SelectedRows[0]);
                        switch (logCategory)
                        {
                            case LogCategory.Application:
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMNAME"].Value = text_confirmedYes;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMEDBY"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.Login.UserName;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMUSERID"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.ID;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMDATE"].Value = DateTime.Now;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMNOTE"].Value = log.ConfirmedNote;
                                // The confirm state is stored as the enum's numeric value,
                                // formatted with "D" and parsed back. The other confirm checks in
                                // this control compare against the same form.
                                nDataGridView.Rows[rowIndex].Cells["CONFIRM_ID"].Value = Convert.ToInt32(Confirm.Confirmed.ToString("D"));

                                break;
                            case LogCategory.Device:
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMEDBY"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.Login.UserName;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMUSERID"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.ID;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMDATE"].Value = DateTime.Now;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMNOTE"].Value = log.ConfirmedNote;
                                nDataGridView.Rows[rowIndex].Cells["CONFIRM_ID"].Value = Convert.ToInt32(Confirm.Confirmed.ToString("D"));
                                nDataGridView.Rows[rowIndex].Cells["CONFIRMNAME"].Value = text_confirmedYes;
                                break;
                            case LogCategory.User:
                                break;
                            default: break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Confirms every not-yet-confirmed row of the current page with one shared note. The store
        /// receives the ids in batches, one call per run of consecutive matching rows on the same
        /// calendar day. The grid cells are updated as each row is taken.
        /// </summary>
        private void markAllAsReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string con_note = "";
            if (nDataGridView.SelectedRows.Count > 0)
            {
                using (var formCcomment = new FormConfirmNote())
                {
                    CurrentLog log = new CurrentLog();
                    log.Category = logCategory;
                    formCcomment.Log = log;

                    // Rows to walk are the records left from start, set to the page size when more
                    // than 100 remain. With recordCount 250 and start 200 this gives 50; with
                    // start 0 it gives offset.
                    int rows = recordCount - start;
                    if (rows > 100) rows = offset;
                    if (formCcomment.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            con_note = log.ConfirmedNote;
                            switch (logCategory)
                            {
                                case LogCategory.Application:
                                    List<int> id = new List<int>();
                                    // DateTime.MinValue means no batch is open yet, so the first
                                    // matching row starts a batch instead of flushing an empty
                                    // one.
                                    DateTime batchDay = DateTime.MinValue;
                                    // The loop indexes grid rows 0..rows-1, so rows must not
                                    // exceed nDataGridView.Rows.Count. If it does, the indexer
                                    // throws and the outer catch logs and reports it, but the
                                    // rows already updated stay in the grid while the last batch
                                    // is never sent.
                                    for (int i = 0; i < rows; i++)
                                    {
                                        // The (int) cast unboxes, so the cell must hold a boxed
                                        // int; the device branch converts with ToInt instead.
                                        if ((int)nDataGridView.Rows[i].Cells["CONFIRM_ID"].Value == Convert.ToInt32(Confirm.NotConfirmed.ToString("D")))
                                        {
                                            DateTime rowDay = Quasaren.Common.Base.Time.Date.ClipToDay((DateTime)nDataGridView.Rows[i].Cells["ADDED"].Value);
                                            nDataGridView.Rows[i].Cells["CONFIRMNAME"].Value = text_confirmedYes;
                                            nDataGridView.Rows[i].Cells["CONFIRMEDBY"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.Login.UserName;
                                            nDataGridView.Rows[i].Cells["CONFIRMUSERID"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.ID;
                                            nDataGridView.Rows[i].Cells["CONFIRMDATE"].Value = DateTime.Now;
                                            nDataGridView.Rows[i].Cells["CONFIRMNOTE"].Value = con_note;
                                            nDataGridView.Rows[i].Cells["CONFIRM_ID"].Value = Convert.ToInt32(Confirm.Confirmed.ToString("D"));
                                            // Batches split on any change of day between matching
                                            // rows. Days A, A, B, A give the calls A with 2 ids, B
                                            // with 1, then A with 1 from the final flush.
                                            if (batchDay != rowDay)
                                            {
                                                if (batchDay != DateTime.MinValue)
                                                    LogSystemObject.SetConfirmLogApplicationAll(batchDay, id, con_note, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin);
                                                batchDay = rowDay;
                                                id.Clear();
                                            }
                                            id.Add(nDataGridView.Rows[i].Cells["ID"].Value.ToInt());
                                        }
                                    }
                                    // Final flush of the open batch. If no row matched, it is
                                    // called with DateTime.MinValue and an empty list.
                                    LogSystemObject.SetConfirmLogApplicationAll(batchDay, id, con_note, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin);
                                    break;
                                case LogCategory.Device:
                                    // The binding-complete handler is detached while cells are
                                    // edited and reattached after the last call. Any
                                    // DataBindingComplete raised by these edits therefore does not
                                    // rebuild the video icons.
                                    nDataGridView.DataBindingComplete -= nDataGridView1_DataBindingComplete;
                                    List<int> id2 = new List<int>();
                                    DateTime deviceBatchDay = DateTime.MinValue;
                                    for (int i = 0; i < rows; i++)
                                    {
                                        if (nDataGridView.Rows[i].Cells["CONFIRM_ID"].Value.ToInt() == Convert.ToInt32(Confirm.NotConfirmed.ToString("D")))
                                        {
                                            DateTime rowDay = Quasaren.Common.Base.Time.Date.ClipToDay((DateTime)nDataGridView.Rows[i].Cells["ADDED"].Value);
                                            nDataGridView.Rows[i].Cells["CONFIRMNAME"].Value = text_confirmedYes;
                                            nDataGridView.Rows[i].Cells["CONFIRMEDBY"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.Login.UserName;
                                            nDataGridView.Rows[i].Cells["CONFIRMUSERID"].Value = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.ID;
                                            nDataGridView.Rows[i].Cells["CONFIRMDATE"].Value = DateTime.Now;
                                            nDataGridView.Rows[i].Cells["CONFIRMNOTE"].Value = con_note;
                                            nDataGridView.Rows[i].Cells["CONFIRM_ID"].Value = Convert.ToInt32(Confirm.Confirmed.ToString("D"));
                                            if (deviceBatchDay != rowDay)
                                            {
                                                if (deviceBatchDay != DateTime.MinValue)
                                                    LogSystemObject.SetConfirmLogDeviceAll(deviceBatchDay, id2, con_note, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin);
                                                deviceBatchDay = rowDay;
                                                id2.Clear();
                                            }
                                            id2.Add(nDataGridView.Rows[i].Cells["ID"].Value.ToInt());
                                        }
                                    }
                                    LogSystemObject.SetConfirmLogDeviceAll(deviceBatchDay, id2, con_note, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin);
                                    nDataGridView.DataBindingComplete += nDataGridView1_DataBindingComplete;
                                    break;
                                case LogCategory.User:
                                    break;
                                default: break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures go to the exception log and are also shown to the user.
                            LogSystemObject.AddLogException(ex.ToString());
                            NMessageBox.ShowF(ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the video window and reports whether its instance exists afterwards. Callers stop
        /// when it returns false.
        /// </summary>
        private bool ShowVideoLog()
        {
            Quasaren.Common.Root.Windows.ShowVideo2();
            if (Quasaren.Common.Root.Windows.Video2Log != null)
                return true;

            return false;
        }

        /// <summary>
        /// Starts playback for the selected row's camera. A DBNull CHANNEL prints as an empty
        /// string, so rows without a camera do nothing. The shown channel is one-based, so 1 is
        /// subtracted to get the channel index. !remote is passed as the remote argument of
        /// RunPlayback.
        /// </summary>
        private void playSelectedLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (nDataGridView.SelectedRows.Count > 0)
            {
                if (!ShowVideoLog()) return;

                if (!string.IsNullOrWhiteSpace(nDataGridView.SelectedRows[0].Cells["CHANNEL"].Value.ToString()))
                {
                    var cam = SettingsVideo.getICamera(
                        nDataGridView.SelectedRows[0].Cells["DEVICES_ID"].Value.ToInt(),
                        nDataGridView.SelectedRows[0].Cells["CHANNEL"].Value.ToInt() - 1,
                        BaseQuasarenRoot.Devices.Devices);

                    RunPlayback(cam, (DateTime)nDataGridView.SelectedRows[0].Cells["ADDED"].Value, !remote);
                }
            }
        }
        /// <summary>
        /// Starts playback the configured number of seconds before the event; with
        /// StartPlaybackBefore 10, an event at time t plays from t minus 10 seconds.
        /// </summary>
        private void RunPlayback(ICamera cam, DateTime time, bool remote)
        {
            time = time.AddSeconds(-1 * CurrentLogSettings.Instance.StartPlaybackBefore);
            Quasaren.Common.Root.Windows.Video2Log.SetPlaybackIcamera(cam, time, remote);
        }

        /// <summary>
        /// Same camera lookup as playback, but hands a one-item camera list to the live view
        /// instead of a start time.
        /// </summary>
        private void liveViewFromCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (nDataGridView.SelectedRows.Count > 0)
            {
                if (!ShowVideoLog()) return;

                if (!string.IsNullOrWhiteSpace(nDataGridView.SelectedRows[0].Cells["CHANNEL"].Value.ToString()))
                {
                    var cam = SettingsVideo.getICamera(
                        nDataGridView.SelectedRows[0].Cells["DEVICES_ID"].Value.ToInt(),
                        nDataGridView.SelectedRows[0].Cells["CHANNEL"].Value.ToInt() - 1,
                        BaseQuasarenRoot.Devices.Devices);

                    var cams = new List<ICamera>();
                    cams.Add(cam);
                    Quasaren.Common.Root.Windows.Video2Log.SetICamera(cams);
                }
            }
        }

        /// <summary>
        /// Hides any image hint on every press. On a right press it sets which menu items apply
        /// before the menu opens: playback and live view are off for user and application logs. For
        /// device rows, playback follows whether the row has a channel and the group's right. A
        /// press on the header row returns before a row is selected.
        /// </summary>
        private void nDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //FormHint///////////////////////
            HideFormHint();
            //FormHint///////////////////////
            if (e.Button == MouseButtons.Right)
            {
                switch (logCategory)
                {
                    case LogCategory.User:
                        nContextMenu.Items["playSelectedLogToolStripMenuItem"].Enabled = false;
                        nContextMenu.Items["liveViewFromCameraToolStripMenuItem"].Enabled = false;
                        break;
                    case LogCategory.Application:
                        // Indices 3 and 4 are the same playback and live-view items that the user
                        // branch finds by name.
                        nContextMenu.Items[3].Enabled = false;
                        nContextMenu.Items[4].Enabled = false;
                        break;
                    case LogCategory.Device:
                        break;
                    default: break;
                }
                if (e.RowIndex < 0)
                    return;

                // With MultiSelect off, selecting the pressed row replaces any earlier selection,
                // so SelectedRows[0] below is that row.
                nDataGridView.Rows[e.RowIndex].Selected = true;
                switch (logCategory)
                {
                    case LogCategory.Device:
                        if (nDataGridView.SelectedRows[0].Cells["CHANNEL"].Value is DBNull)
                            (playSelectedLogToolStripMenuItem).Enabled = false;
                        else
                            (playSelectedLogToolStripMenuItem).Enabled = BaseQuasarenRoot.UserManager.CurrentGroup.PlaybackActive;
                        break;
                    default: break;
                }

                // Mark as read is offered only for rows whose confirm state is not the confirmed
                // value.
                if (nDataGridView.SelectedRows[0].Cells["CONFIRM_ID"].Value.ToInt() == Convert.ToInt32(Confirm.Confirmed.ToString("D"))) nContextMenu.Items["markAsReadToolStripMenuItem"].Enabled = false;
                else nContextMenu.Items["markAsReadToolStripMenuItem"].Enabled = true;
                if (readCount == nDataGridView.Rows.Count) nContextMenu.Items["markAllAsReadToolStripMenuItem"].Enabled = false;
                else nContextMenu.Items["markAllAsReadToolStripMenuItem"].Enabled = true;

            }
            // A left press on the header row (RowIndex -1) starts tracking, so widths and
            // positions changed by dragging are stored.
            if (e.Button == MouseButtons.Left)
            {
                if (e.RowIndex < 0)
                    leftMouseButtonDown = true;
                MakeDrugAndDrop();
            }
        }
        //FormHint///////////////////////
        internal FormHint SafeFormHint
        {
            get
            {
                // Creates a new hint form when the field is null or the old form was disposed, so
                // callers always get a usable instance.
                if (formHint == null) formHint = new FormHint();
                if (formHint.IsDisposed == true) formHint = new FormHint();
                return formHint;
            }
        }
        internal void HideFormHint()
        {
            // Hides the form only while it is alive; a disposed form is left untouched.
            if (formHint != null)
                if (formHint.IsDisposed == false)
                    formHint.Hide();
        }
        //FormHint///////////////////////



        private void nDataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 19 and cell 15 are fixed positions in the column collection, so they move if
            // the query returns columns in another order. Releasing on column 19 of a data row
            // looks for a jpg named after cell 15's value in the log directory's EventsImage
            // folder. If the file exists, it is shown in the hint form.
            if (e.RowIndex >= 0 && e.ColumnIndex == 19)
            {
                DataGridView? dgv = sender as DataGridView;
                DataGridViewCell? cell = dgv?.Rows[e.RowIndex].Cells[15];

                string path = Path.Combine(Paths.LogDirectory, "EventsImage", cell?.Value.ToString() + ".jpg");
                if (File.Exists(path))
                {
                    Image img = Image.FromFile(path);
                    //Show picturebox in hint///////////////////////
                    SafeFormHint.Width = 150;
                    // The hint is placed 10 pixels right of and below the pointer, in screen
                    // coordinates.
                    SafeFormHint.Location = new Point(Control.MousePosition.X + 10, Control.MousePosition.Y + 10);
                    SafeFormHint.DrawMyImage = img;
                    SafeFormHint.Show();
                    //Show picturebox in hint///////////////////////
                }
            }

            // A left release on the header row ends tracking, so later programmatic width or order
            // changes are not stored.
            if (e.Button == MouseButtons.Left)
                if (e.RowIndex < 0)
                    leftMouseButtonDown = false;
        }

        //Playback from double click on log (channel)
        private void nDataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Handles device rows only, after checking the channel, a non-negative channel index,
            // a known device and an existing channel. The checks read the clicked row, while the
            // values come from SelectedRows[0], which full-row mode has already moved to that row.
            if (e.RowIndex < 0) return;

            if (logCategory == LogCategory.Device)
            {
                if (nDataGridView.Rows[e.RowIndex].Cells["CHANNEL"].Value == DBNull.Value)
                    return;

                int deviceId = nDataGridView.SelectedRows[0].Cells["DEVICES_ID"].Value.ToInt();
                int cameraId = nDataGridView.SelectedRows[0].Cells["CHANNEL"].Value.ToInt() - 1;

                if (cameraId < 0)
                    return;

                IDevice device = BaseQuasarenRoot.Devices.GetDeviceById(deviceId);
                if (device == null)
                    return;

                if (device.Channels.Count <= cameraId)
                    return;

                if (device.Type == Quasaren.Common.Enums.DeviceType.NxFamily ||
                    device.Type == Quasaren.Common.Enums.DeviceType.NRO2xFamily)
                {
                    var note = nDataGridView.SelectedRows[0].Cells["NOTE"].Value.ToString();
                    // Finds the first ']' in the note: the text after it is compared with the
                    // face-detection text, and the text between index 1 and it becomes the stream.
                    // For "[S1]X", type is "X" and stream is "S1". With no ']', type is the whole
                    // note.
                    var last_bracket = note.IndexOf(']', 0, note.Length);
                    int id_long = note.Length - last_bracket;
                    var type = note.Substring(last_bracket + 1);

                    if (type == StaticTexts.text_FaceDetection)
                    {
                        string stream = note.Substring(1, note.IndexOf(']') - 1);
                        string timeStamp = nDataGridView.SelectedRows[0].Cells["ADDED"].Value.ToString();
                        var popupdevice = device as IDevicePopup;
                        popupdevice.ShowModalWindowsFromLog(cameraId, timeStamp, stream);

                        return;
                    }

                }

                //Log příchozí z kamery
                var cam = device.Channels[cameraId] as ICamera;
                if (cam != null)
                {
                    var n = (DateTime)nDataGridView.SelectedRows[0].Cells["ADDED"].Value;
                    if (!ShowVideoLog()) return;        //Koukání na videolog
                    // !IsClientMode, from the statically imported configuration, is passed as the
                    // remote argument of RunPlayback.
                    RunPlayback(cam, n, !IsClientMode);
                }
            }
        }

        /// <summary>
        /// All three categories share one handler; any other category ignores header clicks.
        /// </summary>
        private void nDataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (logCategory)
            {
                case LogCategory.Application:
                    nDataGridViewColumnHeaderMouseClicked(e);
                    break;
                case LogCategory.Device:
                    nDataGridViewColumnHeaderMouseClicked(e);
                    break;
                case LogCategory.User:
                    nDataGridViewColumnHeaderMouseClicked(e);
                    break;
            }
        }
        /// <summary>
        /// Direction alternates on every header click, even when the column changes; after an
        /// ascending sort on one column, clicking another asks for descending.
        /// </summary>
        private void nDataGridViewColumnHeaderMouseClicked(DataGridViewCellMouseEventArgs e)
        {
            if (ascOrder)
            {
                ascOrder = false;
            }
            else
            {
                ascOrder = true;
            }

            DoSort(e.ColumnIndex);
        }

        /// <summary>
        /// Stores the clicked column's name and index, marks a user order as active, and raises
        /// SortEvent so the owner can fetch data in that order.
        /// </summary>
        public void DoSort(int columnIndex)
        {
            if (columnIndex <= nDataGridView.Columns.Count)
            {
                orderColumnName = nDataGridView.Columns[columnIndex].Name;
                orderColumnIndex = columnIndex;
                orderBy = true;
                onSortEvent();
            }
        }

        //Single Click
        private void nDataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // For device rows, a row with a channel selects its camera elsewhere in the
            // application, and a row with only a device id selects the device; this control is
            // passed as the source. Application and user rows do nothing.
            if (e.RowIndex < 0) return;

            if (logCategory == LogCategory.Device)
            {
                if (nDataGridView.Rows[e.RowIndex].Cells["CHANNEL"].Value != DBNull.Value)
                {
                    //Search if channel is with value
                    int deviceId = nDataGridView.Rows[e.RowIndex].Cells["DEVICES_ID"].Value.ToInt();
                    int cameraId = nDataGridView.Rows[e.RowIndex].Cells["CHANNEL"].Value.ToInt() - 1;

                    if (cameraId < 0)
                        return;

                    IDevice device = BaseQuasarenRoot.Devices.GetDeviceById(deviceId);
                    if (device == null)
                        return;

                    if (device.Channels.Count > cameraId)
                    {
                        var cam = device.Channels[cameraId] as ICamera;
                        if (cam != null)
                        {
                            Quasaren.Common.Root.Windows.SelectObject(this, cam);
                        }
                    }
                    return;
                }
                else if (nDataGridView.Rows[e.RowIndex].Cells["DEVICES_ID"].Value != DBNull.Value)
                {
                    //Search if channel is without value
                    int deviceId = nDataGridView.Rows[e.RowIndex].Cells["DEVICES_ID"].Value.ToInt();
                    IDevice device = BaseQuasarenRoot.Devices.GetDeviceById(deviceId);
                    if (device == null) return;

                    Quasaren.Common.Root.Windows.SelectObject(this, device);
                }
            }
        }


        /// <summary>
        /// Builds a camera icon cell for each row with a channel. The camera is found by IP
        /// address, with any ":port" suffix cut off, and by zero-based channel. Flags are set from
        /// the log type id, from an existing recording at the event time, and from a
        /// non-placeholder image path. Any error stops the loop and is shown.
        /// </summary>
        private void SetIconsInVideoColumn()
        {
            try
            {
                for (int i = 0; i < nDataGridView.Rows.Count; i++)
                {
                    DataGridViewRow row = nDataGridView.Rows[i];
                    if (!(row.Cells["CHANNEL"].Value is DBNull))
                    {
                        string ip = row.Cells["IPADDRESS"].Value.ToString();
                        if (ip.Contains(":")) ip = ip.Substring(0, ip.IndexOf(':'));
                        var cam = BaseQuasarenRoot.GetCamera(ip, row.Cells["CHANNEL"].Value.ToInt() - 1);

                        TreeGridCameraImagesCell cameraImages = new TreeGridCameraImagesCell(cam);
                        cameraImages.OffAllItems();
                        // Log type ids 2004 and 2008 are compared as raw numbers, and a row
                        // matches at most one of them.
                        if (row.Cells["LOGTYPEID"].Value.ToInt() == 2004) cameraImages.SetState(EImagesBoxState.On, TreeGridCameraImagesCell.EItems.Image);
                        else if (row.Cells["LOGTYPEID"].Value.ToInt() == 2008) cameraImages.SetState(EImagesBoxState.On, TreeGridCameraImagesCell.EItems.Alarm);
                        if (cam != null && cam.Record.IsRecordExist((DateTime)nDataGridView.Rows[i].Cells["ADDED"].Value))
                            cameraImages.SetState(EImagesBoxState.On, TreeGridCameraImagesCell.EItems.VideoExist);
                        if (ShowablePathValue((string)row.Cells["IMAGEPATH"].Value))
                            cameraImages.SetState(EImagesBoxState.On, TreeGridCameraImagesCell.EItems.Link);
                        // Replacing the cell object puts the custom icon cell into the VIDEO
                        // column that ShowDeviceLogs added.
                        row.Cells["VIDEO"] = cameraImages;
                    }
                }
            }
            catch (Exception ex)
            {
                NMessageBox.ShowF(ex.ToString());
            }
        }

        /// <summary>
        /// Returns true for anything but the two placeholders, including null and empty strings.
        /// </summary>
        public static bool ShowablePathValue(string value)
        {
            return !notShownPathValue.Contains(value);
        }
        /// <summary>
        /// Puts the arrow only on the column at orderColumnIndex. An index outside the grid throws,
        /// and the empty catch absorbs it.
        /// </summary>
        public void SetSortGlyphDirection()
        {
            try
            {
                if (ascOrder) nDataGridView.Columns[orderColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                else nDataGridView.Columns[orderColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
            }
            catch { }
        }

        /// <summary>
        /// Linear search: matches the row's second item against userId and returns its third item
        /// as text. Returns an empty string when the table is null or no row matches.
        /// </summary>
        private string returnUserLogin(DataTable dt, int userId)
        {
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].ItemArray[1].ToInt() == userId)
                        return dt.Rows[i].ItemArray.GetValue(2).ToString();
                }
            }
            return "";
        }

        private void nDataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn c in nDataGridView.Columns)
            {
                // Programmatic sort mode stops the grid from sorting rows itself on header clicks,
                // leaving order to the SortEvent owner. SetSortGlyphDirection can still show the
                // arrow.
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            // Video icons are built only for device logs, after each bind.
            if (logCategory == LogCategory.Device)
                SetIconsInVideoColumn();

            if (!orderBy) SetSortGlyphDirection();
        }

        private void nDataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Ignored while a Show method is rebinding; otherwise stored only during a left-button
            // press on the header row.
            if (showLogs) return;
            if (leftMouseButtonDown)
                SaveColumnOrder(e);
        }
        private void nDataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Guarded only by the mouse flag, so width changes made while the header is held are
            // stored even during a rebind.
            if (leftMouseButtonDown)
                SaveColumnOrder(e);
        }

        /// <summary>
        /// Builds an export table with one column per visible grid column, taking the grid name and
        /// header caption. It then fetches the category's logs with the filter and search word,
        /// from record 0 up to the configured database maximum, and imports each row. The parameter
        /// logCategory hides the field, and a user category fetches nothing.
        /// </summary>
        public DataTable Fill2CSVExport(LogCategory logCategory, string searchWord)
        {
            DataTable dtCSV = new DataTable();
            DataTable logTable = new DataTable();

            if (logFilter != null)
            {
                //Add columns to csv table
                for (int a = 0; a < nDataGridView.Columns.Count; a++)
                {
                    //Export only visible columns///////////////////////
                    if (nDataGridView.Columns[a].Visible)
                    {
                        DataColumn col = new DataColumn();
                        col.ColumnName = nDataGridView.Columns[a].Name;
                        col.Caption = nDataGridView.Columns[a].HeaderText;
                        dtCSV.Columns.Add(col);
                    }
                    //Export only visible columns///////////////////////
                }
                switch (logCategory)
                {
                    case LogCategory.Application:
                        logTable = LogSystemObject.GetApplicationLogs(searchWord, 0, LogSystemObject.DbViewSettings.DbSettings.NumberOfLogsInDB, logFilter, false, false, "Id", 0);
                        break;
                    case LogCategory.Device:
                        logTable = LogSystemObject.GetDeviceLogs(searchWord, 0, LogSystemObject.DbViewSettings.DbSettings.NumberOfLogsInDB, logFilter, false, false, "Id", 0);
                        break;
                }

                for (int i = 0; i < logTable.Rows.Count; i++)
                    dtCSV.ImportRow(logTable.Rows[i]);
            }
            return dtCSV;
        }

        private void MakeDrugAndDrop()
        {

        }

        /// <summary>
        /// Deletes the named file under the configuration path when it exists; the in-memory layout
        /// is not touched.
        /// </summary>
        public void RemoveConfigFile(string fileName)
        {
            if (File.Exists(Paths.GetConfigurationPath(fileName)))
                File.Delete(Paths.GetConfigurationPath(fileName));
        }

        bool remote = false;
        /// <summary>
        /// Turns off both confirm items in remote mode and keeps the flag that the play-selected
        /// handler passes, inverted, to RunPlayback.
        /// </summary>
        public void ChangeMenuToRemote(bool remote)
        {
            markAsReadToolStripMenuItem.Enabled = !remote;
            markAllAsReadToolStripMenuItem.Enabled = !remote;
            this.remote = remote;
        }

    }
}
