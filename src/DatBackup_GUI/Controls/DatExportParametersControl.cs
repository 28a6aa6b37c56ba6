/*
 * A WinForms user control that gathers a time range, a destination folder and a file prefix, then
 * exports the owner's selected cameras on a background thread. Both date pickers share one handler
 * that formats the range length, flags an invalid range and gates the Start button, and Load seeds
 * them from the playback stamps. Start launches a thread that holds ExportLock and passes each
 * camera in turn through one DatExport engine, gathering the file names it produces. A UI timer
 * polls the engine's Percent into the progress bar and a second timer refreshes the camera count,
 * while stopping resets this state and raises the static finished event.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Forms.FileDialog;
using Quasaren.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Static;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Common.Interfaces.Devices;
using DatExport_Engine;
using DatBackup_GUI.Controls;

namespace DatBackup_GUI.Controls
{
    public class DatExportParametersControl : UserControl
    {
        /// <summary>
        /// Backing field for ExportLock. It stays null until the export thread first reads the
        /// property.
        /// </summary>
        private object exportLock;

        /// <summary>
        /// The lock object is created lazily on first access. The null check is not itself
        /// synchronised.
        /// </summary>
        public object ExportLock
        {
            get 
            {
                if (exportLock == null)
                    exportLock = new object();
                return exportLock; 
            }
        }

        /// <summary>
        /// Shown in the length label in place of the duration when the range is zero or negative or
        /// could not be computed.
        /// </summary>
        private string text_wrongTimeSettings = "Invalid value in \"From\" or \"To\" fields !!!";

        /// <summary>
        /// Start of the completion message. The engine's own Message is appended after ". ".
        /// </summary>
        private string text_ExportFinish = StaticTexts.text_ExportFinish;
        /// <summary>
        /// Unit word placed between the day count and the hh:mm:ss part of the length label.
        /// </summary>
        private string text_days = "days";

        /// <summary>
        /// Engine of the most recent run. It is replaced at the start of each run and kept
        /// afterwards, so UpdateProgress and StopExport still reach it after the thread has ended.
        /// </summary>
        private DatExport_Engine.DatExport datExport;
        /// <summary>
        /// Set on every start. Only AbortExportThread sets it back to null, and StopNotQueuedExport
        /// checks it before joining.
        /// </summary>
        private Thread exportThread;
        private bool work;
        /// <summary>
        /// True from the Start click until StopNotQueuedExport or AbortExportThread clears it.
        /// While it is true, the range handler won't re-enable Start.
        /// </summary>
        private bool isExporting;
        /// <summary>
        /// Holds the destination folder, which the label, the export and the open-folder button all
        /// read. Only the folder dialog changes it.
        /// </summary>
        private DatPath datPath = new DatPath();
        /// <summary>
        /// Cleared at the start of each run. After a run it holds the files of every camera only
        /// when all of them succeeded, and a failure or an exception leaves it empty.
        /// </summary>
        List<string> fileList = new List<string>();

        private IContainer components = null;
        private NHorizontalRule hRule_03;
        private NHorizontalRule hRule_02;
        private NHorizontalRule hRule_01;
        private Label lbFilePrefix;
        private NTextBoxWithCharFilter txtFilePrefix;
        private NCheckBox nCheckBoxQueue;
        private Label StatusLabel;
        private Label label1;
        private CtrlNPicture btnExportDownloader;
        private Panel panel3;
        private CtrlNPicture ctrlNPicture_openContainingFolder;
        private LinkLabel linkLabel_FileList;
        private CtrlNPicture btnStop;
        private Label label_actualToCount;
        private Label label_selectCount;
        private Label label_Des;
        private Label label_selectCountValue;
        private CtrlNPicture btnStart;
        private NProgressBar nProgressBar1;
        private Label label_destinationFolder;
        private Label label_destinationFolderValue;
        private CtrlNPicture ctrlNPicture_selectFolder;
        private DateTimePicker dateTimePicker_from;
        private Label label_from;
        private DateTimePicker dateTimePicker_to;
        private Label label_to;
        private Label label_exportLenght;
        private Label label_exportLenghtValue;
        private NFolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Runs only during an export and polls the engine's Percent. InitializeComponent sets no
        /// Interval, so both timers use the WinForms default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer updateProgressTimer;
        /// <summary>
        /// Runs from Load until the handle is destroyed and refreshes the selected camera count
        /// label.
        /// </summary>
        private System.Windows.Forms.Timer updateSelectCountTimer;

        /// <summary>
        /// Read-only view of isExporting for callers outside the control.
        /// </summary>
        public bool IsExporting { get { return isExporting; } }
        public DatBackup owner;

        /// <summary>
        /// Throws when owner is null. SelectedCameraCount guards against that and returns 0
        /// instead.
        /// </summary>
        public List<ICamera> SelectedCameras { get { return owner.SelectedCameras; } }
        public int SelectedCameraCount
        {
            get
            {
                if (owner != null)
                    return owner.SelectedCameraCount;

                return 0;
            }
        }

        /// <summary>
        /// Builds the control with no owner. SelectedCameraCount then reports 0, so the count label
        /// stays at 0.
        /// </summary>
        public DatExportParametersControl()
            : this(null)
        {
        }

        public DatExportParametersControl(DatBackup owner)
        {
            // Translation runs before InitializeComponent, while the child controls still don't
            // exist. SetTexts then applies the display strings afterwards.
            Globalizator.TranslateStrings(this, "");
            InitializeComponent();
            this.owner = owner ;
            // Assigning the pickers here already runs the shared ValueChanged handler. isLoading
            // is still true from its initializer, so ExportRangeChangedEvent is not raised.
            dateTimePicker_from.Value = DateTime.Now.Subtract(new TimeSpan(0, 5, 0));
            dateTimePicker_to.Value = DateTime.Now;
            // The open-folder button is hidden on embedded builds and is usable only by an admin
            // user.
            ctrlNPicture_openContainingFolder.Visible = !Root.IsEmbedded;
            ctrlNPicture_openContainingFolder.Enabled = Root.IsAdminCurrenUser;
            // The label starts with whatever folder the new DatPath instance holds.
            label_destinationFolderValue.Text = datPath.FolderPath;
            SetTexts();
        }

        /// <summary>
        /// True from construction until the end of Load. Assignments to the pickers during that
        /// time don't raise ExportRangeChangedEvent.
        /// </summary>
        private bool isLoading = true;

        void InitializeControlsColor()
        {
        }

        private void SetTexts()
        {
            label_selectCount.Text = StaticTexts.text_SelectCount;
            label_from.Text = StaticTexts.text_from;
            label_to.Text = StaticTexts.text_to;
            label_exportLenght.Text = StaticTexts.text_ExportLength;
            label_destinationFolder.Text = StaticTexts.text_destinationFolder;
            linkLabel_FileList.Text = StaticTexts.text_FileList;

            // The buttons and labels listed here get their display strings from StaticTexts, which
            // replace the designer texts. Controls not listed, such as the prefix label, keep
            // their designer text.
            btnStart.Text = StaticTexts.text_run;
            btnStop.Text = StaticTexts.text_stop;
            ctrlNPicture_openContainingFolder.Text = StaticTexts.text_openFolder;
        }

        /// <summary>
        /// These events are static, so a subscriber hears every instance of the control. The
        /// raising calls in this control pass this as sender, which tells the instances apart.
        /// </summary>
        public static event EventHandler ExportRangeChangedEvent;
        public static event EventHandler ExportStartedEvent;
        public static event EventHandler ExportFinishedEvent;

        /// <summary>
        /// Raises the static range event with the caller's sender, and does nothing when there are
        /// no subscribers.
        /// </summary>
        public void OnExportRangeChanged(object sender, EventArgs e)
        {
            if (ExportRangeChangedEvent != null)
                ExportRangeChangedEvent(sender, e);
        }

        public void OnExportStarted(object sender, EventArgs e)
        {
            if (ExportStartedEvent != null)
                ExportStartedEvent(sender, e);
        }

        private delegate void DelOnExportFinished(object sender, EventArgs e);
        /// <summary>
        /// Called from the export thread. BeginInvoke only posts OnExportFinished to the UI thread
        /// and returns, so the worker leaves its finally block and releases ExportLock without
        /// waiting for the handlers. If posting throws, for example once the handle is gone, the
        /// event is not raised for that run.
        /// </summary>
        private void InvokeOnExportFinished()
        {
            try
            {
                BeginInvoke(new DelOnExportFinished(OnExportFinished), this, new EventArgs());
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs on the UI thread. UpdateProgress comes first so the bar shows the engine's final
        /// Percent, replacing the 0 that StopNotQueuedExport wrote.
        /// </summary>
        public void OnExportFinished(object sender, EventArgs e)
        {
            UpdateProgress();
            if (ExportFinishedEvent != null)
                ExportFinishedEvent(sender, e);
        }

        /// <summary>
        /// True while the current range is rejected. EnableStartButton(int) reads it, so a valid
        /// camera count can't enable Start over a bad range.
        /// </summary>
        private bool isDifferentError = false;

        private void dateTimePicker_from_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler is shared by both pickers. A range of zero or less keeps Start
                // disabled and shows the error text in place of the length. Example: from 10:00:00
                // to 11:30:05 the same day gives "0 days 01:30:05".
                TimeSpan timeDifference = dateTimePicker_to.Value - dateTimePicker_from.Value;
                label_exportLenghtValue.Text = timeDifference.Days.ToString() + " " + text_days + " " +
                    timeDifference.Hours.ToString("00") + ":" + timeDifference.Minutes.ToString("00") + ":" + timeDifference.Seconds.ToString("00");

                isDifferentError = false;
                // Equal values give 0 seconds and count as invalid, the same as a To that lies
                // before From.
                if (timeDifference.TotalSeconds <= 0)
                {
                    isDifferentError = true;
                    label_exportLenghtValue.Text = text_wrongTimeSettings;
                    EnableStartButton(false);
                }
                else
                {
                    // Start is enabled only when cameras are selected. When none are, the button
                    // keeps its previous state.
                    if (SelectedCameraCount > 0 && !isExporting)
                        EnableStartButton(true);

                    // Load calls this handler with null arguments, and isLoading is still true
                    // then. Together these stop the initial sync from raising
                    // ExportRangeChangedEvent.
                    if (!isLoading && sender != null && e != null)
                        OnExportRangeChanged(this, new AviExportRangeChangedEventArgs(dateTimePicker_from.Value, dateTimePicker_to.Value));
                }
            }
            catch
            {
                // Any exception while computing ends in the same invalid state as a non-positive
                // range.
                label_exportLenghtValue.Text = text_wrongTimeSettings;
                isDifferentError = true;
                EnableStartButton(false);
            }
        }

        private void ctrlNPicture_selectFolder_Click(object sender, EventArgs e)
        {
            // InitializeComponent does not create the dialog, so the first click creates it and
            // later clicks reuse that instance.
            if (folderBrowserDialog1 == null)
                folderBrowserDialog1 = new NFolderBrowserDialog();

            if (Root.IsEmbedded)
            {
                // On embedded builds the allowed disk types are the record disk types plus Clip.
                folderBrowserDialog1.DiskTypesAllowed = Root.DiskTypesForRecords | Quasaren.Forms.FileDialog.Controls.AllowedDiskType.Clip;
            }

            // The dialog opens on the current folder. When it returns false, datPath and the label
            // stay as they were.
            folderBrowserDialog1.SelectedPath = datPath.FolderPath;
            if (folderBrowserDialog1.ShowDialog())
            {
                // The chosen folder is written back through datPath so that it persists, and the
                // label shows the new value.
                datPath.FolderPath = folderBrowserDialog1.SelectedPath;
                datPath.Write();
                label_destinationFolderValue.Text = datPath.FolderPath;
            }
        }

        /// <summary>
        /// The int overload re-enables Start only when the count is above zero and the current
        /// range is valid.
        /// </summary>
        private void EnableStartButton(int count)
        {
            if (count > 0)
            {
                if (!isDifferentError)
                    EnableStartButton(true);
            }
            else
            {
                EnableStartButton(false);
            }
        }

        private void DatExportParametersControl_Load(object sender, EventArgs e)
        {
            // The order matters. The length label and the button are first computed from the
            // constructor's default range of the last 5 minutes, and only then are the playback
            // stamps copied over it.
            isLoading = true;
            dateTimePicker_from_ValueChanged(null, null);

            // Started here and stopped in OnHandleDestroyed.
            updateSelectCountTimer.Start();
            // The picker assignments inside fire ValueChanged with real arguments. isLoading is
            // still true, so the label and the button update while ExportRangeChangedEvent stays
            // quiet.
            UpdateExportRange();
            isLoading = false;
        }

        /// <summary>
        /// The camera count timer is stopped with the handle, so it can't tick against a control
        /// that has already been torn down.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            updateSelectCountTimer.Stop();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// From is assigned before To. If the new From lies after the old To, the handler briefly
        /// sees a negative range and disables Start, and the To assignment that follows recomputes
        /// it. Example: with an old range of 10:00 to 10:05 and stamps of 11:00 to 11:30, the range
        /// is -55 minutes after From and 30 minutes after To.
        /// </summary>
        private void UpdateExportRange()
        {
            // A stamp is copied only when it differs and lies strictly inside the picker's
            // Min/MaxDate. Assigning a value outside that range would throw.
            if (PlaybackVariables.StartStamp != dateTimePicker_from.Value
                        && PlaybackVariables.StartStamp > dateTimePicker_from.MinDate && PlaybackVariables.StartStamp < dateTimePicker_from.MaxDate)
            {
                dateTimePicker_from.Value = PlaybackVariables.StartStamp;
            }

            if (PlaybackVariables.StopStamp != dateTimePicker_to.Value
                        && PlaybackVariables.StopStamp > dateTimePicker_to.MinDate && PlaybackVariables.StopStamp < dateTimePicker_to.MaxDate)
            {
                dateTimePicker_to.Value = PlaybackVariables.StopStamp;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The queue checkbox is created hidden and unchecked, so with its designer state Start
            // takes the not-queued path.
            if (!nCheckBoxQueue.Checked)
            {
                StartNotQueuedExport();
            }
            else if (nCheckBoxQueue.Checked)
            {
                StartQueuedExport();
            }
        }

        private void StartQueuedExport()
        {
        }

        private void StartNotQueuedExport()
        {
            // No thread starts without a destination folder, and the button gives no message in
            // that case.
            if (string.IsNullOrEmpty(datPath.FolderPath))
                return;

            // isExporting and the Start button are set before the thread starts, so a second click
            // can't queue another run while this one spins up.
            isExporting = true;
            EnableStartButton(false);
            // A background thread does not keep the process alive, so closing the application also
            // ends a running export thread.
            exportThread = new Thread(StartExport);
            exportThread.IsBackground = true;
            exportThread.Name = "Dat Export thread";
            // Handle is read on the UI thread and passed as the thread argument for StartExport.
            exportThread.Start(Handle);
            // Stopped again in StopNotQueuedExport, which the worker's finally block calls at the
            // end of the run.
            updateProgressTimer.Start();
            // Raised on the UI thread right after the thread starts, so the export itself may not
            // have begun yet.
            OnExportStarted(this, new EventArgs());
        }

        /// <summary>
        /// Runs on the export thread with the window handle from StartNotQueuedExport as param. It
        /// holds ExportLock for the whole run, so a second start waits here until the first run has
        /// released it.
        /// </summary>
        private void StartExport(object param)
        {
            // Invoke blocks the worker until the UI thread has set the text.
            if (StatusLabel.InvokeRequired)
                StatusLabel.Invoke(new Action(() => { StatusLabel.Text = StaticTexts.text_exportStarted; }));
            else
                StatusLabel.Text = StaticTexts.text_exportStarted;

            work = true;
            bool exportResult = false;
            lock (ExportLock)
            {
                try
                {
                    // Cleared under the lock at the start of a run, so files from an earlier run
                    // don't mix with this one.
                    fileList.Clear();
                    // Replacing the field here points UpdateProgress and StopExport at this run's
                    // engine.
                    datExport = new DatExport();
                    // One DatExport instance is reused for every camera, and each pass sets its
                    // properties again. Percent in UpdateProgress therefore reflects only the
                    // camera currently being exported.
                    foreach (ICamera sc in SelectedCameras)
                    {
                        datExport.SelectedCamera = sc;
                        datExport.FolderPath = datPath.FolderPath;
                        // The picker values are read on the worker thread without Invoke, so they
                        // are whatever the pickers hold when each camera starts.
                        datExport.ExportFrom = dateTimePicker_from.Value;
                        datExport.ExportTo = dateTimePicker_to.Value;
                        // The prefix comes straight from the text box, which accepts up to 128
                        // characters.
                        datExport.Prefix = txtFilePrefix.Text;

                        if (sc is QuasarenStream)
                        {
                            exportResult = datExport.Start();
                        }
                        else
                        {
                            // Cameras other than QuasarenStream get the window handle captured on
                            // the UI thread. Handle can't be read here because this is the worker
                            // thread.
                            exportResult = datExport.Start((IntPtr)param);
                        }
                        // The first camera whose export returns false ends the loop. Files
                        // gathered for earlier cameras are then dropped in the else branch below.
                        if (exportResult)
                            fileList.AddRange(datExport.FileList);
                        else
                            break;
                    }

                    // With no selected cameras the loop never runs. exportResult then stays false,
                    // and the list is cleared without any message. On success, the finish text is
                    // followed by the Message from the last camera's export.
                    if (exportResult && datExport != null)
                    {
                        NMessageBox.ShowF(this, text_ExportFinish + ". " + datExport.Message, StaticTexts.text_CaptionInformation);
                    }
                    else
                    {
                        fileList.Clear();
                    }
                }
                catch (Exception ex)
                {
                    // An exception from any camera empties the list and shows its message under
                    // the error caption. The finally block below still runs.
                    fileList.Clear();
                    NMessageBox.ShowF(this, ex.Message, StaticTexts.text_CaptionError);
                }
                finally
                {
                    // The finally block always resets the state, re-enables Start and raises the
                    // finished event, whether the run succeeded, failed, threw or was stopped.
                    StopNotQueuedExport();
                    // Only posts the finished event, which then runs on the UI thread after this
                    // block ends.
                    InvokeOnExportFinished();
                    if (StatusLabel.InvokeRequired)
                        StatusLabel.Invoke(new Action(() => { StatusLabel.Text = string.Empty; }));
                    else
                        StatusLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Routes by the same queue checkbox as Start.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (!nCheckBoxQueue.Checked)
            {
                StopNotQueuedExport();
            }
            else if (nCheckBoxQueue.Checked)
            {
                StopQueuedExport();
            }
        }

        private void StopQueuedExport()
        {
        }

        /// <summary>
        /// Reached from the Stop button on the UI thread and from the export thread's finally
        /// block.
        /// </summary>
        private void StopNotQueuedExport()
        {
            try
            {
                work = false;
                // Asks the engine to stop. Before the first run datExport is null and nothing
                // happens.
                StopExport();
                // The join is skipped when StopNotQueuedExport runs on the export thread itself
                // from the finally block, because a thread cannot join itself. From the UI thread,
                // while the export thread is alive, it only signals the stop and leaves the cleanup
                // to that thread's finally block. Other threads wait up to 2000 ms and then hand the
                // interrupt to a pool task.
                if (!InvokeRequired && exportThread != null && exportThread.IsAlive)
                    return;
                if (exportThread != null && exportThread != Thread.CurrentThread && !exportThread.Join(2000))
                {
                    Task.Run(() => AbortExportThread());
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                // Reset on whichever thread gets here, and the progress bar goes back to 0.
                isExporting = false;
                updateProgressTimer.Stop();
                nProgressBar1.Value = 0;

                // Start is re-enabled only while cameras are selected. EnableStartButton(true) is
                // called directly, so isDifferentError is not consulted here.
                if (SelectedCameraCount > 0)
                {
                    // Invoke is needed here because this method also runs from the export thread's
                    // finally block.
                    if (InvokeRequired)
                        Invoke(new Action(() => { EnableStartButton(true); }));
                    else
                        EnableStartButton(true);
                }
            }
            catch (Exception ex)
            {
            }
            // Runs only when this method is called on the UI thread. When the export thread calls
            // it, InvokeOnExportFinished raises the event once on the UI thread through BeginInvoke.
            if (!InvokeRequired)
                OnExportFinished(this, new EventArgs());
        }

        /// <summary>
        /// Sets the button state only. The int overload holds the camera and range rules.
        /// </summary>
        private void EnableStartButton(bool enable)
        {
            btnStart.Enabled = enable;
        }

        private void StopExport()
        {
            if (datExport != null)
                datExport.Stop();
        }

        /// <summary>
        /// Runs on a pool thread. Interrupt affects the export thread only if that thread is
        /// blocked or enters a wait.
        /// </summary>
        private void AbortExportThread()
        {
            // Setting the field to null after Interrupt means a later stop skips the IsAlive check
            // and the join.
            if (exportThread != null)
            {
                exportThread.Interrupt();
                exportThread = null;
            }
            isExporting = false;
            // From the pool task InvokeRequired holds once the handle exists, so Start is
            // re-enabled on the UI thread. This path has no camera-count check, unlike
            // StopNotQueuedExport.
            if (InvokeRequired)
                Invoke(new Action(() => { EnableStartButton(true); }));
        }

        private void updateProgressTimer_Tick(object sender, EventArgs e)
        {
            UpdateProgress();
        }

        private void UpdateProgress()
        {
            // Percent is written to the bar as given. Before the first run the bar keeps its
            // current value.
            if (datExport != null)
            {
                nProgressBar1.Value = datExport.Percent;
            }
        }

        private void updateSelectCountTimer_Tick(object sender, EventArgs e)
        {
            UpdateCameraCount();
        }

        public void UpdateCameraCount()
        {
            // With no owner the label reads 0.
            label_selectCountValue.Text = SelectedCameraCount.ToString();
        }

        private void ctrlNPicture_openContainingFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is quoted so explorer receives one argument even when it contains
                // spaces. Errors from starting the process are ignored.
                Process.Start(new ProcessStartInfo
                {
                    FileName = "explorer.exe",
                    Arguments = "\"" + datPath.FolderPath + "\"",
                    UseShellExecute = true
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// The two timers were built with components as their container, so disposing it disposes
        /// them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. Both pickers are wired to dateTimePicker_from_ValueChanged, and
        /// Load is hooked to DatExportParametersControl_Load, which seeds the range. Several
        /// controls are created hidden: the warning label, the queue checkbox, the count label on
        /// the right and the downloader button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbFilePrefix = new Label();
            this.StatusLabel = new Label();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.linkLabel_FileList = new LinkLabel();
            this.label_actualToCount = new Label();
            this.label_selectCount = new Label();
            this.label_Des = new Label();
            this.label_selectCountValue = new Label();
            this.label_destinationFolder = new Label();
            this.label_destinationFolderValue = new Label();
            this.dateTimePicker_from = new DateTimePicker();
            this.label_from = new Label();
            this.dateTimePicker_to = new DateTimePicker();
            this.label_to = new Label();
            this.label_exportLenght = new Label();
            this.label_exportLenghtValue = new Label();
            this.hRule_03 = new NHorizontalRule();
            this.hRule_02 = new NHorizontalRule();
            this.hRule_01 = new NHorizontalRule();
            this.txtFilePrefix = new NTextBoxWithCharFilter();
            this.nCheckBoxQueue = new NCheckBox();
            this.btnExportDownloader = new CtrlNPicture();
            this.ctrlNPicture_openContainingFolder = new CtrlNPicture();
            this.btnStop = new CtrlNPicture();
            this.btnStart = new CtrlNPicture();
            this.nProgressBar1 = new NProgressBar();
            this.ctrlNPicture_selectFolder = new CtrlNPicture();
            this.updateProgressTimer = new System.Windows.Forms.Timer(this.components);
            this.updateSelectCountTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbFilePrefix
            // 
            this.lbFilePrefix.Location = new Point(20, 334);
            this.lbFilePrefix.Name = "lbFilePrefix";
            this.lbFilePrefix.Size = new Size(139, 22);
            this.lbFilePrefix.TabIndex = 69;
            this.lbFilePrefix.Text = "Prefix:";
            this.lbFilePrefix.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // StatusLabel
            // 
            this.StatusLabel.ForeColor = Color.FromArgb(255, 128, 128);
            this.StatusLabel.Location = new Point(17, 368);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new Size(272, 20);
            this.StatusLabel.TabIndex = 66;
            this.StatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.ForeColor = Color.FromArgb(255, 128, 128);
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(282, 29);
            this.label1.TabIndex = 65;
            this.label1.Text = "Export can last for a long time and burden your computer!";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(85, 85, 85);
            this.panel3.Location = new Point(16, 461);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(255, 1);
            this.panel3.TabIndex = 63;
            // 
            // linkLabel_FileList
            // 
            this.linkLabel_FileList.AutoSize = true;
            this.linkLabel_FileList.LinkColor = Color.FromArgb(220, 220, 220);
            this.linkLabel_FileList.Location = new Point(198, 285);
            this.linkLabel_FileList.Name = "linkLabel_FileList";
            this.linkLabel_FileList.Size = new Size(38, 13);
            this.linkLabel_FileList.TabIndex = 61;
            this.linkLabel_FileList.TabStop = true;
            this.linkLabel_FileList.Text = "File list";
            this.linkLabel_FileList.VisitedLinkColor = Color.FromArgb(220, 220, 220);
            // 
            // label_actualToCount
            // 
            this.label_actualToCount.Location = new Point(232, 355);
            this.label_actualToCount.Name = "label_actualToCount";
            this.label_actualToCount.Size = new Size(52, 22);
            this.label_actualToCount.TabIndex = 59;
            this.label_actualToCount.Text = "       ";
            this.label_actualToCount.TextAlign = ContentAlignment.MiddleRight;
            this.label_actualToCount.Visible = false;
            // 
            // label_selectCount
            // 
            this.label_selectCount.Location = new Point(12, 50);
            this.label_selectCount.Name = "label_selectCount";
            this.label_selectCount.Size = new Size(88, 21);
            this.label_selectCount.TabIndex = 45;
            this.label_selectCount.Text = "Select count:";
            this.label_selectCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Des
            // 
            this.label_Des.BorderStyle = BorderStyle.FixedSingle;
            this.label_Des.Location = new Point(14, 430);
            this.label_Des.Name = "label_Des";
            this.label_Des.Size = new Size(257, 28);
            this.label_Des.TabIndex = 58;
            // 
            // label_selectCountValue
            // 
            this.label_selectCountValue.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_selectCountValue.Location = new Point(103, 50);
            this.label_selectCountValue.Name = "label_selectCountValue";
            this.label_selectCountValue.Size = new Size(88, 21);
            this.label_selectCountValue.TabIndex = 46;
            this.label_selectCountValue.Text = "0";
            this.label_selectCountValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_destinationFolder
            // 
            this.label_destinationFolder.Location = new Point(15, 275);
            this.label_destinationFolder.Name = "label_destinationFolder";
            this.label_destinationFolder.Size = new Size(139, 22);
            this.label_destinationFolder.TabIndex = 48;
            this.label_destinationFolder.Text = "Destination folder:";
            this.label_destinationFolder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_destinationFolderValue
            // 
            this.label_destinationFolderValue.Location = new Point(17, 301);
            this.label_destinationFolderValue.Name = "label_destinationFolderValue";
            this.label_destinationFolderValue.Size = new Size(255, 24);
            this.label_destinationFolderValue.TabIndex = 49;
            this.label_destinationFolderValue.Text = "folder";
            // 
            // dateTimePicker_from
            // 
            this.dateTimePicker_from.CustomFormat = "yyyy-MM-dd   HH-mm-ss";
            this.dateTimePicker_from.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_from.Location = new Point(106, 83);
            this.dateTimePicker_from.Name = "dateTimePicker_from";
            this.dateTimePicker_from.Size = new Size(159, 20);
            this.dateTimePicker_from.TabIndex = 51;
            this.dateTimePicker_from.Value = new DateTime(2009, 12, 7, 12, 11, 28, 0);
            this.dateTimePicker_from.ValueChanged += new EventHandler(this.dateTimePicker_from_ValueChanged);
            // 
            // label_from
            // 
            this.label_from.Location = new Point(15, 83);
            this.label_from.Name = "label_from";
            this.label_from.Size = new Size(85, 20);
            this.label_from.TabIndex = 52;
            this.label_from.Text = "From:";
            this.label_from.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dateTimePicker_to
            // 
            this.dateTimePicker_to.CustomFormat = "yyyy-MM-dd   HH-mm-ss";
            this.dateTimePicker_to.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_to.Location = new Point(106, 109);
            this.dateTimePicker_to.Name = "dateTimePicker_to";
            this.dateTimePicker_to.Size = new Size(159, 20);
            this.dateTimePicker_to.TabIndex = 53;
            this.dateTimePicker_to.ValueChanged += new EventHandler(this.dateTimePicker_from_ValueChanged);
            // 
            // label_to
            // 
            this.label_to.Location = new Point(15, 109);
            this.label_to.Name = "label_to";
            this.label_to.Size = new Size(85, 20);
            this.label_to.TabIndex = 54;
            this.label_to.Text = "To:";
            this.label_to.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_exportLenght
            // 
            this.label_exportLenght.Location = new Point(14, 133);
            this.label_exportLenght.Name = "label_exportLenght";
            this.label_exportLenght.Size = new Size(85, 29);
            this.label_exportLenght.TabIndex = 55;
            this.label_exportLenght.Text = "Export lenght:";
            this.label_exportLenght.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_exportLenghtValue
            // 
            this.label_exportLenghtValue.Location = new Point(106, 141);
            this.label_exportLenghtValue.Name = "label_exportLenghtValue";
            this.label_exportLenghtValue.Size = new Size(159, 21);
            this.label_exportLenghtValue.TabIndex = 56;
            this.label_exportLenghtValue.Text = "0";
            // 
            // hRule_03
            // 
            this.hRule_03.Location = new Point(14, 360);
            this.hRule_03.Name = "hRule_03";
            this.hRule_03.Size = new Size(275, 5);
            this.hRule_03.TabIndex = 72;
            this.hRule_03.Text = "nHorizontalRule3";
            // 
            // hRule_02
            // 
            this.hRule_02.Location = new Point(14, 261);
            this.hRule_02.Name = "hRule_02";
            this.hRule_02.Size = new Size(275, 11);
            this.hRule_02.TabIndex = 71;
            this.hRule_02.Text = "nHorizontalRule2";
            // 
            // hRule_01
            // 
            this.hRule_01.Location = new Point(14, 71);
            this.hRule_01.Name = "hRule_01";
            this.hRule_01.Size = new Size(275, 11);
            this.hRule_01.TabIndex = 70;
            this.hRule_01.Text = "nHorizontalRule1";
            // 
            // txtFilePrefix
            // 
            this.txtFilePrefix.Location = new Point(166, 334);
            this.txtFilePrefix.MaxLength = 128;
            this.txtFilePrefix.Name = "txtFilePrefix";
            this.txtFilePrefix.Size = new Size(100, 20);
            this.txtFilePrefix.TabIndex = 68;
            // 
            // nCheckBoxQueue
            // 
            this.nCheckBoxQueue.AutoSize = true;
            this.nCheckBoxQueue.Location = new Point(150, 396);
            this.nCheckBoxQueue.Name = "nCheckBoxQueue";
            this.nCheckBoxQueue.Size = new Size(79, 17);
            this.nCheckBoxQueue.TabIndex = 67;
            this.nCheckBoxQueue.Text = "Export later";
            this.nCheckBoxQueue.UseVisualStyleBackColor = true;
            this.nCheckBoxQueue.Visible = false;
            // 
            // btnExportDownloader
            // 
            this.btnExportDownloader.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnExportDownloader.BackColor = Color.FromArgb(105, 105, 105);
            this.btnExportDownloader.HideText = false;
            this.btnExportDownloader.Location = new Point(239, 468);
            this.btnExportDownloader.Name = "btnExportDownloader";
            this.btnExportDownloader.Size = new Size(101, 22);
            this.btnExportDownloader.Status = CtrlNPicture.ctrlState.Normal;
            this.btnExportDownloader.TabIndex = 64;
            this.btnExportDownloader.Text = "Export downloader";
            this.btnExportDownloader.ToolTipString = "";
            this.btnExportDownloader.Visible = false;
            // 
            // ctrlNPicture_openContainingFolder
            // 
            this.ctrlNPicture_openContainingFolder.BackColor = Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_openContainingFolder.HideText = false;
            this.ctrlNPicture_openContainingFolder.Location = new Point(14, 468);
            this.ctrlNPicture_openContainingFolder.Name = "ctrlNPicture_openContainingFolder";
            this.ctrlNPicture_openContainingFolder.Size = new Size(101, 22);
            this.ctrlNPicture_openContainingFolder.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_openContainingFolder.TabIndex = 62;
            this.ctrlNPicture_openContainingFolder.Text = "Open folder";
            this.ctrlNPicture_openContainingFolder.ToolTipString = "";
            this.ctrlNPicture_openContainingFolder.Click += new EventHandler(this.ctrlNPicture_openContainingFolder_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = Color.FromArgb(105, 105, 105);
            this.btnStop.HideText = false;
            this.btnStop.Location = new Point(83, 392);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(61, 22);
            this.btnStop.Status = CtrlNPicture.ctrlState.Normal;
            this.btnStop.TabIndex = 60;
            this.btnStop.Text = "Stop";
            this.btnStop.ToolTipString = "";
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = Color.FromArgb(105, 105, 105);
            this.btnStart.HideText = false;
            this.btnStart.Location = new Point(17, 392);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(61, 22);
            this.btnStart.Status = CtrlNPicture.ctrlState.Normal;
            this.btnStart.TabIndex = 47;
            this.btnStart.Text = "Start";
            this.btnStart.ToolTipString = "";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // nProgressBar1
            // 
            this.nProgressBar1.Angle = 90F;
            this.nProgressBar1.BorderColor = Color.FromArgb(65, 65, 65);
            this.nProgressBar1.BorderStyle = BorderStyle.FixedSingle;
            this.nProgressBar1.Color1 = Color.FromArgb(200, 200, 200);
            this.nProgressBar1.Color2 = Color.FromArgb(200, 200, 200);
            this.nProgressBar1.Location = new Point(14, 417);
            this.nProgressBar1.Name = "nProgressBar1";
            this.nProgressBar1.Rec = new Rectangle(0, 0, 1, 10);
            this.nProgressBar1.Size = new Size(257, 10);
            this.nProgressBar1.TabIndex = 57;
            this.nProgressBar1.Value = 0;
            // 
            // ctrlNPicture_selectFolder
            // 
            this.ctrlNPicture_selectFolder.BackColor = Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_selectFolder.HideText = false;
            this.ctrlNPicture_selectFolder.Location = new Point(164, 276);
            this.ctrlNPicture_selectFolder.Name = "ctrlNPicture_selectFolder";
            this.ctrlNPicture_selectFolder.Size = new Size(27, 22);
            this.ctrlNPicture_selectFolder.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_selectFolder.TabIndex = 50;
            this.ctrlNPicture_selectFolder.Text = "...";
            this.ctrlNPicture_selectFolder.ToolTipString = "";
            this.ctrlNPicture_selectFolder.Click += new EventHandler(this.ctrlNPicture_selectFolder_Click);
            // 
            // updateProgressTimer
            // 
            this.updateProgressTimer.Tick += new EventHandler(this.updateProgressTimer_Tick);
            // 
            // updateSelectCountTimer
            // 
            this.updateSelectCountTimer.Tick += new EventHandler(this.updateSelectCountTimer_Tick);
            // 
            // DatExportParametersControl
            // 
            this.AutoSize = true;
            this.Controls.Add(this.hRule_03);
            this.Controls.Add(this.hRule_02);
            this.Controls.Add(this.hRule_01);
            this.Controls.Add(this.lbFilePrefix);
            this.Controls.Add(this.txtFilePrefix);
            this.Controls.Add(this.nCheckBoxQueue);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExportDownloader);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ctrlNPicture_openContainingFolder);
            this.Controls.Add(this.linkLabel_FileList);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.label_actualToCount);
            this.Controls.Add(this.label_selectCount);
            this.Controls.Add(this.label_Des);
            this.Controls.Add(this.label_selectCountValue);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.nProgressBar1);
            this.Controls.Add(this.label_destinationFolder);
            this.Controls.Add(this.label_destinationFolderValue);
            this.Controls.Add(this.ctrlNPicture_selectFolder);
            this.Controls.Add(this.dateTimePicker_from);
            this.Controls.Add(this.label_from);
            this.Controls.Add(this.dateTimePicker_to);
            this.Controls.Add(this.label_to);
            this.Controls.Add(this.label_exportLenght);
            this.Controls.Add(this.label_exportLenghtValue);
            this.Name = "DatExportParametersControl";
            this.Size = new Size(358, 516);
            this.Load += new EventHandler(this.DatExportParametersControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
