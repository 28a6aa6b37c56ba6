/*
 * Shows the shared DownloadTask.Downloads list as one ExportDownload row per task, and can hold
 * all downloads until a chosen start time. UpdateDownloadTasks matches rows to tasks by position.
 * Checking the delay box shows the date picker and countdown label and starts a static one-second
 * timer. Each tick pauses downloads while time remains, or resumes suspended ones (reconnecting
 * their devices) and disposes the timer once the time has passed. Unchecking the box stops the
 * timer and resumes every suspended download.
 */
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.QUASARENDevice;
using System.Runtime.Versioning;
using System.Windows.Forms;


namespace AviBackup_GUI.Controls
{
    public partial class ExportDownloader : UserControl
    {
        /// <summary>
        /// The most recently loaded control; the static tick handler writes the countdown into its
        /// label, even after that control is gone from view.
        /// </summary>
        private static ExportDownloader instance = null;
        /// <summary>
        /// Static so a pending delay outlives the control; OnLoad re-checks the box when a timer
        /// still exists.
        /// </summary>
        private static System.Windows.Forms.Timer timerDownload = null;
        /// <summary>
        /// DateTime.MinValue means no start time has been chosen; the tick only re-arms the timer
        /// when this differs from MinValue.
        /// </summary>
        private static DateTime timeToStartDownload = DateTime.MinValue;

        public ExportDownloader()
        {
            InitializeComponent();

            lbNothingToDownload.Text = StaticTexts.text_NothingToDownload;
            cbDelayDownload.Text = StaticTexts.text_DelayDownload;
        }

        private void flowLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
        {
        }
        /// <summary>
        /// The picker and label are hidden first; setting Checked to true then raises
        /// CheckedChanged, which shows them again and retargets the running timer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateDownloadTasks();

            dateTimePicker_from.Visible = false;
            labelTimer.Visible = false;
            if(timerDownload != null)
                cbDelayDownload.Checked = true;
            instance = this;
        }

        /// <summary>
        /// When a timer already runs, only the target time changes, so a new date never attaches a
        /// second Tick handler.
        /// </summary>
        private static void StartTimer(DateTime timeStart)
        {
            timeToStartDownload = timeStart;
            if (timerDownload == null)
            {
                timerDownload = new System.Windows.Forms.Timer();
                timerDownload.Interval = 1000;
                timerDownload.Tick += timerDownload_Tick;
                timerDownload.Start();
            }

        }

        /// <summary>
        /// Resuming happens under the collection's SyncRoot so the list cannot change during the
        /// loop.
        /// </summary>
        private static void StopTimer()
        {
            if (timerDownload != null)
            {
                timerDownload.Stop();
                timerDownload.Tick -= timerDownload_Tick;
                timerDownload = null;
            }

            lock (DownloadTask.Downloads.SyncRoot)
            {
                for (int i = 0; i < DownloadTask.Downloads.Count; i++)
                {
                    var d = DownloadTask.Downloads[i];
                    if (d.State == DownloadState.Suspended)
                        d.Resume();
                }
            }
        }

        /// <summary>
        /// The timer is disabled for the whole tick and re-enabled at the end only while waiting
        /// continues. Example: start 12:00:30, now 12:00:00 gives remainSeconds 30 and the label
        /// "00:00:30"; once the time passes, remainSeconds stays 0 and the label is cleared.
        /// </summary>
        private static void timerDownload_Tick(object? sender, EventArgs e)
        {
            var timer = (System.Windows.Forms.Timer)sender;
            timer.Enabled = false;

            long remainSeconds = 0;
            try
            {
                if (DateTime.Now < timeToStartDownload)
                    remainSeconds=(long)(timeToStartDownload - DateTime.Now).TotalSeconds;
                if (DownloadTask.Downloads.Count > 0)
                {
                    lock (DownloadTask.Downloads.SyncRoot)
                    {
                        for (int i = 0; i < DownloadTask.Downloads.Count; i++)
                        {
                            var d = DownloadTask.Downloads[i];
                            if (remainSeconds > 0)
                            {
                                if (d.State != DownloadState.Suspended)
                                    d.Pause();
                            }
                            else
                            {
                                if (d.State == DownloadState.Suspended)
                                {
                                    d.Resume();
                                    if (!d.Device.IsConnected)
                                        DeviceIP.ConnectAndPlay(d.Device, false);
                                }
                            }
                        }

                    }


                }
                if(instance != null)
                {
                    if (remainSeconds > 0)
                        instance.labelTimer.Text = TimeSpan.FromSeconds(remainSeconds).ToString("c");
                    else
                        instance.labelTimer.Text = "";
                }
            }
            catch (Exception ex)
            {
            }


            // The static field is cleared only if it still refers to this timer, so a newer timer
            // created meanwhile is left alone.
            if (remainSeconds <= 0)
            {
                timer.Tick -= timerDownload_Tick;
                timer.Dispose();
                if (timerDownload == timer)
                    timerDownload = null;
            }
            else if(timeToStartDownload != DateTime.MinValue)
                timer.Enabled = true;
        }


        /// <summary>
        /// Row i is kept only if it shows task i; otherwise it is removed and a new row is
        /// appended. Rows beyond the task count are then trimmed from the end, so three rows for
        /// two tasks end with two.
        /// </summary>
        public void UpdateDownloadTasks()
        {
            lock (this)
            {
                SuspendLayout();
                try
                {

                    if (DownloadTask.Downloads.Count > 0)
                    {
                        lbNothingToDownload.Visible = false;
                        lock (DownloadTask.Downloads.SyncRoot)
                        {
                            for (int i = 0; i < DownloadTask.Downloads.Count; i++)
                            {
                                ExportDownload? export = null;
                                if (flowLayoutPanel1.Controls.Count > i)
                                {
                                    export = flowLayoutPanel1.Controls[i] as ExportDownload;
                                }
                                DownloadTask task = DownloadTask.Downloads[i];
                                if (export != null && export.Task != task)
                                {
                                    flowLayoutPanel1.Controls.Remove(export);
                                    export = null;
                                }
                                if (export == null)
                                {
                                    export = new ExportDownload();
                                    export.Task = task;
                                    // Rows are 24 pixels narrower than the panel, the same width
                                    // the Resize handler sets.
                                    export.Width = flowLayoutPanel1.Width-24;
                                    flowLayoutPanel1.Controls.Add(export);
                                }
                            }

                            while (flowLayoutPanel1.Controls.Count > DownloadTask.Downloads.Count)
                            {
                                flowLayoutPanel1.Controls.RemoveAt(flowLayoutPanel1.Controls.Count - 1);
                            }
                        }
                    }
                    else
                    {
                        flowLayoutPanel1.Controls.Clear();
                        lbNothingToDownload.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                }
                ResumeLayout();
            }
        }

        private void dateTimePicker_from_ValueChanged(object sender, EventArgs e)
        {
            if (cbDelayDownload.Checked)
                StartTimer(dateTimePicker_from.Value);
            
        }

        private void nCheckBoxDelayDownload_CheckedChanged(object sender, EventArgs e)
        {
            if(cbDelayDownload.Checked)
            {
                // A stored time more than a minute in the past, MinValue included, is replaced by
                // one hour from now. Setting the picker raises ValueChanged, which, with the box
                // already checked, passes the new value to StartTimer before the call below.
                if (timeToStartDownload.AddMinutes(1) < DateTime.Now)
                    dateTimePicker_from.Value = DateTime.Now.AddHours(1);
                else
                    dateTimePicker_from.Value = timeToStartDownload;
                dateTimePicker_from.Visible = true;
                labelTimer.Visible = true;
                StartTimer(timeToStartDownload);
            }
            else
            {
                labelTimer.Visible = false;
                dateTimePicker_from.Visible = false;
                StopTimer();
            }
        }

        /// <summary>
        /// Keeps every row at the width UpdateDownloadTasks gives new rows, under the same lock on
        /// this control.
        /// </summary>
        private void ExportDownloader_Resize(object sender, EventArgs e)
        {
            lock (this)
            {
                foreach (var ctrl in flowLayoutPanel1.Controls)
                    ((Control)ctrl).Width = flowLayoutPanel1.Width - 24;
            }
        }
    }
}
