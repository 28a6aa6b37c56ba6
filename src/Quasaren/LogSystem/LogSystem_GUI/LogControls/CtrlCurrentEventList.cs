/*
 * Shows the current log events in a read-only grid that is registered with the shared CurrentLogs
 * instance on load and removed from it through Del. Each row keeps its CurrentLog object in a
 * hidden column, and the handlers read that object to confirm the event, open live or playback
 * video, or select the related camera or device. Column visibility comes from CurrentLogSettings,
 * while column widths and display order are stored per user group and user in an XML file. Auto
 * refresh is paused while the context menu is open and resumed afterwards if the Refresh item is
 * still checked.
 */
using System;
using System.IO;
using System.Threading;
using Quasaren.Common;
using Quasaren.Common.Base;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.LogSystem.LogSystem_GUI.Forms;
using Interfaces = Quasaren.Common.Interfaces;
using Categories = Quasaren.Vss.Enums.LogCategory;
using Quasaren.Vss.Logs;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlCurrentEventList : ControlBase
    {
        /// <summary>
        /// Column names double as keys for the Columns[...] and Cells[...] lookups below, so
        /// renaming one here renames it everywhere it is looked up.
        /// </summary>
        string _dateColumnName = "Date";
        string _itemColumnName = "Item";
        string _buttonColumnName = "Button";
        
        /// <summary>
        /// Mirrors the last value pushed to CurrentLogs.Instance.Refresh; starts true to match the
        /// checked Refresh item set in the constructor.
        /// </summary>
        bool _lastStateIsRefresh = true;
        public CtrlCurrentEventList()
        {
            InitializeComponent();

            // Palette colours are applied after InitializeComponent, so they replace the colours
            // the designer assigned.
            nDataGridView.BackgroundColor = BasePalette.Graphite;
            if (nDataGridView.ColumnHeadersDefaultCellStyle != null)
            {
                nDataGridView.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                nDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }
            if (nDataGridView.DefaultCellStyle != null)
            {
                nDataGridView.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                nDataGridView.DefaultCellStyle.ForeColor = BasePalette.Gainsboro;
                nDataGridView.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                nDataGridView.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }
            SetTexts();
            nDataGridView.SetStyle();
            // Keeps the grid to the columns built in AddColumns even if a data source is bound.
            nDataGridView.AutoGenerateColumns = false;
            // Runs after the palette assignment and SetStyle, so Silver is the selection text
            // colour the grid ends up with.
            nDataGridView.DefaultCellStyle.SelectionForeColor = Color.Silver;
            // AddColumns must run before UpdateConfiguration: SetColumns indexes columns by name,
            // and a missing name yields null and a NullReferenceException.
            AddColumns(nDataGridView);
            UpdateConfiguration();
            refreshToolStripMenuItem.Checked = true;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Reapplies settings-driven visibility, restores the saved widths and order from disk, and
        /// allows users to drag columns only when LockColumns is off; can be called again after the
        /// settings change.
        /// </summary>
        public void UpdateConfiguration()
        {
            SetColumns(this.nDataGridView, CurrentLogSettings.Instance);
            nDataGridView.AllowUserToOrderColumns = !CurrentLogSettings.Instance.LockColumns;
        }
        
        /// <summary>
        /// Passes the grid to CurrentLogs.Del, the counterpart of the Add call in the Load handler.
        /// </summary>
        public void Del()
        {
            CurrentLogs.Instance.Del(nDataGridView);
        }

        /// <summary>
        /// Writes width, name and display index of every column, visible or not, to
        /// CurrentEvent.xml; FileMode.Create replaces any earlier file. The folder lookup can block
        /// until a user is logged in. The lock serializes saves made through the same control
        /// instance.
        /// </summary>
        public void SaveColumns()
        {
            var folder = GetUserColumnFolderPath();
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            lock (this)
            {
                System.IO.Stream stream = System.IO.File.Open(Path.Combine(folder, "CurrentEvent.xml"), System.IO.FileMode.Create);
                var list = new List<CollInfo>();
                foreach (DataGridViewColumn dataGridViewColumn in nDataGridView.Columns)
                    list.Add(new CollInfo(dataGridViewColumn.Width, dataGridViewColumn.Name, dataGridViewColumn.DisplayIndex));

                // Serialization errors are shown to the user instead of being thrown; the stream
                // is closed afterwards either way.
                try
                {
                    var xs = new XmlSerializer(list.GetType());
                    xs.Serialize(stream, list);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
                stream.Close();
            }
        }

        void SetTexts()
        {
            refreshToolStripMenuItem.Text = StaticTexts.text_autoRefresh;
            commitToolStripMenuItem.Text = StaticTexts.text_confirm;

            liveToolStripMenuItem.Text = StaticTexts.text_Live;
            playbeckToolStripMenuItem.Text = StaticTexts.text_playback;
        }

        /// <summary>
        /// Builds the 17 columns once. The AddRange order, not the creation order, sets the default
        /// display order, e.g. Recording sits right after Cam and the confirm button comes before
        /// the hidden Item column. Columns without a Width get the grid's default width; "G" shows
        /// date and long time.
        /// </summary>
        void AddColumns(NDataGridView dataGrid)
        {
            DataGridViewColumn datumColumn = new DataGridViewTextBoxColumn();
            datumColumn.Name = _dateColumnName;
            datumColumn.Width = 120;
            datumColumn.DefaultCellStyle.Format = "G";
            datumColumn.HeaderText = StaticTexts.text_date;

            DataGridViewColumn ipColumn = new DataGridViewTextBoxColumn();
            ipColumn.Name = "IP";
            ipColumn.HeaderText = StaticTexts.text_IPAddress;
            ipColumn.Width = 120;

            DataGridViewColumn devColumn = new DataGridViewTextBoxColumn();
            devColumn.Name = "Dev";
            devColumn.HeaderText = StaticTexts.text_device;

            DataGridViewColumn camColumn = new DataGridViewTextBoxColumn();
            camColumn.Name = "Cam";
            camColumn.HeaderText = StaticTexts.text_channelName;
            camColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            DataGridViewColumn userColumn = new DataGridViewTextBoxColumn();
            userColumn.Name = "User";
            userColumn.HeaderText = StaticTexts.text_user;

            DataGridViewColumn catColumn = new DataGridViewTextBoxColumn();
            catColumn.Name = "Type";
            catColumn.HeaderText = StaticTexts.text_type;

            DataGridViewColumn eventCol = new DataGridViewTextBoxColumn();
            eventCol.Name = "EventName";
            eventCol.HeaderText = StaticTexts.text_description;

            DataGridViewColumn prioCol = new DataGridViewTextBoxColumn();
            prioCol.Name = "Priority";
            prioCol.HeaderText = StaticTexts.text_priority;

            DataGridViewColumn commitedCol = new DataGridViewTextBoxColumn();
            commitedCol.Name = "Commited";
            commitedCol.HeaderText = StaticTexts.text_confirmed;

            DataGridViewColumn commitedByCol = new DataGridViewTextBoxColumn();
            commitedByCol.Name = "CommitedBy";
            commitedByCol.HeaderText = StaticTexts.text_confirmedBy;

            DataGridViewColumn commitedDateCol = new DataGridViewTextBoxColumn();
            commitedDateCol.Name = "CommitedDate";
            commitedDateCol.HeaderText = StaticTexts.text_confirmDate;
            datumColumn.DefaultCellStyle.Format = "G";

            DataGridViewColumn commitedNoteCol = new DataGridViewTextBoxColumn();
            commitedNoteCol.Name = "CommitedNote";
            commitedNoteCol.HeaderText = StaticTexts.text_confirmNote;

            DataGridViewColumn recordingCol = new DataGridViewTextBoxColumn();
            recordingCol.Name = "Recording";
            recordingCol.HeaderText = StaticTexts.text_Recording;

            // Has no header and stays hidden; it carries the CurrentLog that every handler reads
            // back with "as CurrentLog".
            DataGridViewColumn itemCol = new DataGridViewTextBoxColumn();
            itemCol.Name = _itemColumnName;
            itemCol.Visible = false;


            DataGridViewColumn eventTypeCol = new DataGridViewTextBoxColumn();
            eventTypeCol.Name = "Subtype";
            eventTypeCol.HeaderText = StaticTexts.text_event_name;

            DataGridViewColumn stateCol = new DataGridViewTextBoxColumn();
            stateCol.Name = "State";
            stateCol.HeaderText = StaticTexts.text_state;
            
            // Clicks on this column's buttons arrive in CellContentClick, which routes them to the
            // confirm handler.
            DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
            btn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            btn.Name = _buttonColumnName;
            btn.HeaderText = StaticTexts.text_confirm;

            dataGrid.Columns.AddRange(new DataGridViewColumn[] { datumColumn, ipColumn, devColumn,camColumn, recordingCol, userColumn, eventCol, prioCol, commitedCol, commitedByCol, commitedDateCol, 
                commitedNoteCol, btn, itemCol, catColumn, eventTypeCol, stateCol});
        }

        /// <summary>
        /// Date and Item are not driven by settings, so Date stays visible and Item stays hidden.
        /// Sorting is switched off for all columns after the saved layout is applied, so neither
        /// settings nor the saved file can turn it back on.
        /// </summary>
        void SetColumns(NDataGridView dataGrid, CurrentLogSettings settings)
        {
            dataGrid.Columns["IP"].Visible = settings.IP;
            dataGrid.Columns["Dev"].Visible = settings.Device;
            dataGrid.Columns["Cam"].Visible = settings.Channel;
            dataGrid.Columns["User"].Visible = settings.User;
            dataGrid.Columns["Type"].Visible = settings.EType;
            dataGrid.Columns["EventName"].Visible = settings.LogName;
            dataGrid.Columns["Priority"].Visible = settings.Priority;
            dataGrid.Columns["Commited"].Visible = settings.Confirmed;
            dataGrid.Columns["CommitedBy"].Visible = settings.ConfirmedBy;
            dataGrid.Columns["CommitedDate"].Visible = settings.ConfirmedDate;
            dataGrid.Columns["CommitedNote"].Visible = settings.ConfirmedNote;
            dataGrid.Columns["Recording"].Visible = settings.Recording;
            dataGrid.Columns["Subtype"].Visible = settings.Subtype;
            dataGrid.Columns["State"].Visible = settings.State;
            dataGrid.Columns[_buttonColumnName].Visible = settings.CommitButton;

            SetColumnSavedInfo(dataGrid);
            foreach (DataGridViewColumn column in dataGrid.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Saved entries are matched to columns by name; names with no matching column are skipped.
        /// A display index is used only if it is below the column count, while the width is always
        /// applied: with 17 columns, an entry with DisplayIndex 20 keeps its current position but
        /// still gets its saved width. A missing or unreadable file leaves the layout untouched.
        /// </summary>
        void SetColumnSavedInfo(NDataGridView dataGrid)
        {
            var settings = LoadColumns();
            if (settings != null)
            {
                foreach (CollInfo coll in settings)
                {
                    var column =
                        dataGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Name == coll.Name).FirstOrDefault();
                    if (column != null)
                    {
                        if (coll.DisplayIndex < dataGrid.Columns.Count)
                            column.DisplayIndex = coll.DisplayIndex;
                        column.Width = coll.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Acts on the first selected row and only when the event has a channel id above 0. The
        /// video panel is shown first and then checked, so if it did not become the log video form
        /// the user is told and nothing is opened.
        /// </summary>
        void OpenVideo(bool live)
        {
            if (nDataGridView.SelectedRows.Count > 0)
            {
                CurrentLog log = nDataGridView.SelectedRows[0].Cells[_itemColumnName].Value as CurrentLog;
                if (log.ChannelId > 0)
                {
                    Root.Windows.ShowVideo2();
                    if (Root.Windows.IsVideoFormLog == false)
                    {
                        NMessageBox.ShowF(StaticTexts.text_openVideo2PanelFirst);
                        return;
                    }
                        
                    Interfaces.Devices.ICamera icam = Root.BaseQuasarenRoot.Devices.GetCameraById(log.ChannelId);
                    if (live)
                    {
                        // Live view is set with a one-camera list.
                        List<Interfaces.Devices.ICamera> list = new List<Interfaces.Devices.ICamera>();
                        list.Add(icam);
                        Root.Windows.Video2Log.SetICamera(list);
                    }
                    else
                    {
                        // Playback is always requested for cameras that are not QuasarenStream. For an
                        // QuasarenStream camera it is requested only when a recording exists at the
                        // event time.
                        bool setPblbck = !(icam is QuasarenStream) || icam.Record.IsRecordExist(log.Date);

                        // Playback starts StartPlaybackBefore seconds before the event: an event
                        // at 12:00:30 with a value of 10 starts at 12:00:20.
                        Root.Windows.Video2Log.SetPlaybackIcamera(icam,
                            log.Date.AddSeconds(CurrentLogSettings.Instance.StartPlaybackBefore*-1), setPblbck);
                    }
                }
            }
        }

        /// <summary>
        /// Only pushes a change: calling it twice with the same value touches CurrentLogs once,
        /// which lets the menu handlers call it freely.
        /// </summary>
        void SetRefresh(bool on)
        {
            if (on != _lastStateIsRefresh)
            {
                CurrentLogs.Instance.Refresh = on;
                _lastStateIsRefresh = on;
            }
            
        }

        #region Load / Save

        /// <summary>
        /// Returns null when the file is missing or cannot be read or deserialized, and callers
        /// treat null as "no saved layout".
        /// </summary>
        List<CollInfo> LoadColumns()
        {
            List<CollInfo> settings = null;
            string path = Path.Combine(GetUserColumnFolderPath(), "CurrentEvent.xml");

            if (File.Exists(path))
            {
                try
                {
                    using (System.IO.Stream stream = System.IO.File.Open(path, System.IO.FileMode.Open))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(List<CollInfo>));
                        settings = xs.Deserialize(stream) as List<CollInfo>;
                        stream.Close();
                    }
                }
                catch (Exception)
                {
                    settings = null;
                }
            }

            return settings;
        }

        /// <summary>
        /// Loops until the user manager, its current group, the current login and its user all
        /// exist, sleeping 200 ms and pumping window messages each round, so the caller waits
        /// without freezing the UI. The result is ConfigurationDirectory/Users/&lt;group
        /// id&gt;/&lt;user id&gt;, giving each group and user pair its own layout file.
        /// </summary>
        string GetUserColumnFolderPath()
        {
            while (Root.BaseQuasarenRoot.UserManager == null || Root.BaseQuasarenRoot.UserManager.CurrentGroup == null
                || Root.BaseQuasarenRoot.UserManager.CurrentLogin == null || Root.BaseQuasarenRoot.UserManager.CurrentLogin.User == null)
            {
                Thread.Sleep(200);
                Application.DoEvents();
            }
            return Path.Combine(Paths.ConfigurationDirectory, "Users", Root.BaseQuasarenRoot.UserManager.CurrentGroup.QuasarenId.ToString(),
                Root.BaseQuasarenRoot.UserManager.CurrentLogin.User.QuasarenId.ToString());
        }

        #endregion
        
        #region events

        /// <summary>
        /// Clicking the item closes the menu with ItemClicked, so the Closed handler does not
        /// resume refresh; this handler pushes the new checked state itself.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refreshToolStripMenuItem.Checked = !refreshToolStripMenuItem.Checked;
            SetRefresh(refreshToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Colours the row from its CurrentLog; using the same colour for selection keeps a
        /// selected row's event colour visible. The grid then scrolls back to the first row, which
        /// is skipped while the control has no height.
        /// </summary>
        private void nDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                CurrentLog log = nDataGridView.Rows[e.RowIndex].Cells[_itemColumnName].Value as CurrentLog;
                nDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = log.BackgroundColor;
                nDataGridView.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = log.BackgroundColor;

                if (Height > 0)
                    nDataGridView.FirstDisplayedScrollingRowIndex = 0;
            }
        }

        private void nDataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Also called by the button column with null arguments, which are not used. Already
        /// confirmed events are ignored. After OK, the confirmation is stored with the current
        /// user's name, the current time and the log's ConfirmedNote as it stands after the dialog.
        /// </summary>
        private void commitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using(FormConfirmNote formconfirm = new FormConfirmNote())
            {
                if (nDataGridView.SelectedRows.Count > 0)
                {
                    CurrentLog log = nDataGridView.SelectedRows[0].Cells[_itemColumnName].Value as CurrentLog;
                    if (!String.IsNullOrEmpty(log.ConfirmedDate))
                        return;

                    formconfirm.Log = log;

                    if (formconfirm.ShowDialog() == DialogResult.OK)
                    {
                        CurrentLogs.Instance.SetConfirmed(log.Id, Root.BaseQuasarenRoot.CurrentLogin.User.Login.UserName,
                            DateTime.Now, log.ConfirmedNote);
                        // In unconfirmed-only mode the confirmed row is dropped; otherwise its
                        // confirmation cells are filled in place so the grid matches what was
                        // stored.
                        if (CurrentLogs.Instance.ShowUnMarkedOnly)
                        {
                            nDataGridView.Rows.RemoveAt(nDataGridView.SelectedRows[0].Index);
                        }
                        else
                        {
                            nDataGridView.SelectedRows[0].Cells["Commited"].Value =
                                 StaticTexts.text_Yes;
                            nDataGridView.SelectedRows[0].Cells["CommitedBy"].Value =
                                Root.BaseQuasarenRoot.CurrentLogin.User.Login.UserName;
                            nDataGridView.SelectedRows[0].Cells["CommitedDate"].Value =
                                DateTime.Now;
                            nDataGridView.SelectedRows[0].Cells["CommitedNote"].Value = log.ConfirmedNote;
                        }
                    }
                }
            }
            // Resumes refresh that opening the menu paused; the early return for an already
            // confirmed event leaves before this point.
            if (refreshToolStripMenuItem.Checked)
                SetRefresh(true);
        }

        /// <summary>
        /// Right-click selects the row under the cursor before the menu opens, so Opening and the
        /// menu handlers act on that row; with MultiSelect off this replaces the previous
        /// selection.
        /// </summary>
        private void nDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
                nDataGridView.Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Pauses refresh while the menu is open so the selected row stays put under the menu.
        /// </summary>
        private void nContextMenu_Opened(object sender, EventArgs e)
        {
            SetRefresh(false);
        }

        /// <summary>
        /// Resumes refresh when the menu is dismissed without a choice; when an item is clicked,
        /// that item's handler resumes it instead.
        /// </summary>
        private void nContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if(e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
                if(refreshToolStripMenuItem.Checked)
                    SetRefresh(true);
        }

        /// <summary>
        /// Refresh is resumed after opening video because the item click kept the Closed handler
        /// from doing it.
        /// </summary>
        private void liveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenVideo(true);
            if (refreshToolStripMenuItem.Checked)
                SetRefresh(true);
        }

        private void playbeckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenVideo(false);
            if (refreshToolStripMenuItem.Checked)
                SetRefresh(true);
        }

        /// <summary>
        /// Spins until the grid has columns, which AddColumns in the constructor normally provides
        /// already. The maximum log count is set before the grid is registered with CurrentLogs.
        /// </summary>
        private void CtrlCurrentEventList_Load(object sender, EventArgs e)
        {
            while (nDataGridView.Columns == null || nDataGridView.Columns.Count == 0)
                Application.DoEvents();

            CurrentLogs.Instance.MaxLogCount = CurrentLogSettings.Instance.Size;
            CurrentLogs.Instance.Add(nDataGridView);
        }

        /// <summary>
        /// A channel takes priority: when the event has both a channel id and a device id, the
        /// camera is selected. Any exception, for example from a row without a CurrentLog, is
        /// swallowed so a click does nothing.
        /// </summary>
        private void nDataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (nDataGridView.SelectedRows.Count > 0)
                {
                    CurrentLog log = nDataGridView.SelectedRows[0].Cells[_itemColumnName].Value as CurrentLog;
                    if (log.ChannelId > 0)
                    {
                        Interfaces.Devices.ICamera cam = Root.BaseQuasarenRoot.Devices.GetCameraById(log.ChannelId);
                        if (cam != null)
                            Root.Windows.SelectObject(this, cam);
                    }
                    else if (log.DevId > 0)
                    {
                        Interfaces.Devices.IDevice dev = Root.BaseQuasarenRoot.Devices.GetDeviceById(log.DevId);
                        if (dev != null)
                            Root.Windows.SelectObject(this, dev);
                    }
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// With no selected row the menu is cancelled. Confirm is enabled only for unconfirmed
        /// events. The separator and the video items are added for sensor events that have a
        /// channel name and removed for all others.
        /// </summary>
        private void nContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (nDataGridView.SelectedRows.Count > 0)
            {
                CurrentLog log = nDataGridView.SelectedRows[0].Cells[_itemColumnName].Value as CurrentLog;
                if (String.IsNullOrEmpty(log.ConfirmedDate))
                    commitToolStripMenuItem.Enabled = true;
                else
                    commitToolStripMenuItem.Enabled = false;
                if (log.Category == Categories.Sensor && log.ChannelName != null && log.ChannelName != "")
                {
                    nContextMenu.Items.Add(toolStripSeparator2);
                    nContextMenu.Items.Add(liveToolStripMenuItem);
                    nContextMenu.Items.Add(playbeckToolStripMenuItem);
                }
                else
                {
                    nContextMenu.Items.Remove(toolStripSeparator2);
                    nContextMenu.Items.Remove(liveToolStripMenuItem);
                    nContextMenu.Items.Remove(playbeckToolStripMenuItem);
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Header double-clicks (row -1) are ignored; the setting decides between live and
        /// playback.
        /// </summary>
        private void nDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
                OpenVideo(CurrentLogSettings.Instance.Live);
        }

        /// <summary>
        /// Only clicks in the button column do anything; other cells and the header row are
        /// ignored.
        /// </summary>
        private void nDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (nDataGridView.Columns[e.ColumnIndex].Name == _buttonColumnName)
                    commitToolStripMenuItem_Click(null, null);
            }
        }
        #endregion
    }
}
