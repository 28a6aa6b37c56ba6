/*
 * Lists the web app client sessions of a session manager in a dockable grid and lets the user
 * disconnect a session or put its IP address on the firewall deny list. The constructor subscribes
 * to the manager's change event, Load fills the bound list and builds the row menu, and
 * FormClosing unsubscribes. Every refresh path (change event, Refresh button, both menu actions)
 * rebuilds the whole list through UpdateSessions. The menu actions act on the row saved by the
 * right-click handler and look its session up again by token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.WebServer.Abstractions.Sessions;

namespace WebAppDiagnostics
{
    public partial class WebAppServerDiagnostic : DockContent
    {
        /// <summary>
        /// Resolved once in the constructor and shared by every handler below.
        /// </summary>
        private IWebAppSessionManager _webSessionsManager;
        private ContextMenuStrip rowContextMenu;
        /// <summary>
        /// Set only when a row is right-clicked, and cleared after either menu action runs.
        /// </summary>
        private DataGridViewRow _currentRightClickedRow;


        /// <summary>
        /// Bound to the grid in Load, so clearing or adding items redraws the grid; it must only be
        /// changed on the UI thread.
        /// </summary>
        private BindingList<WebAppSessionRow> hosts = new BindingList<WebAppSessionRow>();

        public WebAppServerDiagnostic()
        {
            InitializeComponent();

            _webSessionsManager = ServiceLocator.GetService<IWebAppSessionManager>();
            // Removed again in FormClosing, so the manager stops calling into a closed form.
            this._webSessionsManager.SessionsChanged += _webSessionsManager_SessionsChanged;
        }

        /// <summary>
        /// Looks columns up by the names the grid gave them when auto-generating them from
        /// WebAppSessionRow properties, so it must run after DataSource is set in Load.
        /// </summary>
        private void Translations()
        {
            this.Text = StaticTexts.text_webAppClient + " " + StaticTexts.text_diagnostic;

            // Изменяем заголовки столбцов
            dataGridView1.Columns["Ip"].HeaderText = StaticTexts.text_IPAddress;
            dataGridView1.Columns["Port"].HeaderText = StaticTexts.text_port;
            dataGridView1.Columns["User"].HeaderText = StaticTexts.text_user;
            dataGridView1.Columns["LastActivity"].HeaderText = StaticTexts.text_Active;
            dataGridView1.Columns["OperatingSystem"].HeaderText = StaticTexts.text_OperatingSystem;
            dataGridView1.Columns["Agent"].HeaderText = StaticTexts.text_type;




            ctrlnPicture1.Text = StaticTexts.text_refresh;
            labelClients.Text = StaticTexts.text_ConnectedWebAppClients;
            label_Statistics.Text = StaticTexts.text_statistics;
        }

        private void _webSessionsManager_SessionsChanged(object sender, HashSet<IWebClientSession> sessions)
        {
            // A null set is ignored and the grid keeps its current rows.
            if (sessions == null)
            {
                return;
            }

            // The event can be raised off the UI thread; BeginInvoke queues this same handler on
            // the UI thread, where InvokeRequired is false and the update runs.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(() => { _webSessionsManager_SessionsChanged(sender, sessions); });
                return;
            }

            UpdateSessions(sessions);
        }

        private void Refresh(object sender, EventArgs e)
        {
            UpdateSessions(_webSessionsManager.GetSessions());
        }

        /// <summary>
        /// Rebuilds from scratch rather than merging, so the count label always equals the number
        /// of rows, e.g. three sessions give "3".
        /// </summary>
        private void UpdateSessions(HashSet<IWebClientSession> sessions)
        {
            hosts.Clear();

            foreach (var session in sessions)
            {
                hosts.Add(new WebAppSessionRow(session));
            }

            label_connectionsCount.Text = hosts.Count.ToString();
        }

        /// <summary>
        /// Only DateTime values in the LastActivity column are rewritten, as year-month-day and
        /// 24-hour time to the second; all other cells keep default formatting.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].DataPropertyName == "LastActivity")
            {
                if (e.Value is DateTime)
                {
                    DateTime dateTimeValue = (DateTime)e.Value;
                    e.Value = dateTimeValue.ToString("yyyy-MM-dd HH:mm:ss");
                    e.FormattingApplied = true;
                }
            }
        }

        private void WebAppServerDiagnostic_Load(object sender, EventArgs e)
        {
            // Creates one column per browsable public property of WebAppSessionRow, which
            // Translations then relabels.
            this.dataGridView1.AutoGenerateColumns = true;

            this.dataGridView1.CellFormatting += dataGridView1_CellFormatting;
            hosts.Clear();
            foreach (IWebClientSession item in _webSessionsManager.GetSessions())
            {
                hosts.Add(new WebAppSessionRow(item));
            }
            dataGridView1.DataSource = hosts;

            Translations();


            this.rowContextMenu = new ContextMenuStrip();
            var disconnect = new ToolStripMenuItem(StaticTexts.text_Disconnect);
            disconnect.Click += DisconnectItem_Click;

            var addToDenyList = new ToolStripMenuItem(StaticTexts.text_AddToDenyList);
            addToDenyList.Click += AddToDenyList;


            rowContextMenu.Items.Add(disconnect);
            rowContextMenu.Items.Add(addToDenyList);

            this.dataGridView1.MouseDown += DataGridView1_MouseDown;
        }

        /// <summary>
        /// Nothing is added when the session has gone or its Ip does not parse; when it parses, the
        /// address is denied and the session invalidated but not removed from the manager.
        /// </summary>
        private void AddToDenyList(object sender, EventArgs e)
        {
            var rowData = _currentRightClickedRow?.DataBoundItem as WebAppSessionRow;
            if (rowData != null)
            {
                var session = _webSessionsManager.GetSessions().Where(s => s.Token == rowData.Token).FirstOrDefault();

                if (IPAddress.TryParse(session?.Ip, out IPAddress address))
                {
                    Firewall.AddAddressToDenyList(address);
                    session?.Invalidate();
                }
            }

            _currentRightClickedRow = null;

            this.UpdateSessions(_webSessionsManager.GetSessions());
        }

        private void DataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives RowIndex -1 for headers and empty space, so the menu opens only over a
            // data row.
            if (e.Button == MouseButtons.Right) // Проверяем, было ли нажатие правой кнопкой мыши
            {
                var hitTestInfo = dataGridView1.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex >= 0)
                {
                    // Leaves a single selected row, so the highlighted row is the one the menu
                    // acts on.
                    dataGridView1.ClearSelection();
                    var row = dataGridView1.Rows[hitTestInfo.RowIndex];
                    row.Selected = true;
                    _currentRightClickedRow = row;
                    rowContextMenu.Show(dataGridView1, new System.Drawing.Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Invalidates the matching session and removes it from the manager by token, then rebuilds
        /// the grid.
        /// </summary>
        private void DisconnectItem_Click(object sender, EventArgs e)
        {
            var rowData = _currentRightClickedRow?.DataBoundItem as WebAppSessionRow;
            if (rowData != null)
            {
                var session = _webSessionsManager.GetSessions().Where(s => s.Token == rowData.Token).FirstOrDefault();
                session?.Invalidate();
                if (session != null)
                {
                    _webSessionsManager.Remove(session.Token);
                }
            }

            _currentRightClickedRow = null;

            this.UpdateSessions(_webSessionsManager.GetSessions());
        }

        private void WebAppServerDiagnostic_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.dataGridView1.MouseDown -= DataGridView1_MouseDown;
            this._webSessionsManager.SessionsChanged -= _webSessionsManager_SessionsChanged;
        }
    }

    /// <summary>
    /// Holds the session values read once at construction; later session changes show only after
    /// the next rebuild.
    /// </summary>
    public class WebAppSessionRow
    {
        public string User { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        [Browsable(false)]
        public string Token { get; set; }

        public string OperatingSystem { get; set; }

        public string Agent { get; set; }

        public DateTime LastActivity { get; set; }

        public WebAppSessionRow(IWebClientSession session)
        {
            IP = session.Ip;
            Port = session.Port;
            User = session.UserName;
            Token = session.Token;
            LastActivity = session.LastActivity;
            OperatingSystem= session.OS;
            Agent = session.UserAgent;
        }
    }

}
