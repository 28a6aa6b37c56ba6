using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DorteZa.Command;
using Quasaren.Common.Static;
using Quasaren.Devices.QUASARENDevice;

namespace AviBackup_GUI.Controls
{
    /// <summary>
    /// The export files a QUASAREN server holds for the logged-in user (ExportDataList request);
    /// the selected ones are downloaded to Path through DownloadTask.
    /// </summary>
    public class ExportList : UserControl
    {
        private ListView listView;
        private Button btnRefresh;
        private Button btnDownload;
        private QuasarenDevice device;

        public ExportList()
        {
            listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = true };
            listView.Columns.Add("", 300);
            listView.Columns.Add("", 100, HorizontalAlignment.Right);
            btnRefresh = new Button { Text = "Refresh", Dock = DockStyle.Left };
            btnDownload = new Button { Text = StaticTexts.text_Download, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(btnRefresh);
            buttons.Controls.Add(btnDownload);
            Controls.Add(listView);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(420, 300);
            btnRefresh.Click += (s, e) => RefreshList();
            btnDownload.Click += btnDownload_Click;
        }

        public QuasarenDevice Device
        {
            get { return device; }
            set
            {
                device = value;
                RefreshList();
            }
        }

        /// <summary>
        /// The local folder the downloads go to.
        /// </summary>
        public string Path { get; set; }

        private void RefreshList()
        {
            listView.Items.Clear();
            if (device == null)
                return;
            ExportDataListResponse list = device.GetAviList();
            if (list == null || list.Items == null)
                return;
            foreach (ItemInfo item in list.Items)
            {
                ListViewItem row = new ListViewItem(new[] { item.Name, (item.Size / (1024.0 * 1024.0)).ToString("0.0") + " MB" });
                row.Tag = item;
                listView.Items.Add(row);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (device == null || listView.SelectedItems.Count == 0 || string.IsNullOrEmpty(Path))
                return;
            List<ItemInfo> items = new List<ItemInfo>();
            foreach (ListViewItem row in listView.SelectedItems)
                items.Add((ItemInfo)row.Tag);
            DownloadTask.AddTask(device, items, Path, "", true);
        }
    }
}
