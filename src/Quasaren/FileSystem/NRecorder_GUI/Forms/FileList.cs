using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.IO;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI.Forms
{
    /// <summary>
    /// Lists the files in the record's folder with their size and last write time; the file the
    /// recorder writes now is marked.
    /// </summary>
    public class FileList : Form
    {
        private IRecorder record;
        private readonly ListView listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public FileList()
        {
            Text = "Files";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 400);
            BackColor = BasePalette.Graphite;
            listView.BackColor = BasePalette.DimGray;
            listView.ForeColor = BasePalette.Gainsboro;
            listView.Columns.Add("File", 260);
            listView.Columns.Add("Size [B]", 110, HorizontalAlignment.Right);
            listView.Columns.Add("Modified", 160);
            Controls.Add(listView);
        }

        public IRecorder Record
        {
            get { return record; }
            set
            {
                record = value;
                FillList();
            }
        }

        private void FillList()
        {
            listView.Items.Clear();
            if (record == null || string.IsNullOrEmpty(record.RootFolder) || !Directory.Exists(record.RootFolder))
                return;
            string last = record.Setting?.LastFileName;
            foreach (string file in Directory.GetFiles(record.RootFolder))
            {
                FileInfo fi = new FileInfo(file);
                ListViewItem item = new ListViewItem(fi.Name);
                item.SubItems.Add(fi.Length.ToString("N0"));
                item.SubItems.Add(fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(last) && string.Equals(Path.GetFileName(last), fi.Name, StringComparison.OrdinalIgnoreCase))
                    item.Font = new System.Drawing.Font(listView.Font, System.Drawing.FontStyle.Bold);
                listView.Items.Add(item);
            }
        }
    }
}
