using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.AVIExport.AviExport_Engine;

namespace Quasaren.AVIExport
{
    /// <summary>
    /// The export task list window: one row per queued AVI export task with its state, refreshed
    /// every second from ExportQueue.Instance.
    /// </summary>
    public class ExportQueueCtrl : UserControl
    {
        /// <summary>
        /// The AVI export tasks queued by AviBackup, run one after another on a background thread.
        /// ExportTask.avi holds the running engine, so the list can show its progress.
        /// </summary>
        public class ExportQueue
        {
            private static readonly ExportQueue instance = new ExportQueue();
            private readonly List<ExportTask> tasks = new List<ExportTask>();
            private Thread worker;

            public static ExportQueue Instance
            {
                get { return instance; }
            }

            public ExportTask[] Tasks
            {
                get { lock (tasks) return tasks.ToArray(); }
            }

            public bool AddTask(ExportTask task)
            {
                lock (tasks)
                {
                    tasks.Add(task);
                    if (worker == null)
                    {
                        worker = new Thread(Run);
                        worker.IsBackground = true;
                        worker.Name = "Export queue";
                        worker.Start();
                    }
                }
                return true;
            }

            private ExportTask Next()
            {
                lock (tasks)
                {
                    foreach (ExportTask t in tasks)
                        if (t.State == ExportTask.ExportState.NotStarted)
                            return t;
                    worker = null;
                    return null;
                }
            }

            private void Run()
            {
                ExportTask task;
                while ((task = Next()) != null)
                {
                    task.State = ExportTask.ExportState.Progress;
                    try
                    {
                        ICamera camera = task.Camera;
                        if (camera == null)
                        {
                            task.State = ExportTask.ExportState.Error;
                            continue;
                        }
                        AviExport2 avi = new AviExport2 { ExportFrom = task.TimeStart, ExportTo = task.TimeEnd, ExportAudioVideoOptions = task.AudioVideoOptions };
                        avi.SelectCameraChanel = camera;
                        avi.FolderPath = task.Folder;
                        avi.MaxBytesSize = task.MaxFileSize;
                        task.avi = avi;
                        task.State = avi.StartExport() ? ExportTask.ExportState.Success : ExportTask.ExportState.Error;
                    }
                    catch (Exception)
                    {
                        task.State = ExportTask.ExportState.Error;
                    }
                }
            }
        }

        private ListView listView;
        private System.Windows.Forms.Timer timer;

        public ExportQueueCtrl()
        {
            listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            listView.Columns.Add("", 360);
            listView.Columns.Add("", 120);
            Controls.Add(listView);
            Size = new System.Drawing.Size(500, 300);
            timer = new System.Windows.Forms.Timer { Interval = 1000 };
            timer.Tick += (s, e) => RefreshList();
            timer.Start();
            RefreshList();
        }

        private void RefreshList()
        {
            ExportTask[] tasks = ExportQueue.Instance.Tasks;
            listView.BeginUpdate();
            while (listView.Items.Count > tasks.Length)
                listView.Items.RemoveAt(listView.Items.Count - 1);
            for (int i = 0; i < tasks.Length; i++)
            {
                if (i == listView.Items.Count)
                    listView.Items.Add(new ListViewItem(new[] { "", "" }));
                listView.Items[i].SubItems[0].Text = tasks[i].ToString();
                listView.Items[i].SubItems[1].Text = tasks[i].GetStateDesc();
            }
            listView.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
