/*
 * Shows the live state of one DownloadTask. Assigning Task attaches the task, sets a tooltip and
 * starts the one-second timer, whose ticks call UpdateTaskState to copy the task's checkbox flag,
 * title, byte counts and progress into the controls. UpdateTaskState then sets OpenFolder and
 * Paused, and their setters choose btnPause's text and visibility. btnPause_Click reads the same
 * state in the order Queued, OpenFolder, Paused, to retry, open the folder, resume or pause. The
 * checkbox caption is shown only while the pointer is over the checkbox.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Quasaren.Devices;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.Calculate;
using DorteZa.Command;

namespace AviBackup_GUI.Controls
{
    public partial class ExportDownload : UserControl
    {
        /// <summary>
        /// Backing field for Task; while it is null, UpdateTaskState skips all its updates and the
        /// Paused setter hides btnPause.
        /// </summary>
        private DownloadTask task;
        /// <summary>
        /// Kept apart from the button text so that the OpenFolder setter can re-apply it when it
        /// leaves the completed state.
        /// </summary>
        bool paused;
        /// <summary>
        /// Disable the component, when the download is paused and open the folder when the download is completed.
        /// </summary>
        bool openFolder = false;

        /// <summary>
        /// With Task still null, these setters leave btnPause hidden with the Pause text; the label
        /// and checkbox texts from the designer are then cleared.
        /// </summary>
        public ExportDownload()
        {
            InitializeComponent();
            OpenFolder = false;
            Paused = false;
            label_Title.Text = "";
            labelProgress.Text = "";
            nCheckBox1.Text = "";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public DownloadTask Task 
        { 
            get 
            {
                return task;
            }
            set
            {
                // Stopping first means no tick can run while the task is being swapped. With a
                // null value the timer stays stopped, and the labels keep whatever they last
                // showed.
                timer1.Stop();
                task = value;
                if (task != null)
                {
                    timer1.Start();
                    // Task ToolTip
                    StringBuilder toolTipText = new StringBuilder(task.Device.ToString());
                    foreach (ItemInfo item in task.Items)
                        toolTipText.Append(Environment.NewLine + item.Name);
                    toolTip1.SetToolTip(this, toolTipText.ToString());
                    toolTip1.SetToolTip(panel1, toolTipText.ToString());
                    toolTip1.SetToolTip(label_Title, toolTipText.ToString());
                }
                // Refreshes the control at once instead of waiting up to a second for the first
                // tick.
                UpdateTaskState();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateTaskState();
        }

        private void UpdateTaskState()
        {
            // Runs from timer ticks, so any exception is logged and the next tick tries again.
            try
            {
                if (Task != null)
                {
                    // update checkbox state
                    if (Task.LeaveCopyOnServer != nCheckBox1.Checked)
                        nCheckBox1.Checked = Task.LeaveCopyOnServer;
                    // download completed or no download tasks
                    if (Task.State == DownloadState.Completed)
                    {
                        // Only OpenFolder is set here; Paused keeps its last value and is not
                        // re-applied while the task is completed.
                        OpenFolder = true;
                    }
                    else
                    {
                        // Setting OpenFolder to false re-applies the old paused value; the next
                        // lines then set the new one.
                        OpenFolder = false;
                        if (Task.State == DownloadState.Paused || Task.State == DownloadState.PausedByServer)
                            Paused = true;
                        else
                            Paused = false;
                    }
                    StringBuilder stateText = new StringBuilder(Task.ToString());
                    stateText.Append(Environment.NewLine);
                    if (Task.State == DownloadState.Completed)
                    {
                        stateText.Append(Task.StateToString());
                    }
                    else if (Task.Device.IsConnected)
                    {
                        stateText.Append(Task.StateToString());
                        // While downloading, each tick also adds the bandwidth in bps units and
                        // refreshes the device's in-use timestamp.
                        if (Task.State == DownloadState.DownLoading)
                        {
                            stateText.Append(", " + DiskSize.GetValueWithUnits((int)Task.Bandwidth.Result, true, "bps"));
                            Task.Device.SetDeviceInUseTimeStamp();
                        }
                    }
                    else
                        stateText.Append(StaticTexts.text_disconnected + "... " + Task.Device.TextState);
                    label_Title.Text = stateText.ToString();
                    string downloadedText = DiskSize.GetValueWithUnits(Task.DownloadedBytes, true, "B");
                    string totalText = DiskSize.GetValueWithUnits(Task.TotalBytes, true, "B");
                    // For example, a Progress of 42.37 gives "42.4% (downloaded/total)" here, and
                    // the cast on the next line truncates it to 42 for the bar.
                    labelProgress.Text = string.Format("{0:F1}% ({1}/{2})", Task.Progress, downloadedText, totalText);
                    progressBar.Value = (int)Task.Progress;
                }
            }
            catch (Exception ex) { Root.LogException(ex); }
        }

        /// <summary>
        /// The checks run in priority order, so a queued task is retried even if OpenFolder or
        /// Paused is still set.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            // Device lost connection, Retry create Download Task.
            if (Task.State == DownloadState.Queued)
                Task.Start();
            else if (OpenFolder)
            {
                // Open folder
                try
                {
                    // Opens Explorer on Task.Directory; any failure to start it is ignored.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                    {
                        FileName = "explorer.exe",
                        Arguments = Task.Directory,
                        UseShellExecute = true
                    });
                }
                catch 
                {
                }
            }
            else if (Paused)
            {
                Task.Resume();
            }
            else
            {
                Task.Pause();
            }
        }

        /// <summary>
        /// Disable the component, when the download is paused and open the folder when the download is completed.
        /// </summary>
        public bool OpenFolder 
        {
            get 
            {
                return openFolder;
            }
            set
            {
                // True shows the Open text, locks the checkbox and hides the button when
                // Root.IsEmbedded is set. False unlocks the checkbox and re-applies Paused,
                // because the Open text would otherwise stay on the button.
                openFolder = value;
                if (openFolder)
                {
                    btnPause.Text = StaticTexts.text_open;
                    nCheckBox1.Enabled = false;
                    if (Root.IsEmbedded) btnPause.Visible = false;// When the NVR GUI is embedded, "Open Folder" is not required. 
                    else btnPause.Visible = true;
                }
                else
                {
                    nCheckBox1.Enabled = true;
                    Paused = paused;//Update button text
                }
            }
        }

        /// <summary>
        /// Disable the component, when the download is paused.
        /// </summary>
        public bool Paused
        {
            get 
            {
                return paused;
            }
            set
            {
                paused = value;
                // Queued wins over the paused flag, so the button reads Retry whatever value is
                // given.
                if (Task != null && Task.State == DownloadState.Queued)
                {
                    btnPause.Text = StaticTexts.text_Retry;
                }
                else
                {
                    if (paused)
                    {
                        // If paused is true but the state is neither Paused nor PausedByServer,
                        // the button text is left unchanged.
                        if (Task != null)
                            if (Task.State == DownloadState.Paused)
                                btnPause.Text = StaticTexts.text_run;//"Start";
                            else if (Task.State == DownloadState.PausedByServer)
                                btnPause.Text = StaticTexts.text_Resume;
                    }
                    else
                    {
                        btnPause.Text = StaticTexts.text_Pause;//"Pause";
                    }
                }
                if (Task == null)
                    btnPause.Visible = false;
                else
                {
                    // Only these four states show the button; for any other state it is hidden,
                    // but the OpenFolder setter can show it again for a completed task.
                    switch (Task.State)
                    {
                        case DownloadState.DownLoading:
                        case DownloadState.Paused:
                        case DownloadState.Queued:
                        case DownloadState.PausedByServer:
                            btnPause.Visible = true;
                            break;
                        default:
                            btnPause.Visible = false;
                            break;
                    }
                }
            }
        }

        private void imgButton1_Click(object sender, EventArgs e)
        {
            // Removes the task, then calls ShowExportDownloader with null.
            Task.Remove();
            AviBackup.ShowExportDownloader(null);
        }

        private void nCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (Task != null)
            {
                // Also runs when UpdateTaskState copies the flag from the task, which writes the
                // same value back.
                Task.LeaveCopyOnServer = nCheckBox1.Checked;
            }
        }

        private void nCheckBox1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void nCheckBox1_MouseEnter(object sender, EventArgs e)
        {
            // The caption is shown only while the pointer is over the checkbox and is cleared when
            // it leaves.
            nCheckBox1.Text = StaticTexts.text_LeaveCopyOnServer;
        }

        private void nCheckBox1_MouseLeave(object sender, EventArgs e)
        {
            nCheckBox1.Text = "";
        }

        private void ExportDownload_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the control's own mouse moves to find whether the checkbox is under the
            // pointer. The text is set only when it is empty, so repeated moves do not assign it
            // again.
            if (nCheckBox1 == GetChildAtPoint(e.Location))
            {
                if (string.IsNullOrEmpty(nCheckBox1.Text))
                    nCheckBox1.Text = StaticTexts.text_LeaveCopyOnServer;
            }
            else
            {
                nCheckBox1.Text = "";
            }
        }

        private void ExportDownload_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control always clears the caption, even if the checkbox's own MouseLeave
            // did not run.
            nCheckBox1.Text = "";
        }
    }
}
