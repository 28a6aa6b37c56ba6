/*
 * Edits a LogFilter through three tabs: a device tree grid and a user tree on the general tab, and
 * one grid of log types for the application category and one for the device category. Setting
 * LogFilter clones the filter into logFilterCopy, fills both grids and checks user and device
 * nodes from the copy. User tree checks update the copy's UserID at once. Device checks and grid
 * cells stay in the controls until Save, which writes them into the copy and then copies the copy
 * onto the original. Reset and Cancel copy the original back over the copy. SetForUser and
 * ServerDev limit which device nodes are enabled, but this only takes effect on nodes built
 * afterwards, so both must be set before LogFilter.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Globalizator;
using Quasaren.LogSystem.LogSystem_GUI.Forms;
using Quasaren.LogSystem.LogSystem_GUI.Nodes;
using Quasaren.Users.Users_GUI.Controls;
using static Quasaren.Vss.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using ControlPaintLogCtrl = Quasaren.Forms.NBase_GUI.Controls;
using DataGridViewLogCtrl = Quasaren.Forms.Controls.NDataGridViewLog;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Size = System.Drawing.Size;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls;
using Root = global::Quasaren.Common.Root;

public partial class CtrlFilter : UserControl, IClose, ISave
{
    /// <summary>
    /// Wraps one LogFilterCamera so that CheckNode can pass a bound predicate to DevID.Exists and
    /// find an entry with the same device and object IDs.
    /// </summary>
    private class CameraExists
    {
        private LogFilterCamera filterCamera;

        public CameraExists(LogFilterCamera lfc)
        {
            filterCamera = lfc;
        }

        public LogFilterCamera FilterCamera { get => filterCamera; set => filterCamera = value; }

        /// <summary>
        /// Returns IsMatch as a delegate bound to this instance, so the predicate always compares
        /// against the current FilterCamera.
        /// </summary>
        public Predicate<LogFilterCamera> Match => IsMatch;

        private bool IsMatch(LogFilterCamera lfc)
        {
            // Both IDs must match. Whole-device entries carry ObjectID 0, as WriteDevices writes
            // them, so a camera never matches its device's entry.
            return lfc.DeviceID == filterCamera.DeviceID && lfc.ObjectID == filterCamera.ObjectID;
        }
    }

    /// <summary>
    /// Static, so a subscriber is notified by the Save button of any CtrlFilter instance, not only
    /// by one control.
    /// </summary>
    public static event EventHandler? SaveButtonClickedEvent;
    /// <summary>
    /// Used in controlColor_Click: the selection colour of a row is the chosen colour darkened by
    /// this amount through ControlPaint.Dark.
    /// </summary>
    private const float DarkenPercent = 0.25f;
    /// <summary>
    /// The caller's filter. It is only written when Save copies logFilterCopy onto it.
    /// </summary>
    private LogFilter _logFilter;
    /// <summary>
    /// Working copy that all edits go into. It is replaced by a clone whenever LogFilter is set,
    /// and overwritten from _logFilter by Reset and Cancel.
    /// </summary>
    private LogFilter logFilterCopy = new(true);
    /// <summary>
    /// These four names are given to the columns in FillColumns and are used to look cells up in
    /// WriteDLogData and CheckSelectAll, so they must stay in step.
    /// </summary>
    private string _keyColumnName = "Key";
    private string _enableColumnName = "Enabled";
    private string _colSubtypeName = "Subtypes";
    private string _colStateName = "EventState";
    /// <summary>
    /// Null until SetForUser. While it is null, every device is allowed and the colour swatch
    /// handlers do nothing.
    /// </summary>
    private Group? _forGroup = null;

    public CtrlFilter()
    {
        Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
        InitializeComponent();
        panel_buttons.BackColor = CalsavexPalette.BasePalette.Graphite;
        panel_buttons.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

        tabControl_filters.BackColor = CalsavexPalette.BasePalette.Graphite;
        tabPage_generalFilters.BackColor = CalsavexPalette.BasePalette.Graphite;
        tabPage_generalFilters.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        panel_filter_users.ForeColor = CalsavexPalette.BasePalette.TextDark;
        ctrlTreeUserManager_users.BackColor = CalsavexPalette.BasePalette.GrayLight;
        ctrlNPicture_users_selectAll.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPicture_users_deselectAll.BackColor = CalsavexPalette.BasePalette.DimGray;

        treeGridView_devices.BackgroundColor = CalsavexPalette.BasePalette.GrayLight;
        if (treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
        {
            treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
            treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
        }
        if (treeGridView_devices.DefaultCellStyle != null)
        {
            treeGridView_devices.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
            treeGridView_devices.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
            treeGridView_devices.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
        }
        treeGridView_devices.GridColor = CalsavexPalette.BasePalette.TextDark;
        if (ColumnCheckBox.DefaultCellStyle != null)
        {
            ColumnCheckBox.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
            ColumnCheckBox.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextDark;
            ColumnCheckBox.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
            ColumnCheckBox.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
        }
        if (colName.DefaultCellStyle != null)
        {
            colName.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
            colName.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextDark;
            colName.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
            colName.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
        }
        collapseAllnToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
        collapseAllnToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
        expandAllnToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
        expandAllnToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
        ctrlNPicture_devices_selectAll.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPicture_devices_deselectAll.BackColor = CalsavexPalette.BasePalette.DimGray;

        tabPage_applicationFilters.BackColor = CalsavexPalette.BasePalette.Graphite;
        tabPage_applicationFilters.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        panel_appLogsOnOff.BackColor = CalsavexPalette.BasePalette.Transparent;
        panel_appLogsOnOff.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

        nDataGridViewApp.BackgroundColor = CalsavexPalette.BasePalette.Graphite;

        if (nDataGridViewApp.ColumnHeadersDefaultCellStyle != null)
        {
            nDataGridViewApp.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
            nDataGridViewApp.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
        }
        if (nDataGridViewApp.DefaultCellStyle != null)
        {
            nDataGridViewApp.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
            nDataGridViewApp.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            nDataGridViewApp.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
        }
        ctrlNPictureCopyToAllApp.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPictureImportApp.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPictureExportApp.BackColor = CalsavexPalette.BasePalette.DimGray;

        tabPage_deviceFilters.BackColor = CalsavexPalette.BasePalette.Graphite;
        tabPage_deviceFilters.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        panel_devLogsOnOff.BackColor = CalsavexPalette.BasePalette.Transparent;
        nDataGridViewDev.BackgroundColor = CalsavexPalette.BasePalette.Graphite;

        if (nDataGridViewDev.ColumnHeadersDefaultCellStyle != null)
        {
            nDataGridViewDev.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
            nDataGridViewDev.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
        }
        if (nDataGridViewDev.DefaultCellStyle != null)
        {
            nDataGridViewDev.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
            nDataGridViewDev.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            nDataGridViewDev.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
        }
        nDataGridViewDev.DataError += NDataGridViewDev_DataError;
        ctrlNPictureCopyToAllDev.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPictureImportDev.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPictureExportDev.BackColor = CalsavexPalette.BasePalette.DimGray;

        okCanceSave1.BackColor = CalsavexPalette.BasePalette.Transparent;
        BackColor = CalsavexPalette.BasePalette.Graphite;

        // Only OK and Cancel are shown at first, though the Save handler is still wired below.
        okCanceSave1.SaveVisable = false;

        // SetTexts runs after the general translation, so its StaticTexts values win for the
        // controls it sets.
        Quasaren.Globalizator.Globalizator.TranslateControls(this);
        SetTexts();

        //fill buttons
        okCanceSave1.OkClick += okCanceSave1_OkClick;
        okCanceSave1.CancelClick += okCanceSave1_CancelClick;
        okCanceSave1.SaveClick += okCanceSave1_SaveClick;

        ctrlTreeUserManager_users.Tree.BackColor = Color.FromArgb(230, 230, 230);
        // Checkboxes on the user tree drive the filter's user list through the AfterCheck and
        // BeforeCheck handlers wired just below.
        ctrlTreeUserManager_users.Tree.CheckBoxes = true;
        ctrlTreeUserManager_users.ContextMenuVisible = false;
        ctrlTreeUserManager_users.ContextMenuStrip = null;
        ctrlTreeUserManager_users.NContextMenu = null;
        ctrlTreeUserManager_users.Tree.AfterCheck += Tree_AfterCheck;
        ctrlTreeUserManager_users.Tree.BeforeCheck += Tree_BeforeCheck;

        // Without a root object the user tree gets no manager and the device grid stays empty.
        if (Root.BaseQuasarenRoot != null)
        {
            ctrlTreeUserManager_users.Manager = Root.BaseQuasarenRoot.UserManager;
            ctrlTreeUserManager_users.Tree.ExpandAll();

            // Nodes built here see _forGroup and ServerDev still unset, so all of them are
            // enabled. The LogFilter setter rebuilds them.
            BuildDeviceNodes(Root.BaseQuasarenRoot.Devices.Devices);
        }

        // Overrides the Gainsboro foreground assigned above, so grid cell text is black.
        nDataGridViewApp.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
        nDataGridViewDev.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;

        // cBShowUnreadOnly is shown again by SetForUser. labelInfo is only moved there and stays
        // hidden.
        cBShowUnreadOnly.Visible = false;
        labelInfo.Visible = false;

        // InitializeComponent never assigns these two fields, and the import and export handlers
        // need them.
        openFileDialog = new();
        saveFileDialog = new();
    }

    public LogFilter LogFilter
    {
        // Setting null only stores it and leaves the controls unchanged. Otherwise the incoming
        // object itself gets UpdateNewTypes before it is cloned, so the caller's filter is changed
        // too.
        set
        {
            _logFilter = value;
            if (_logFilter != null)
            {
                _logFilter.UpdateNewTypes();
                logFilterCopy = _logFilter.CloneLF();

                // Both grids are filled from the original's DLogsData. The copy has the same keys,
                // which WriteDLogData relies on when it indexes the copy with each row's key.
                FillDataGrid(_logFilter.DLogsData, nDataGridViewApp, Vss.Enums.LogCategory.Application);
                FillDataGrid(_logFilter.DLogsData, nDataGridViewDev, Vss.Enums.LogCategory.Device);
                cBShowUnreadOnly.Checked = _logFilter.ShowUnreadOnly;

                SetUsersCheckboxes();

                if (Root.BaseQuasarenRoot != null)
                {
                    // Nodes are rebuilt so that enablement reflects the current _forGroup and
                    // ServerDev before CheckNode marks them from the copy's DevID.
                    BuildDeviceNodes(Root.BaseQuasarenRoot.Devices.Devices);
                    // Any exception while marking or clearing nodes is swallowed, leaving the grid
                    // partly marked.
                    try
                    {
                        CheckNode();
                        for (int i = 0; i < treeGridView_devices.Rows.Count; i++)
                        {
                            // Rows whose node is not enabled show an unchecked box.
                            if (!((TreeGridNode)treeGridView_devices.Rows[i]).Enabled)
                                treeGridView_devices.Rows[i].Cells["ColumnCheckBox"].Value = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        get
        {
            return _logFilter;
        }
    }

    /// <summary>
    /// When set, only this device and its cameras are enabled in the device grid. It is read only
    /// while nodes are being built.
    /// </summary>
    public Quasaren.Devices.QUASARENDevice.QuasarenDevice? ServerDev { get; set; } = null;

    /// <summary>
    /// The getter returns a new empty TreeNode on every call and the setter discards its value.
    /// </summary>
    public TreeNode Node { get => new TreeNode(); set { } }

    /// <summary>
    /// Raises the static SaveButtonClickedEvent with the given sender, so listeners see the button
    /// as the source.
    /// </summary>
    public void OnSaveButtonClickedEvent(object? sender, EventArgs e)
    {
        SaveButtonClickedEvent?.Invoke(sender, e);
    }

    public void ExpandTree()
    {
        ctrlTreeUserManager_users.Tree.ExpandAll();
    }

    /// <summary>
    /// Creates the folder part of the path if needed, marks the given filter IsSaved and writes it
    /// as standard XML. Any exception is logged instead of raised.
    /// </summary>
    public void SaveLogFilter(string filePath, LogFilter filter)
    {
        try
        {
            // Takes the text before the last backslash, for example a folder path ending in
            // Users\12 for a file named CurrentEventFilter.xml inside it. A path with no backslash
            // makes Substring throw, and that is logged.
            string path = filePath.Substring(0, filePath.LastIndexOf(@"\"));
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            filter.IsSaved = true;
            Storage.Save(filePath, filter, Seldelor.Utilities.Serializers.SerializationMethod.XmlStandard, false, false);
        }
        catch (Exception exc)
        {
            Root.LogSystemObject.AddLogException(exc.ToString());
        }
    }

    /// <summary>
    /// Returns null when loading fails or a step throws. Exceptions are logged, and the import
    /// handler then reports an error.
    /// </summary>
    public LogFilter? LoadLogFilter(string filePath)
    {
        LogFilter result = null;
        try
        {
            if (Storage.Load<LogFilter>(filePath, out LogFilter? lf))
                result = lf;

            // Brings the keys of the loaded filter in line with the LogType enum: it adds defaults
            // for new types and drops keys the enum no longer defines.
            AddMissingLogs(result);
            RemoveNonexistentLogs(result);
        }
        catch (Exception exc)
        {
            Root.LogSystemObject.AddLogException(exc.ToString());
        }
        return result;
    }

    /// <summary>
    /// Always true, so OK and Save always run Save.
    /// </summary>
    public bool IsChanged()
    {
        return true;
    }

    /// <summary>
    /// The order matters: the copy is filled from the checkbox, the device grid and both log grids
    /// before it is copied onto _logFilter. The copy stays the working object afterwards.
    /// </summary>
    public bool Save()
    {
        logFilterCopy.ShowUnreadOnly = cBShowUnreadOnly.Checked;

        WriteDevices(logFilterCopy);
        WriteDLogData(logFilterCopy);

        logFilterCopy.CopyTo(_logFilter);

        return true;
    }

    /// <summary>
    /// Only the data object is restored. The controls keep showing the edited state until LogFilter
    /// is set again.
    /// </summary>
    public bool Reset()
    {
        _logFilter.CopyTo(logFilterCopy);
        return true;
    }

    public string GetInfoChange()
    {
        return "";
    }

    /// <summary>
    /// Stores the group that CheckForUser and the colour handlers consult, and shows the import,
    /// export, copy-to-all and colour controls. Call it before setting LogFilter so that nodes are
    /// built with the group's permissions.
    /// </summary>
    internal void SetForUser(Group group)
    {
        _forGroup = group;

        panel_filter_devices.Dock = DockStyle.Fill;
        ctrlNPictureImportApp.Visible = true;
        ctrlNPictureExportApp.Visible = true;
        ctrlNPictureCopyToAllApp.Visible = true;
        ctrlNPictureImportDev.Visible = true;
        ctrlNPictureExportDev.Visible = true;
        ctrlNPictureCopyToAllDev.Visible = true;
        cBShowUnreadOnly.Visible = true;
        cBShowUnreadOnly.Left = 430;
        labelInfo.Left = 430;
        labelColorApp.Visible = true;
        labelColorDev.Visible = true;
        controlColorApp.Visible = true;
        controlColorDev.Visible = true;
    }

    /// <summary>
    /// Rebuilds five columns in the order Enabled, Name, Key, Subtypes, EventState. FillDataGrid
    /// fills cells by these positions, 0 to 4.
    /// </summary>
    private void FillColumns(ControlPaintLogCtrl.NDataGridView nDataGridView)
    {
        DataGridViewColumn coluColumnName = new DataGridViewTextBoxColumn();
        coluColumnName.Name = "Name";
        coluColumnName.Visible = true;
        coluColumnName.ReadOnly = true;
        coluColumnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        coluColumnName.HeaderText = StaticTexts.text_name;
        coluColumnName.Resizable = DataGridViewTriState.True;

        DataGridViewColumn colEnableColumnName = new DataGridViewCheckBoxColumn();
        colEnableColumnName.Name = _enableColumnName;
        colEnableColumnName.Visible = true;
        colEnableColumnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
        colEnableColumnName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        colEnableColumnName.HeaderText = StaticTexts.text_enable;

        nDataGridView.Columns.Clear();

        // The hidden Key column holds the row's LogType, which WriteDLogData casts back to find
        // the FilterData entry.
        DataGridViewColumn colKeyColumnName = new DataGridViewTextBoxColumn();
        colKeyColumnName.Name = _keyColumnName;
        colKeyColumnName.Visible = false;

        DataGridViewComboBoxColumn columnSubtypeName = new();
        columnSubtypeName.Name = _colSubtypeName;
        // FillDataGrid sets the cell values of both combo columns to SubtypeItem objects, and
        // WriteDLogData reads them back with as SubtypeItem.
        columnSubtypeName.ValueType = typeof(SubtypeItem);
        columnSubtypeName.DisplayMember = "Name";
        columnSubtypeName.ValueMember = "Self";
        columnSubtypeName.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        columnSubtypeName.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
        columnSubtypeName.Resizable = DataGridViewTriState.True;
        columnSubtypeName.Width = 150;
        columnSubtypeName.HeaderText = StaticTexts.text_event_name;

        DataGridViewComboBoxColumn columnEventStateName = new();
        columnEventStateName.Name = _colStateName;
        columnEventStateName.ValueType = typeof(SubtypeItem);
        columnEventStateName.DisplayMember = "Name";
        columnEventStateName.ValueMember = "Self";
        columnEventStateName.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        columnEventStateName.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
        columnEventStateName.Resizable = DataGridViewTriState.True;
        columnEventStateName.Width = 150;
        // The state column also holds SubtypeItems, each wrapping an EventState cast to int.
        columnEventStateName.HeaderText = Common.Static.StaticTexts.text_state;

        nDataGridView.Columns.AddRange(colEnableColumnName, coluColumnName,
            colKeyColumnName, columnSubtypeName, columnEventStateName);
    }

    /// <summary>
    /// One row per LogType of the given category, in the sorted order of the log types, with the
    /// enable flag and colour of its FilterData. The subtype and state cells offer the choices of
    /// the type and show the ones the filter holds.
    /// </summary>
    private void FillDataGrid(SerializableDictionary<LogType, FilterData> data, ControlPaintLogCtrl.NDataGridView nDataGridView, Vss.Enums.LogCategory category)
    {
        FillColumns(nDataGridView);
        nDataGridView.Rows.Clear();
        foreach (LogType logType in LogTypeAdditional.SortedList)
        {
            // Types missing from the dictionary or belonging to the other category get no row.
            if (!data.ContainsKey(logType) || FilterData.Category(logType) != category)
                continue;
            FilterData filterData = data[logType];

            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(nDataGridView);
            row.Cells[0].Value = filterData.Enabled;
            row.Cells[1].Value = FilterData.Name(logType);
            row.Cells[2].Value = logType;
            row.DefaultCellStyle.BackColor = filterData.BackColor;

            DataGridViewComboBoxCell subtyCell = (DataGridViewComboBoxCell)row.Cells[3];
            List<object> subtypes = LogTypeAdditional.GetAvailableSubtypes(logType).ToList();
            // A type with no subtypes leaves the combo empty with a null value, and WriteDLogData
            // then leaves its Subtypes empty.
            if (subtypes.Count > 0)
            {
                // An entry for all, with value -1, is selected by default. The loop below moves
                // the selection to any subtype the filter holds, and the last one in list order
                // wins. For example, with subtypes 3 and 7 and a filter holding 7, the items are
                // -1, 3 and 7 and the value is the item for 7.
                SubtypeItem all = new SubtypeItem(-1, StaticTexts.text_All);
                subtyCell.Items.Add(all);
                subtyCell.Value = all;
                foreach (object subtype in subtypes)
                {
                    SubtypeItem item = new SubtypeItem(Convert.ToInt32(subtype), LogTypeAdditional.GetSubtypeLogText(logType, Convert.ToInt32(subtype)));
                    subtyCell.Items.Add(item);
                    if (filterData.Subtypes.Contains(item.Value))
                        subtyCell.Value = item;
                }
            }

            DataGridViewComboBoxCell stateCell = (DataGridViewComboBoxCell)row.Cells[4];
            // If the filter's state is none of these four values, the cell stays null and
            // WriteDLogData keeps the state the copy already had. Application rows get these cells
            // too, but only the device grid's cells are read back.
            foreach (Vss.Enums.EventState state in new[] { Vss.Enums.EventState.Any, Vss.Enums.EventState.Begin, Vss.Enums.EventState.End, Vss.Enums.EventState.Update })
            {
                SubtypeItem item = new SubtypeItem((int)state, LogTypeAdditional.GetNameEventState((int)state));
                stateCell.Items.Add(item);
                if (filterData.EventSate == state)
                    stateCell.Value = item;
            }

            nDataGridView.Rows.Add(row);
        }
    }

    private void SetTexts()
    {
        checkBoxSelectAllDev.Text = StaticTexts.text_SelectAll;
        nCheckBoxSelAllUsers.Text = StaticTexts.text_SelectAll;
        checkBoxSelectAllApp.Text = StaticTexts.text_SelectAll;
        ctrlNPicture_devices_selectAll.Text = StaticTexts.text_SelectAll;
        ctrlNPicture_users_selectAll.Text = StaticTexts.text_SelectAll;
        ctrlNPicture_users_deselectAll.Text = StaticTexts.text_DeselectAll;
        ctrlNPicture_devices_deselectAll.Text = StaticTexts.text_DeselectAll;
        ctrlNPictureCopyToAllApp.Text = StaticTexts.text_copyToAll;
        ctrlNPictureCopyToAllDev.Text = StaticTexts.text_copyToAll;
        collapseAllnToolStripMenuItem.Text = StaticTexts.text_collapseAll;
        expandAllnToolStripMenuItem.Text = StaticTexts.text_expandAll;
        cBShowUnreadOnly.Text = StaticTexts.text_showUnreadLogsOnly;
        labelInfo.Text = StaticTexts.text_changesWillBeAppliedAfterUserLogsOut;
        nCheckBoxSelAllGeneral.Text = StaticTexts.text_SelectAll;
        labelColorApp.Text = StaticTexts.text_changeColor;
        labelColorDev.Text = StaticTexts.text_changeColor;
    }

    /// <summary>
    /// The hosting form must be a FormFilter2, or the cast throws.
    /// </summary>
    private void SetParentFilterButtonClick(DialogResult dr)
    {
        FormFilter2 parentFilter2 = (FormFilter2)ParentForm;
        parentFilter2.FilterButtonClicked = dr;
    }

    #region Triggers
    /// <summary>
    /// A group node with no children cannot change its check state in either direction.
    /// </summary>
    private void Tree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
    {
        if (e.Node is NodeQuasarenGroup n)
        {
            if (n.Nodes.Count == 0)
                e.Cancel = true;
        }
    }
    /// <summary>
    /// A programmatic check, such as those made by CheckUncheckNodes or TryUpdateParent, raises
    /// AfterCheck again with TreeViewAction.Unknown. A check on the root or a group therefore
    /// reaches every user below it, and each user adds or removes its own ID.
    /// </summary>
    private void Tree_AfterCheck(object sender, TreeViewEventArgs e)
    {
        if (e.Node is NodeQuasarenRoot nodeQuasarenRoot)
        {
            if (e.Node.Checked)
            {
                // The root node is recorded as ID 1 in UserID, with no duplicate.
                if (!logFilterCopy.UserID.Contains(1))
                    logFilterCopy.UserID.Add(1);
            }
            else
            {
                if (logFilterCopy.UserID.Contains(1))
                    logFilterCopy.UserID.RemoveAt(logFilterCopy.UserID.IndexOf(1));
            }

            if (e.Node.Nodes.Count > 0)
                CheckUncheckNodes(e);
        }
        if (e.Node is NodeQuasarenGroup nodeQuasarenGroup)
        {
            if (e.Node.Nodes.Count > 0)
            {
                CheckUncheckNodes(e);
            }
        }
        if (e.Node is NodeQuasarenUser nodeQuasarenUser)
        {
            AddRemoveUserID(e.Node.Checked, nodeQuasarenUser);

            // Runs after the ID is updated, so the list is right even when the parent does not
            // change.
            TryUpdateParent(e);
        }
    }
    #endregion


    #region Private

    /// <summary>
    /// Acts only on checks made by the user, because the Action is Unknown for cascaded checks.
    /// This stops a cascade from coming back up. The parent takes the child's state only when every
    /// sibling agrees: with users A unchecked and B checked, unchecking B unchecks the group, while
    /// checking A alone leaves a checked group unchanged.
    /// </summary>
    private void TryUpdateParent(TreeViewEventArgs e)
    {
        var parent = e.Node.Parent;
        if (e.Action != TreeViewAction.Unknown && parent != null)
        {
            for (int i = 0; i < parent.Nodes.Count; i++)
            {
                if (parent.Nodes[i].Checked != e.Node.Checked)
                {
                    return;
                }
            }

            parent.Checked = e.Node.Checked;
        }
    }

    /// <summary>
    /// Keeps UserID free of duplicates. Removing an ID that is absent does nothing.
    /// </summary>
    private void AddRemoveUserID(bool nodeChecked, NodeQuasarenUser u)
    {
        if (nodeChecked && !logFilterCopy.UserID.Contains(u.User.ID))
            logFilterCopy.UserID.Add(u.User.ID);
        if (!nodeChecked && logFilterCopy.UserID.Contains(u.User.ID))
        {
            int index = logFilterCopy.UserID.IndexOf(u.User.ID);
            if (index < 0)
                return;
            logFilterCopy.UserID.RemoveAt(index);
        }
    }

    /// <summary>
    /// Sets direct children only. Each child's own AfterCheck carries the state further down.
    /// </summary>
    private void CheckUncheckNodes(TreeViewEventArgs e)
    {
        if (e.Node.Checked)
        {
            for (int i = 0; i < e.Node.Nodes.Count; i++)
            {
                e.Node.Nodes[i].Checked = true;
            }
        }
        else
        {
            for (int i = 0; i < e.Node.Nodes.Count; i++)
            {
                e.Node.Nodes[i].Checked = false;
            }
        }
    }


    /// <summary>
    /// Checks the first top-level node and lets Tree_AfterCheck cascade. It throws on an empty
    /// tree.
    /// </summary>
    private void ctrlNPicture_users_selectAll_Click(object sender, EventArgs e)
    {
        ctrlTreeUserManager_users.Tree.Nodes[0].Checked = true;
    }

    private void ctrlNPicture_users_deselectAll_Click(object sender, EventArgs e)
    {
        ctrlTreeUserManager_users.Tree.Nodes[0].Checked = false;
    }

    private void checkBox_hideExcFilters_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Only top-level groups and their direct user children are visited. Users in UserID are
    /// checked, and a group is checked only when every child node is a checked user: a group of
    /// three with two listed users stays as it was. Nodes are never unchecked here.
    /// </summary>
    private void SetUsersCheckboxes()
    {
        TreeView tree = ctrlTreeUserManager_users.Tree;
        for (int i = 0; i < tree.Nodes.Count; i++)
        {
            if (tree.Nodes[i] is NodeQuasarenGroup nddGroup)
            {
                int checkedUsersCount = 0;
                for (int j = 0; j < nddGroup.Nodes.Count; j++)
                {
                    if (nddGroup.Nodes[j] is NodeQuasarenUser NNU)
                    {
                        if (logFilterCopy.UserID.Contains(NNU.User.ID))
                        {
                            NNU.Checked = true;
                            checkedUsersCount++;
                        }
                    }
                }
                if (checkedUsersCount > 0 && checkedUsersCount == nddGroup.Nodes.Count)
                    nddGroup.Checked = true;
            }
        }
    }

    /// <summary>
    /// Locks the device list and the grid, then replaces every row with top-level device nodes.
    /// </summary>
    public void BuildDeviceNodes(List<IDevice>? devices)
    {
        if (devices != null)
        {
            lock (devices)
            {
                lock (treeGridView_devices)
                {
                    treeGridView_devices.Nodes.Clear();
                    foreach (IDevice dev in devices)
                    {
                        AddDeviceNode(dev, null);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The nested lock on the grid is re-entrant, because the caller already holds it on the same
    /// thread. BuildDeviceNodes always passes a null root, so devices become top-level nodes.
    /// </summary>
    private void AddDeviceNode(IDevice dev, TreeGridNode root)
    {
        lock (treeGridView_devices)
        {
            TreeGridNode newNode = new LogDeviceNode(dev, treeGridView_devices);
            if (newNode != null)
            {
                if (root != null)
                    root.Nodes.Add(newNode);
                else
                {
                    treeGridView_devices.Nodes.Add(newNode);
                }

                // A node is enabled only if the group allows it and it passes the ServerDev check.
                // Cameras are checked against their own entry in the group's saver.
                newNode.Enabled = CheckForUser(dev) && CheckIfServer(dev);

                if (dev is IDeviceVideo dv)
                {
                    foreach (ICamera cam in dv.Cameras)
                    {
                        TreeGridNode newCam = new LogCameraNode(cam, treeGridView_devices);
                        if (newCam != null)
                        {
                            newNode.Nodes.Add(newCam);

                            newCam.Enabled = CheckForUser(dev, cam) && CheckIfServer(dev);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// True for every device while ServerDev is null; otherwise only for that exact device object.
    /// </summary>
    bool CheckIfServer(IDevice dev)
    {
        return ServerDev == null || dev == ServerDev;
    }

    /// <summary>
    /// With no group set, or an Admin group, every device is allowed. Otherwise the group's
    /// DevicesSaver decides.
    /// </summary>
    private bool CheckForUser(IDevice dev)
    {
        bool ret = true;
        if (_forGroup != null)
            ret = _forGroup.DevicesSaver.isCheckedDevice(dev.QuasarenId) || _forGroup.GroupType == GroupType.Admin;
        return ret;
    }

    private bool CheckForUser(IDevice dev, ICamera cam)
    {
        bool ret = true;
        if (_forGroup != null)
            ret = _forGroup.DevicesSaver.isCheckedElement(dev.QuasarenId, cam.QuasarenId) || _forGroup.GroupType == GroupType.Admin;
        return ret;
    }

    /// <summary>
    /// Rows are selected whole and one at a time, so the clicked row is the selected one. Toggling
    /// happens only when the click is in the checkbox column. A click with no selected row throws
    /// on SelectedRows[0], and the exception is swallowed.
    /// </summary>
    private void treeGridView_devices_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            if (treeGridView_devices.SelectedRows[0].Cells["ColumnCheckBox"] != null)
                if (treeGridView_devices.SelectedRows[0].Cells["ColumnCheckBox"].ColumnIndex == e.ColumnIndex) CheckNodeOnClick();
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Does nothing when DevID is empty. Camera rows are checked when an entry with their device
    /// and camera IDs exists, and the parent device is told. Device rows are checked only for an
    /// entry with ObjectID 0, and their cell is always refreshed from Check.
    /// </summary>
    private void CheckNode()
    {
        if (logFilterCopy.DevID.Count > 0)
        {
            for (int i = 0; i < treeGridView_devices.Rows.Count; i++)
            {
                if (treeGridView_devices.Rows[i] is LogCameraNode lcn)
                {
                    LogDeviceNode? ldnParent = lcn.Parent as LogDeviceNode;
                    LogFilterCamera logFilterCamera = new(
                        (lcn.Camera.Device as IDevice).QuasarenId,
                        lcn.Camera.QuasarenId);

                    if (logFilterCopy.DevID.Exists(new CameraExists(logFilterCamera).Match))
                    {
                        lcn.Check = true;
                        lcn.Camera.IsInFilter = true;
                        treeGridView_devices.Rows[i].Cells["ColumnCheckBox"].Value = lcn.Check;
                        if (ldnParent != null)
                            ldnParent.ChildNodeChecked();
                    }
                }
                else if (treeGridView_devices.Rows[i] is LogDeviceNode ldn)
                {
                    if (logFilterCopy.DevID.Cast<LogFilterCamera>().Where(filter => filter.DeviceID == ldn.Device.QuasarenId && filter.ObjectID == 0).Count() > 0)
                        ldn.Check = true;
                    treeGridView_devices.Rows[i].Cells["ColumnCheckBox"].Value = ldn.Check;
                }
            }
        }
    }

    /// <summary>
    /// Ignores disabled nodes. Clicking a device flips it and sets every camera to the device's new
    /// state. For example, clicking an unchecked device with one checked and one unchecked camera
    /// checks the device and the second camera, and sets AllNodesChecked. Clicking a camera flips
    /// only that camera and asks the parent to recompute.
    /// </summary>
    private void CheckNodeOnClick()
    {
        if (treeGridView_devices.SelectedRows.Count > 0)
        {
            if (treeGridView_devices.SelectedRows[0] is LogDeviceNode ldn)
            {
                if (ldn.Enabled)
                {
                    ldn.Check = !ldn.Check;
                    treeGridView_devices.SelectedRows[0].Cells["ColumnCheckBox"].Value = ldn.Check;
                    ldn.Device.IsInFilter = ldn.Check;

                    if (ldn.Nodes.Count > 0)
                    {
                        // AddDeviceNode only adds LogCameraNode children, so this typed foreach
                        // does not hit other node types.
                        foreach (LogCameraNode node in ldn.Nodes)
                        {
                            LogFilterCamera logFilterCamera = new(
                                (node.Camera.Device as IDevice).QuasarenId,
                                node.Camera.QuasarenId);
                            if (ldn.Check && !node.Check)
                            {
                                node.Check = !node.Check;
                                ldn.AllNodesChecked = true;
                            }
                            else if (!ldn.Check && node.Check)
                            {
                                node.Check = !node.Check;
                                ldn.AllNodesChecked = false;
                            }
                            node.Cells["ColumnCheckBox"].Value = node.Check;
                            node.Camera.IsInFilter = node.Check;
                        }
                    }
                }
            }
            if (treeGridView_devices.SelectedRows[0] is LogCameraNode lcn)
            {
                if (lcn.Enabled)
                {
                    LogFilterCamera logFilterCamera = new(
                        (lcn.Camera.Device as IDevice).QuasarenId,
                        lcn.Camera.QuasarenId);
                    lcn.Check = !lcn.Check;
                    if (lcn.Check)
                    {
                        LogDeviceNode? ldnParent = lcn.Parent as LogDeviceNode;
                        if (ldnParent != null)
                            ldnParent.ChildNodesChecked();
                    }
                    else
                    {
                        LogDeviceNode? ldnParent = lcn.Parent as LogDeviceNode;
                        if (ldnParent != null)
                            ldnParent.ChildNodesChecked();
                    }

                    lcn.Cells["ColumnCheckBox"].Value = lcn.Check;
                    lcn.Camera.IsInFilter = lcn.Check;
                }
            }
        }
    }

    /// <summary>
    /// Only enabled rows are checked. Both the cell and the node's Check flag are set, because
    /// WriteDevices reads Check.
    /// </summary>
    private void SelectAllDevices()
    {
        for (int i = 0; i < treeGridView_devices.Rows.Count; i++)
        {
            if (((TreeGridNode)treeGridView_devices.Rows[i]).Enabled)
            {
                treeGridView_devices.Rows[i].Cells["ColumnCheckBox"].Value = true;
                if (treeGridView_devices.Rows[i] is LogDeviceNode)
                    (treeGridView_devices.Rows[i] as LogDeviceNode).Check = true;
                else if (treeGridView_devices.Rows[i] is LogCameraNode)
                    (treeGridView_devices.Rows[i] as LogCameraNode).Check = true;
            }
        }
    }

    /// <summary>
    /// Clears every row, enabled or not.
    /// </summary>
    private void DeselectAllDevices()
    {
        for (int i = 0; i < treeGridView_devices.Rows.Count; i++)
        {
            treeGridView_devices.Rows[i].Cells["ColumnCheckBox"].Value = false;
            if (treeGridView_devices.Rows[i] is LogDeviceNode)
                (treeGridView_devices.Rows[i] as LogDeviceNode).Check = false;
            else if (treeGridView_devices.Rows[i] is LogCameraNode)
                (treeGridView_devices.Rows[i] as LogCameraNode).Check = false;
        }
    }

    private void ctrlNPicture_devices_selectAll_Click(object sender, EventArgs e)
    {
        SelectAllDevices();
    }

    private void ctrlNPicture_devices_deselectAll_Click(object sender, EventArgs e)
    {
        DeselectAllDevices();
    }

    private void CtrlFilter_Resize(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Adds a default entry from GetDefaultColor for each LogType value the filter lacks.
    /// Exceptions are written to the console only.
    /// </summary>
    private void AddMissingLogs(LogFilter filter)
    {
        try
        {
            var values = Enum.GetValues(typeof(LogType));
            foreach (LogType logType in values)
            {
                if (!filter.DLogsData.Keys.Contains(logType))
                {
                    filter.DLogsData.Add(logType, filter.GetDefaultColor(logType));
                }
            }
        }
        catch (Exception ex)
        {
            Console.Write(ex.ToString());
        }
    }

    /// <summary>
    /// Keys whose value the LogType enum does not define are collected first and removed
    /// afterwards, because removing from the dictionary during the foreach would throw.
    /// </summary>
    private void RemoveNonexistentLogs(LogFilter filter)
    {
        List<LogType> logTypesToRemove = new List<LogType>();
        foreach (KeyValuePair<LogType, FilterData> kvp in filter.DLogsData)
        {
            var values = Enum.GetValues(typeof(LogType)).Cast<LogType>().ToList();
            if (!values.Contains(kvp.Key))
                logTypesToRemove.Add(kvp.Key);
        }
        foreach (LogType lt in logTypesToRemove)
        {
            filter.DLogsData.Remove(lt);
        }
    }

    #endregion

    /// <summary>
    /// Shared by the application and device Import buttons. On success the setter replaces
    /// _logFilter with the loaded object and refills every control, so a later Save copies into the
    /// loaded object.
    /// </summary>
    private void ctrlNPictureImportApp_Click(object sender, EventArgs e)
    {
        LogFilter lf = null;
        openFileDialog.DefaultExt = "flt";
        openFileDialog.Filter = "Filters|*.flt";
        if (openFileDialog.ShowDialog())
        {
            lf = LoadLogFilter(openFileDialog.FileName);
            if (lf != null)
                LogFilter = lf;
            else
                NMessageBox.ShowF(StaticTexts.text_error);
        }
    }

    private void ctrlNPictureExportApp_Click(object sender, EventArgs e)
    {
        // Save runs first so that the exported copy matches what the controls show. This also
        // commits the edits to _logFilter.
        Save();
        saveFileDialog.DefaultExt = "flt";
        saveFileDialog.Filter = "Filters|*.flt";
        if (saveFileDialog.ShowDialog())
            SaveLogFilter(saveFileDialog.FileName, logFilterCopy);
    }

    /// <summary>
    /// After the confirmation, the copy is saved and written for every group to a file under the
    /// configuration folder, in Users, then the group's ID, then CurrentEventFilter.xml.
    /// </summary>
    private void ctrlNPictureCopyToAllApp_Click(object sender, EventArgs e)
    {
        if (NMessageBox.ShowF(StaticTexts.text_allConfigurationWillBeReplaced, StaticTexts.text_allConfigurationWillBeReplaced, NMessageBoxButtons.OKCancel) == DialogResult.Yes)
        {
            Save();
            foreach (Group group in Root.BaseQuasarenRoot.UserManager.AllGroups)
                SaveLogFilter(Path.Combine(Paths.ConfigurationDirectory, "Users", group.QuasarenId.ToString(), @"CurrentEventFilter.xml"), logFilterCopy);
        }
    }

    /// <summary>
    /// The select-all box ends checked only if every row's Enabled cell is true. An empty grid
    /// leaves it checked.
    /// </summary>
    private void CheckSelectAll(DataGridView grid, CheckBox selectAll)
    {
        bool check = true;
        foreach (DataGridViewRow row in grid.Rows)
            if (!(bool)row.Cells[_enableColumnName].Value) check = false;

        selectAll.Checked = check;
    }

    /// <summary>
    /// The checkbox has AutoCheck off, so this handler flips it itself and then copies its state
    /// into every row's Enabled cell.
    /// </summary>
    private void checkBoxSelectAllDev_MouseClick(object sender, MouseEventArgs e)
    {
        checkBoxSelectAllDev.Checked = !checkBoxSelectAllDev.Checked;
        foreach (DataGridViewRow row in nDataGridViewDev.Rows)
        {
            row.Cells[_enableColumnName].Value = checkBoxSelectAllDev.Checked;
        }
    }

    private void checkBoxSelectAllApp_MouseClick(object sender, MouseEventArgs e)
    {
        checkBoxSelectAllApp.Checked = !checkBoxSelectAllApp.Checked;
        foreach (DataGridViewRow row in nDataGridViewApp.Rows)
            row.Cells[_enableColumnName].Value = checkBoxSelectAllApp.Checked;
    }

    private void nDataGridViewDev_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Commits the pending checkbox edit so that CheckSelectAll reads the value after the
        // click, not the one before it.
        nDataGridViewDev.CommitEdit(DataGridViewDataErrorContexts.Commit);
        CheckSelectAll(nDataGridViewDev, checkBoxSelectAllDev);
    }

    private void nDataGridViewApp_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        nDataGridViewApp.CommitEdit(DataGridViewDataErrorContexts.Commit);
        CheckSelectAll(nDataGridViewApp, checkBoxSelectAllApp);
    }

    private void nDataGridViewDev_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex > -1 && e.ColumnIndex > 0) //Index -1 of a cell is about the title of a cell
        {
            if (_forGroup != null)
            {
                colorDialog.Color = nDataGridViewDev.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    nDataGridViewDev.Rows[e.RowIndex].DefaultCellStyle.BackColor = colorDialog.Color;
                    nDataGridViewDev.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = colorDialog.Color;
                }
            }
        }
    }

    private void checkBoxSelectAllApp_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Checks or clears every device row, with the same enabled-only rule for checking.
    /// </summary>
    private void nCheckBoxSelAllGeneral_CheckedChanged(object sender, EventArgs e)
    {
        if (nCheckBoxSelAllGeneral.Checked)
            SelectAllDevices();
        else
            DeselectAllDevices();
    }

    private void checkBoxSelectAllDev_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Sets each top-level group. Tree_AfterCheck then cascades the state to the users and their
    /// IDs.
    /// </summary>
    private void nCheckBoxSelAllUsers_CheckedChanged(object sender, EventArgs e)
    {
        TreeView tree = ctrlTreeUserManager_users.Tree;
        for (int i = 0; i < tree.Nodes.Count; i++)
        {
            if (tree.Nodes[i] is NodeQuasarenGroup nddGroup)
                nddGroup.Checked = nCheckBoxSelAllUsers.Checked;
        }
    }

    /// <summary>
    /// Shared by both grids. While a group is set, the grid's colour swatch shows the selected
    /// row's colour.
    /// </summary>
    private void nDataGridView_SelectionChanged(object sender, EventArgs e)
    {
        if (_forGroup != null)
        {
            DataGridViewLogCtrl dgv = (DataGridViewLogCtrl)sender;
            Control cntr = dgv == nDataGridViewApp ? controlColorApp : controlColorDev;
            if (dgv.SelectedRows.Count > 0)
                cntr.BackColor = dgv.SelectedRows[0].DefaultCellStyle.BackColor;
        }
    }

    /// <summary>
    /// Shared by both swatches, and the sender picks the grid. The chosen colour becomes the row's
    /// BackColor, which WriteDLogData saves, while the selection colour is a darker shade of it so
    /// the selected row stays distinguishable.
    /// </summary>
    private void controlColor_Click(object sender, EventArgs e)
    {
        if (_forGroup != null)
        {
            Control cntr = (Control)sender;
            DataGridViewLogCtrl dgv = cntr == controlColorApp ? nDataGridViewApp : nDataGridViewDev;
            if (dgv.SelectedRows.Count > 0)
            {
                colorDialog.Color = dgv.SelectedRows[0].DefaultCellStyle.BackColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    dgv.SelectedRows[0].DefaultCellStyle.BackColor = colorDialog.Color;
                    dgv.SelectedRows[0].DefaultCellStyle.SelectionBackColor = ControlPaint.Dark(colorDialog.Color, DarkenPercent);
                    cntr.BackColor = colorDialog.Color;
                }
            }
        }
    }
    /// <summary>
    /// Having any handler attached stops DataGridView from showing its default error dialog for
    /// cell data errors in the device grid.
    /// </summary>
    private void NDataGridViewDev_DataError(object? sender, DataGridViewDataErrorEventArgs e)
    {
    }

    /// <summary>
    /// DevID is rebuilt from scratch, with only top-level nodes visited. Alarm targets and IO
    /// devices are stored as whole-device entries with ObjectID 0. Any other device contributes one
    /// entry per checked camera. For example, a device with ID 5 whose cameras 8 and 9 are checked
    /// gives the entries 5,8 and 5,9.
    /// </summary>
    private void WriteDevices(LogFilter logFilterCopy)
    {
        logFilterCopy.DevID.Clear();
        foreach (TreeGridNode node in treeGridView_devices.Nodes)
        {
            if (node is LogDeviceNode)
            {
                if (((LogDeviceNode)node).Device is ITargetAlarmSystem)
                {
                    LogFilterCamera existing = logFilterCopy.DevID.Cast<LogFilterCamera>().Where(f => f.DeviceID == ((LogDeviceNode)node).Device.QuasarenId).FirstOrDefault();
                    if (((LogDeviceNode)node).Check)
                        logFilterCopy.DevID.Add(new(((LogDeviceNode)node).Device.QuasarenId, 0));
                    else if (existing != null)
                        logFilterCopy.DevID.Remove(existing);
                }
                else if (((LogDeviceNode)node).Device is IIODevice)
                {
                    if (((LogDeviceNode)node).Check)
                        logFilterCopy.DevID.Add(new(((LogDeviceNode)node).Device.QuasarenId, 0));
                }
                else
                    foreach (TreeGridNode camnode in node.Nodes)
                    {
                        if (camnode is LogCameraNode && ((LogCameraNode)camnode).Check)
                        {
                            LogCameraNode logCam = camnode as LogCameraNode;
                            logFilterCopy.DevID.Add(new(
                                (logCam.Camera.Device as IDevice).QuasarenId,
                                logCam.Camera.QuasarenId));
                        }
                    }
            }
        }
    }

    /// <summary>
    /// Application rows update Enabled and BackColor. Device rows also update Subtypes and
    /// EventSate. Every row's key came from the dictionary the copy was cloned from, so the lookups
    /// find an entry.
    /// </summary>
    private void WriteDLogData(LogFilter logFilterCopy)
    {
        foreach (DataGridViewRow row in nDataGridViewApp.Rows)
        {
            LogType key = (LogType)row.Cells[_keyColumnName].Value;
            FilterData filterData = logFilterCopy.DLogsData[key];

            filterData.Enabled = (bool)row.Cells[_enableColumnName].Value;
            filterData.BackColor = row.DefaultCellStyle.BackColor;
        }
        foreach (DataGridViewRow row in nDataGridViewDev.Rows)
        {
            LogType key = (LogType)row.Cells[_keyColumnName].Value;
            FilterData filterData = logFilterCopy.DLogsData[key];
            DataGridViewComboBoxCell subtyCell = (row.Cells[_colSubtypeName] as DataGridViewComboBoxCell);
            DataGridViewComboBoxCell stateCell = (row.Cells[_colStateName] as DataGridViewComboBoxCell);

            filterData.Enabled = (bool)row.Cells[_enableColumnName].Value;
            filterData.BackColor = row.DefaultCellStyle.BackColor;
            filterData.Subtypes.Clear();
            if (subtyCell.Items.Count > 0)
            {
                // The all item, with value -1, or an empty selection leaves Subtypes empty. Any
                // other selection leaves exactly one subtype.
                SubtypeItem subtyType = subtyCell.Value as SubtypeItem;
                if (subtyType != null && subtyType.Value > -1)
                    filterData.Subtypes.Add(subtyType.Value);
                else
                    filterData.Subtypes.Clear();
            }
            var state = stateCell.Value as SubtypeItem;
            if (state != null)
                filterData.EventSate = (Vss.Enums.EventState)state.Value;
        }
    }

    /// <summary>
    /// Saves and reports OK to the form but keeps it open, then notifies listeners through the
    /// static event.
    /// </summary>
    private void okCanceSave1_SaveClick(object? sender, EventArgs e)
    {
        if (IsChanged())
            Save();
        SetParentFilterButtonClick(DialogResult.OK);
        OnSaveButtonClickedEvent(sender, e);
    }

    private void okCanceSave1_CancelClick(object? sender, EventArgs e)
    {
        // Throws away the edits by restoring the copy from the original before closing.
        _logFilter.CopyTo(logFilterCopy);
        SetParentFilterButtonClick(DialogResult.Cancel);
        ParentForm.Close();
    }

    /// <summary>
    /// Saves into _logFilter, then reports OK and closes the hosting form.
    /// </summary>
    private void okCanceSave1_OkClick(object? sender, EventArgs e)
    {
        if (IsChanged())
            Save();
        SetParentFilterButtonClick(DialogResult.OK);
        ParentForm.Close();
    }

    private void collapseAllnToolStripMenuItem_Click(object? sender, EventArgs e)
    {
        treeGridView_devices.CollapseAll();
    }

    private void expandAllnToolStripMenuItem_Click(object? sender, EventArgs e)
    {
        treeGridView_devices.ExpandAll();
    }
}
