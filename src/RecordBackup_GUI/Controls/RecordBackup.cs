/*
 * Exports recorded video from the checked cameras over a chosen time range, either into one PAK
 * archive or into per-camera folders, or by having Quasaren devices build the export themselves
 * and then queuing downloads. The camera tree is rebuilt from the root device list whenever the
 * backup type changes, and cameras found in the playback camera list start out selected. The Start
 * click checks the destination, then runs StartExport on a background thread, which walks the
 * checked rows through StartExport__Main and RemoteExport while timer1 polls progress on the UI
 * thread. The flags isExporting and work are shared between the two threads: Stop clears them, and
 * the worker loops check them to end early. For an optical-drive destination the files are staged
 * in TEMP_BURN_PATH and a burning form is shown; completion is marshalled back to the UI thread,
 * which raises the static ExportFinishedEvent.
 */
using DorteZa.Command;
using Quasaren.Common;
using Quasaren.Common.Static;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Primitives.Time;
using Quasaren.RecordExport.RecordExport_Engine;
using System.IO;
using System.Diagnostics;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.VideoExportHelpers;
using Quasaren.Common.Base.Events;
using Quasaren.Devices.PlayerDev;
using AviBackup_GUI;
using System.Threading.Tasks;
using Seldelor.Utilities.IO;
using NBase_GUI = Quasaren.Forms.NBase_GUI;

namespace RecordBackup_GUI.Controls
{
    public partial class RecordBackup : UserControl, ISelectedElement
    {

        #region Events

        public delegate void ExportRangeChangedEventDelegate(object sender, EventArgs e);

        /// <summary>
        /// The three events are static, so a subscriber hears every RecordBackup instance and must
        /// use sender to tell them apart. When raised from dateTimePicker_from_ValueChanged,
        /// ExportRangeChangedEvent carries an AviExportRangeChangedEventArgs holding the picker
        /// range.
        /// </summary>
        public static event EventHandler ExportRangeChangedEvent;
        public static event EventHandler ExportStartedEvent;
        public static event EventHandler ExportFinishedEvent;

        /// <summary>
        /// Raises the static range event only when a handler is attached; handlers run on the
        /// calling thread.
        /// </summary>
        public void OnExportRangeChanged(object sender, EventArgs e)
        {
            if (ExportRangeChangedEvent != null)
            {
                ExportRangeChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Raised from the Start click on the UI thread, right after the worker thread has been
        /// launched.
        /// </summary>
        public void OnExportStarted(object sender, EventArgs e)
        {
            if (ExportStartedEvent != null)
            {
                ExportStartedEvent(sender, e);
            }
        }

        private delegate void DelOnExportFinished(object sender, EventArgs e);

        /// <summary>
        /// Called from the worker thread in StartExport's finally block. BeginInvoke queues
        /// OnExportFinished on the UI thread and returns without waiting, so the worker can end
        /// even while the UI is busy.
        /// </summary>
        private void InvokeOnExportFinished()
        {
            this.BeginInvoke(new DelOnExportFinished(OnExportFinished), new object[] { this, new EventArgs() });
        }

        /// <summary>
        /// Вызывается по окончании процесса построения списка для сохраненния записи в AVI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnExportFinished(object sender, EventArgs e)
        {
            // A last progress read shows the final percentage. The burning form gets a full buffer
            // mark, and it is closed when StartExport recorded a failed run in
            // isSuccessfullExport.
            UpdateProgress();
            if (burn != null)
            {
                burn.BufferLoad = 100;
                if (!isSuccessfullExport)
                {
                    burn.Close();
                }
            }
            // Clearing remoteExport also makes a RemoteExport polling loop that is still running
            // cancel the device export on its next pass.
            if (remoteExport != null)
                remoteExport = null;
            if (ExportFinishedEvent != null)
            {
                ExportFinishedEvent(sender, e);
            }
        }

        #endregion

        ///Коды колонок контрола RecordBackup

        public static int CID_LOCAL = 0; // Столбец выделения локальных камер
        /// <summary>
        /// These are defaults only; the constructor overwrites all three with the real column
        /// indices. With the designer order Camera, Local, Remote, that gives CID_CAMERA 0,
        /// CID_LOCAL 1 and CID_REMOTE 2.
        /// </summary>
        public static int CID_CAMERA = 1; // Столбец, отображающий имя камеры
        public static int CID_REMOTE = 2; // Столбец выделения удареных камер
        /// <summary>
        /// Static switch between PAK archive output (true) and per-camera folders (false), set from
        /// cbBackupFileType. Because it is static, the last change made in any instance applies to
        /// all of them.
        /// </summary>
        internal static bool PAKUJ = true;
        /// <summary>
        /// True while AviBackup_Load runs; it keeps the range event from firing and keeps the range
        /// timer from overwriting the pickers during setup.
        /// </summary>
        private bool isLoading = true;
        private string _folderPath = "";
        /// <summary>
        /// Staging folder under the user temp directory, used instead of FolderPath when the
        /// destination is an optical drive. CleanBurnTemp deletes it recursively before each such
        /// run, and the burning form reads from it.
        /// </summary>
        public static string TEMP_BURN_PATH = Path.Combine(Path.GetTempPath(), @"QUASAREN_BURN");

        private const string lastFolderPathFileName = "AviBackupLastFolder.conf";


        /// <summary>
        /// Путь к файлу, который указывает путь к последней выбраннной папке для экспорта
        /// </summary>
        /// <returns></returns>
        public static string LastFolderPathFullPath()
        {
            // The remembered folder is kept in the application configuration directory under a
            // fixed file name.
            return Path.Combine(Paths.ConfigurationDirectory, lastFolderPathFileName);
        }
        /// <summary>
        /// Чтение строки пути их файла в файл
        /// </summary>
        public static string ReadLastFolder()
        {
            // Returns the whole file content untrimmed as the path. A missing file and a read
            // error both give an empty string, which the constructor then replaces with the
            // default export path.
            if (File.Exists(LastFolderPathFullPath()))
            {
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(LastFolderPathFullPath());
                    return sr.ReadToEnd();

                }
                catch
                {
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            return "";
        }
        private void ReadLastFolderPath()
        {
            // Goes through the FolderPath setter, so the embedded-system rule applies to the
            // remembered value as well.
            FolderPath = ReadLastFolder();
        }

        /// <summary>
        /// Запись строки пути в файл
        /// </summary>
        private void WriteLastFolderPath()
        {
            // The old file is removed first. If that fails the error is ignored, and the
            // StreamWriter below replaces the content anyway, since by default it overwrites.
            // Errors from opening or writing the new file are not caught in this method and reach
            // ctrlNPicture_selectFolder_Click.
            if (File.Exists(LastFolderPathFullPath()))
            {
                try
                {
                    File.Delete(LastFolderPathFullPath());
                }
                catch
                {
                    //файл был заблокирован на запись, себе дороже разбираться
                }
            }
            StreamWriter sw = new StreamWriter(LastFolderPathFullPath());
            sw.Write(FolderPath);
            sw.Close();
            sw.Dispose();
        }
        /// <summary>
        /// Setting a different value stores it. On embedded systems, a non-empty path containing a
        /// C: drive root is replaced by an empty string: a remembered "C:\Exports" becomes "", and
        /// the constructor then falls back to Paths.DefaultExportPath. Setting the same value again
        /// does nothing.
        /// </summary>
        [Browsable(false)]
        /// <summary>
        /// Путь для последнего выбранного места
        /// </summary>
        public string FolderPath
        {
            get
            {
                return _folderPath;
            }
            set
            {
                if (_folderPath != value)
                {
                    _folderPath = value;
                    if ((Root.IsEmbedded) && !string.IsNullOrEmpty(value))
                    {
                        if (value.Contains(@"C:\"))
                        {
                            _folderPath = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Реализация ISelectedElement
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isRemote"></param>
        public void SetCamera(ICamera value, bool isRemote)
        {
            // Only stores the camera and its local/remote flag; the export code here reads the
            // check boxes in the tree rows instead.
            selectedCam = value;
            selectIsRemote = isRemote;
        }

        /// <summary>
        /// Выделеная камера
        /// </summary>
        private ICamera selectedCam;

        /// <summary>
        /// Что именно выделено, локальная, удаленная?
        /// </summary>
        private bool selectIsRemote;
        /// <summary>
        /// Добавить девайс-узел
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="root"></param>
        protected void AddDeviceNode(IDevice dev, TreeGridNode root)
        {
            // This is the same lock that BuildDeviceNodes takes. Monitor locks are reentrant, so
            // the nested call from there does not block.
            lock (treeGridView1)//блокирует объект treeGridView1 для других потоков
            {
                DeviceNode dn = new DeviceNode(dev, treeGridView1);
                if (dn == null)
                { return; }

                // Devices without RemotePAKEnabled are left out of the tree entirely, so none of
                // their cameras can be checked for export. A node whose Device is null is still
                // added.
                IDevice device = dn.Device;
                if (device != null)
                {
                    //отобразить удаленку можно получив конфиг
                    if (!device.RemotePAKEnabled)
                    {
                        return;
                    }
                }
                if (root != null)
                {
                    root.Nodes.Add(dn);
                }
                else
                {
                    treeGridView1.Nodes.Add(dn);
                }
                // Each child is cast directly to CameraNode, so device nodes are expected to hold
                // only camera nodes. When the playback camera list exists, a camera is selected
                // exactly when the same object, compared by reference, is in that list. When the
                // list is null, the node keeps the selection DeviceNode gave it.
                foreach (TreeGridNode t in dn.Nodes)
                {
                    CameraNode nodeCam = (CameraNode)t;
                    if (nodeCam != null)
                    {
                        if ((PlaybackVariables.Cameras != null))
                        {
                            if (PlaybackVariables.Cameras.Find(cam => cam == nodeCam.Camera) != null)
                            {
                                nodeCam.SelectedNode = true;
                            }
                            else
                            {
                                nodeCam.SelectedNode = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reference to the root device list, kept so BuildDeviceNodes can lock on it while it
        /// iterates.
        /// </summary>
        List<IDevice> _devices;
        /// <summary>
        /// Построить узлы устройств
        /// </summary>
        public void BuildDeviceNodes()
        {
            // Returns silently when the root, the device manager or its device list is missing,
            // and the current tree stays as it is. Otherwise the device list is locked first and
            // the grid second, the tree is cleared, and every device is added as a top-level node.
            // At start-up the tree is filled through this method by the cbBackupFileType index
            // change made in AviBackup_Load.
            if ((Root.BaseQuasarenRoot == null)
                || (Root.BaseQuasarenRoot.Devices == null)
                || (Root.BaseQuasarenRoot.Devices.Devices == null))
            {
                return;
            }
            _devices = Root.BaseQuasarenRoot.Devices.Devices;

            if (_devices != null)
            {
                lock (_devices)
                {
                    lock (treeGridView1)
                    {
                        treeGridView1.Nodes.Clear();
                        foreach (IDevice id in _devices)
                        {
                            AddDeviceNode(id, null);
                        }
                    }
                }
            }
        }

        private DateTime different;
        /// <summary>
        /// Exporter for the local camera being processed; StartExport__Main creates a new one for
        /// each camera. UpdateProgress and the Stop button read whichever one is current from the
        /// UI thread.
        /// </summary>
        Quasaren.RecordExport.RecordExport_Engine.RecordExport2 recordExporter = null;
        /// <summary>
        /// Response of the running device-side export. RemoteExport polls it, UpdateProgress shows
        /// its progress, and OnExportFinished clears it, which makes the polling loop cancel.
        /// </summary>
        ExportDataResponse remoteExport = null;
        /// <summary>
        /// Set by Start before the worker begins and cleared by Stop or at the end of StartExport.
        /// Once it is false, StartExport__Main stops walking rows and skips writing the camera
        /// list.
        /// </summary>
        bool isExporting = false;
        /// <summary>
        /// Result of the last run, read by OnExportFinished to decide whether to close the burning
        /// form.
        /// </summary>
        bool isSuccessfullExport = false;
        /// <summary>
        /// True while the worker runs; RemoteExport cancels the device export as soon as it turns
        /// false.
        /// </summary>
        bool work = false;
        /// <summary>
        /// Tells the file-list link to add the files from the last remote download.
        /// </summary>
        bool wereRemoteRecords = false;
        /// <summary>
        /// Worker thread. While it is non-null, Start clicks are ignored; StartExport sets it back
        /// to null in its finally block.
        /// </summary>
        Thread thr;
        /// <summary>
        /// Decided on each Start click from the destination drive type; it switches StartExport to
        /// the temporary burn folder.
        /// </summary>
        bool isCD = false;
        #region Конструкторы
        /// <summary>
        /// Конструктор обзолном файле экспортинга
        /// </summary>

        public RecordBackup()
        {
            // Everything after InitializeComponent sits in a try with an empty catch. A failure
            // there leaves the remaining setup steps undone but does not stop construction.
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();
            try
            {
                // The null-conditional call yields null when there is no POS engine, so the
                // checkbox is read from the engine only when one exists; the checkbox is hidden
                // right after.
                if (Root.PosssEngine?.ExportIsTransactionExport() != null)
                {
                    nCheckBoxPos.Checked = Root.PosssEngine.ExportIsTransactionExport();
                }
                InitializeControlsColors();
                nCheckBoxPos.Visible = false;
                Quasaren.Globalizator.Globalizator.TranslateControls(this);//переводим стандартные контролы формы
                ReadLastFolderPath();
                // An empty remembered path, including one cleared by the FolderPath setter, is
                // replaced with the default export folder.
                if ((string.IsNullOrWhiteSpace(FolderPath) && !File.Exists(FolderPath)))
                {
                    FolderPath = Paths.DefaultExportPath;
                }
                label_destinationFolderValue.Text = FolderPath;
                Column__LocalRec.HeaderText = "";
                Column_Remote.HeaderText = StaticTexts.text_remote;
                // The default range covers the last five minutes; AviBackup_Load may replace it
                // with the playback stamps.
                dateTimePicker_from.Value = DateTime.Now.Subtract(new TimeSpan(0, 5, 0));
                dateTimePicker_to.Value = DateTime.Now;
                // The static column codes are rebound to the actual column indices, so code that
                // uses CID_* addresses the right columns.
                CID_LOCAL = Column__LocalRec.Index;
                CID_CAMERA = Column_Camera.Index;
                CID_REMOTE = Column_Remote.Index;
                // On embedded systems the open-folder button is hidden; elsewhere it is enabled
                // only for administrators.
                btnOpenContainingFolder.Visible = !Root.IsEmbedded;
                btnOpenContainingFolder.Enabled = Root.IsAdminCurrenUser;


                // The downloader button appears only in client mode or when the build runs in test
                // mode.
                if (Root.IsClientMode || Quasaren.Common.Static.Version.TestMode)
                {
                    btnExportDownloader.Visible = true;
                }
                else
                {
                    btnExportDownloader.Visible = false;
                }

                // The designer items are replaced. Index 0 still means PAK output and index 1
                // folder output, which cbBackupFileType_SelectedIndexChanged relies on.
                cbBackupFileType.Items.Clear();
                this.cbBackupFileType.Items.AddRange(new object[] { "PAK", "Folder" });


                SetTexts();



            }
            catch 
            {
            }
        }
        /// <summary>
        /// Overrides the designer colours with the shared palette; the null checks skip cell styles
        /// that are not set.
        /// </summary>
        private void InitializeControlsColors()
        {
            BackColor = NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            ForeColor = NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

            treeGridView1.BackgroundColor = NBase_GUI.CalsavexPalette.BasePalette.GrayLight;

            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            }

            if (treeGridView1.DefaultCellStyle != null)
            {
                treeGridView1.DefaultCellStyle.BackColor = NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
                treeGridView1.DefaultCellStyle.SelectionBackColor = NBase_GUI.CalsavexPalette.BasePalette.extra29;
                treeGridView1.DefaultCellStyle.SelectionForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            }

            collapseAllToolStripMenuItem.OffSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.Silver;
            collapseAllToolStripMenuItem.OnSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            expandAllToolStripMenuItem.OffSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.Silver;
            expandAllToolStripMenuItem.OnSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            btnOpenContainingFolder.BackColor = NBase_GUI.CalsavexPalette.BasePalette.DimGray;

            linkLabel_FileList.LinkColor = NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            linkLabel_FileList.VisitedLinkColor = NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

            ctrlNPicture_Stop.BackColor = NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            btnStart.BackColor = NBase_GUI.CalsavexPalette.BasePalette.DimGray;

            nProgressBar1.BorderColor = NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            nProgressBar1.Color1 = NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            nProgressBar1.Color2 = NBase_GUI.CalsavexPalette.BasePalette.GraySelect;

            ctrlNPicture_selectFolder.BackColor = NBase_GUI.CalsavexPalette.BasePalette.DimGray;

        }
        /// <summary>
        /// Replaces the designer texts with localised strings from StaticTexts. It runs after the
        /// Globalizator pass, so these values win for the controls listed.
        /// </summary>
        private void SetTexts()
        {
            btnOpenContainingFolder.Text = StaticTexts.text_openFolder;
            this.Column_Camera.HeaderText = StaticTexts.text_camera;
            collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
            expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;
            this.menuItemShowAVIfiles.Text = StaticTexts.text_FilesOnServer;
            btnExportDownloader.Text = StaticTexts.text_ExportDownloader;
            label_selectCount.Text = StaticTexts.text_SelectCount;
            label_from.Text = StaticTexts.text_from;
            label_to.Text = StaticTexts.text_to;
            label_exportLenght.Text = StaticTexts.text_ExportLength;
            label_destinationFolder.Text = StaticTexts.text_destinationFolder;

            linkLabel_FileList.Text = StaticTexts.text_FileList;

            nCheckBoxPos.Text = StaticTexts.text_posTransaction;//Экспорт записей\n в POS транзакцию

            label1.Text = StaticTexts.text_forLongAndBurden;
        }
        #endregion Конструкторы

        private void AviBackup_Load(object sender, EventArgs e)
        {

            // isLoading is cleared even when a step throws, because the catch below is empty and
            // the assignment comes after it.
            isLoading = true;
            try
            {
                // The Local column is shown only when the logged-in user's group may export; the
                // Remote column is always hidden here.
                Column__LocalRec.Visible = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportActive;
                Column_Remote.Visible = false;
                if (Root.IsClientMode)
                {
                    cbBackupFileType.Visible = false;
                }
                // Changing from no selection to index 0 fires
                // cbBackupFileType_SelectedIndexChanged. That sets PAK mode and builds the device
                // tree, so the counts below see a filled tree.
                cbBackupFileType.SelectedIndex = 0;
                // Copies the playback range into the pickers. Their ValueChanged handler runs, but
                // it raises no range event while isLoading is true.
                UpdateExportRange();
                // Called with null arguments to recompute the length label and isdifferentError
                // without raising the range event.
                dateTimePicker_from_ValueChanged(null, null);

                int selectCount = GetSelectedElementCount();
                label_selectCountValue.Text = selectCount.ToString();
                EnableStartButton(selectCount);
                // From here on, each tick of timer_exportRangeUpdate makes the pickers follow the
                // playback range. Its interval is left at the WinForms default of 100 ms.
                timer_exportRangeUpdate.Start();

            }
            catch (Exception)
            {
            }


            isLoading = false;
        }

        bool isRemoteExport = false;

        /// <summary>
        /// Counts check boxes, not cameras: a camera checked as both local and remote adds 2. For
        /// example, camera A checked local, B checked local and remote, and C unchecked give 3.
        /// Only CameraNode rows are looked at.
        /// </summary>
        private int GetSelectedElementCount()
        {
            int res = 0;
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is CameraNode)
                {
                    CameraNode cn = (CameraNode)treeGridView1.Rows[i];
                    if (cn.IsLocalSelected())
                    {
                        res++;
                    }
                    if (cn.IsRemoteSelected())
                    {
                        res++;
                        isRemoteExport = true;
                    }

                }
            }
            return res;
        }
        List<string> fileList = new List<string>();

        #region TreeGridView1
        /// <summary>
        /// Runs after a click has toggled a check box, so the count label and the Start button
        /// follow the new selection; Invalidate repaints the tree.
        /// </summary>
        private void treeGridView1_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            int selectCount = GetSelectedElementCount();
            label_selectCountValue.Text = selectCount.ToString();
            treeGridView1.Invalidate();
            EnableStartButton(selectCount);
        }
        #endregion TreeGridView1

        private void ctrlNPicture_selectFolder_Click(object sender, EventArgs e)
        {
            // The dialog is created on first use and then reused. On embedded systems it is
            // limited to the disk types allowed for records plus removable drives. Only a
            // confirmed choice is stored, written to the configuration file and shown.
            if (folderBrowserDialog1 == null)
            {
                folderBrowserDialog1 = new Quasaren.Forms.FileDialog.NFolderBrowserDialog();
            }
            if (Quasaren.Common.Root.IsEmbedded)
            {
                folderBrowserDialog1.DiskTypesAllowed = Root.DiskTypesForRecords | Quasaren.Forms.FileDialog.Controls.AllowedDiskType.Removable;
            }
            folderBrowserDialog1.SelectedPath = FolderPath;
            if (folderBrowserDialog1.ShowDialog())
            {
                FolderPath = folderBrowserDialog1.SelectedPath;
                WriteLastFolderPath();
                label_destinationFolderValue.Text = FolderPath;
            }
        }

        /// <summary>
        /// Shared by both pickers. Example: from 10:00:00 to 11:05:30 on the next day gives 1 day 1
        /// h 5 min 30 s, shown as "1 days 01:05:30" with the localised word for days. A zero or
        /// negative span shows the wrong-time text, sets isdifferentError and disables Start.
        /// </summary>
        private void dateTimePicker_from_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan d = dateTimePicker_to.Value - dateTimePicker_from.Value;
                label_exportLenghtValue.Text =
                    d.Days.ToString() + " " + StaticTexts.text_days + " " + d.Hours.ToString("00") + ":"
                    + d.Minutes.ToString("00") + ":" + d.Seconds.ToString("00");
                isdifferentError = false;
                if (d.TotalSeconds <= 0)
                {
                    isdifferentError = true;
                    label_exportLenghtValue.Text = StaticTexts.text_wrongTimeSettings;
                    btnStart.Enabled = false;
                }
                else
                {
                    // Start is enabled only when something is checked; with nothing checked the
                    // button keeps its current state.
                    if (GetSelectedElementCount() > 0)
                    {
                        btnStart.Enabled = true;
                    }
                    // The range event is raised for picker changes made after loading, including
                    // those made by UpdateExportRange from the timer, because they also pass the
                    // picker as sender. The call from Load passes nulls and raises nothing.
                    if (!isLoading && sender != null && e != null)//Если не загрузка контрола и не вызвано программно
                    {
                        OnExportRangeChanged(this, new AviExportRangeChangedEventArgs(dateTimePicker_from.Value, dateTimePicker_to.Value));
                    }
                }
            }
            catch (Exception)
            {
                label_exportLenghtValue.Text = StaticTexts.text_wrongTimeSettings;
                isdifferentError = true;
                btnStart.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread, queued by SetDescriptionText; it sets the progress description
        /// and the camera counter.
        /// </summary>
        private void SetTextInvoke(string TextDescription, string TextActualToCount)
        {//установка текста в моменте потока: используется в методе SetDescriptionText
            lbProgresDescription.Text = TextDescription;
            lbActualToCount.Text = TextActualToCount;
        }

        private delegate void UpdateTextElementDelegate(Control _ctrl, string _text);
        /// <summary>
        /// When called from another thread it posts itself to the control's thread and returns; the
        /// text is then set there.
        /// </summary>
        private void UpdateTextElement(Control _ctrl, string _text)
        {//изменяем контрол для отображения данных в потоке(для правильного отображения)
            if (_ctrl.InvokeRequired)
            {
                _ctrl.BeginInvoke(new UpdateTextElementDelegate(UpdateTextElement), new object[] { _ctrl, _text });
                return;
            }
            _ctrl.Text = _text;
        }

        private delegate void SetTextDelegate(string txt, string countText);
        string baseText = "";
        /// <summary>
        /// baseText is stored before the UI update is queued, so UpdateProgress can put the current
        /// camera text in front of the exporter's operation description. BeginInvoke does not wait,
        /// so the worker is not blocked by the UI thread.
        /// </summary>
        private void SetDescriptionText(string txt, string countText)
        {//вывод данных на экран лэйбла, но меняя их в потоке(для правильного отображения)
            baseText = txt;
            this.BeginInvoke(new SetTextDelegate(SetTextInvoke), new object[] { txt, countText });
        }
        /// <summary>
        /// Starts as true, so Start stays disabled until dateTimePicker_from_ValueChanged has
        /// checked the range once.
        /// </summary>
        bool isdifferentError = true;

        private void OnStartButton()
        {
            this.btnStart.Enabled = true;
        }

        public bool IsExporting
        {
            get { return isExporting; }
            set { isExporting = value; }
        }
        public List<string> FileList
        {
            get { return fileList; }
        }

        /// <summary>
        /// Deletes the staging folder and all its content; a missing folder is simply skipped.
        /// </summary>
        void CleanBurnTemp()
        {
            if (Directory.Exists(TEMP_BURN_PATH))
                Directory.Delete(TEMP_BURN_PATH, true);
        }

        /// <summary>
        /// Entry point of the worker thread started by the Start click; prm is the control handle
        /// passed to Thread.Start.
        /// </summary>
        void StartExport(object prm)
        {
            // The status label is written through Invoke because this code runs off the UI thread.
            if (StatusLabel.InvokeRequired)
            {
                StatusLabel.Invoke(new Action(() => { StatusLabel.Text = StaticTexts.text_exportStarted; }));
            }
            else
            {
                StatusLabel.Text = StaticTexts.text_exportStarted;
            }
            // The destination is read once, so changing FolderPath during the run has no effect on
            // it. For optical drives the temporary burn folder is used instead and is cleared
            // first.
            string path = FolderPath;
            work = true;
            IntPtr handle = (IntPtr)prm;
            isSuccessfullExport = false;



            bool success = false;
            string pakFileName = "";
            if (isCD)
            {
                path = TEMP_BURN_PATH;
                CleanBurnTemp();
            }
            // StartExport__Main fills success and pakFileName; pakFileName is set whenever a PAK
            // archive was opened.
            StartExport__Main(txtFilePrefix.Text, path, ref success, ref pakFileName);
            // Clears the running flag once the export code returns, whatever the result.
            isExporting = false;
            try
            {
                isSuccessfullExport = success;
                if (success)
                {
                    if (!isCD)
                    {
                        // On success, a summary with the local exporter's message is shown when a
                        // local exporter exists and the destination is not an optical drive.
                        if (recordExporter != null)
                            NBase_GUI.Forms.NMessageBox.ShowF(this, StaticTexts.text_ExportFinish + ". " + recordExporter.Message, StaticTexts.text_CaptionInformation);
                    }
                }
                else
                {
                    // On failure the collected file list is emptied. The error text comes from the
                    // local exporter, unless a remote response exists; in that case it is, in
                    // order of preference, the disk-full text, the device message, or the state
                    // name.
                    fileList.Clear();
                    string message = "";
                    if (recordExporter != null)
                    {
                        message = recordExporter.Message;
                    }
                    if (remoteExport != null)
                    {
                        if (remoteExport.State == ExportDataState.Diskisfull)
                        {
                            message = StaticTexts.text_DiskIsFull;
                        }
                        else if (!string.IsNullOrEmpty(remoteExport.Message))
                        {
                            message = remoteExport.Message;
                        }
                        else
                            message = remoteExport.State.ToString();
                    }
                    NBase_GUI.Forms.NMessageBox.ShowF(this, StaticTexts.text_errorInAviExport + Environment.NewLine + message,
                        StaticTexts.text_CaptionInformation);

                }
                // Start is re-enabled through BeginInvoke because this is the worker thread.
                this.BeginInvoke(new ThreadStart(OnStartButton));
            }
            catch
            {
            }
            finally
            {
                // Clearing thr here is what lets the next Start click begin a new run. The finish
                // handler is queued on the UI thread, and after a failed run the PAK file, if one
                // was created, is deleted so no partial archive remains.
                work = false;
                thr = null;
                InvokeOnExportFinished();
                if (StatusLabel.InvokeRequired)
                {
                    StatusLabel.Invoke(new Action(() => { StatusLabel.Text = string.Empty; }));
                }
                else
                {
                    StatusLabel.Text = string.Empty;
                }

                if (!success)
                {

                    fileList.Clear();
                    if (File.Exists(pakFileName))
                        File.Delete(pakFileName);
                }
            }


        }

        /// <summary>
        /// Runs under lock(this), so two runs in the same instance cannot overlap. Rows are walked
        /// in tree order, and each locally checked camera takes one of two paths. A QuasarenStream
        /// without a record root folder is batched for a device-side export; a camera with a record
        /// root folder is exported here with RecordExport2. Any other checked camera is skipped
        /// without being counted.
        /// </summary>
        void StartExport__Main(string prefix, string pathDest, ref bool success, ref string pakFileName)
        {

            List<QuasarenStream> streams = new List<QuasarenStream>();
            List<ICamera> cameras = new List<ICamera>();
            lock (this) //Лочим методы на выполнение
            {
                PAKstream pak = null;
                try
                {
                    wereRemoteRecords = false;
                    fileList.Clear();
                    int selectCount = GetSelectedElementCount();
                    DateTimeInterval ExportRange = new DateTimeInterval(dateTimePicker_from.Value, dateTimePicker_to.Value);
                    int count = 0;
                    bool localFailed = false;
                    for (int i = 0; i < treeGridView1.Rows.Count; i++)
                    {
                        // Stop clears isExporting, which ends the walk before the next row.
                        if (!isExporting) break;
                        if (treeGridView1.Rows[i] is CameraNode)
                        {
                            CameraNode cn = (CameraNode)treeGridView1.Rows[i];
                            if (cn.IsLocalSelected())
                            {
                                bool isUsr = false;
                                // A camera counts as having local records when its record root
                                // folder is set.
                                if (cn.Camera.Record.RootFolder != null && cn.Camera.Record.RootFolder != "")
                                    isUsr = true;
                                if (cn.Camera is QuasarenStream && (!isUsr))
                                {
                                    QuasarenStream cn_remote = cn.Camera as QuasarenStream;
                                    // A batch holds consecutive streams from one device. When a
                                    // stream from another device arrives, the batch collected so
                                    // far is exported and emptied before the new stream is added.
                                    // Example: A1 and A2 on device A, then B1 on device B, export
                                    // [A1, A2] when B1 is reached and [B1] after the loop; the
                                    // order A1, B1, A2 would give three batches.
                                    if (streams.Count > 0)
                                    {
                                        wereRemoteRecords = true;
                                        if (cn_remote.Device != streams[0].Device)
                                        {
                                            // success takes the result of each step in turn, so at
                                            // the end it reflects the last batch or camera, apart
                                            // from the localFailed rule below.
                                            success = RemoteExport(streams, ExportRange, pathDest);
                                            streams.Clear();
                                        }
                                    }
                                    count++;
                                    SetDescriptionText("" + cn.Camera.Device + " -> " + cn.Camera.Name,
                                       count + " / " + selectCount);
                                    streams.Add(cn_remote);

                                }
                                else if (isUsr)
                                {
                                    // In PAK mode one archive is opened for the whole run, at the
                                    // first camera with records. Its name is prefix + "NMSexport_"
                                    // + local time as yyyyMMdd_HHmmss + ".PAK", placed in the
                                    // destination, which is created if missing; with prefix
                                    // "site_" the name starts "site_NMSexport_".
                                    if (PAKUJ && pak == null)
                                    {
                                        string fileName = prefix + "NMSexport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".PAK";
                                        if (!Directory.Exists(pathDest))
                                            Directory.CreateDirectory(pathDest);
                                        pak = new PAKstream(pathDest + "\\" + fileName, FileMode.Create, FileAccess.Write);
                                    }
                                    count++;
                                    string path;
                                    if (PAKUJ)
                                    {
                                        path = pathDest;
                                    }
                                    else
                                    {
                                        // In folder mode each camera gets its own subfolder named
                                        // device_camera_address_id, made safe for the file system;
                                        // address stays empty for devices that are not IDeviceIP.
                                        string address = "";
                                        IDeviceIP address_device = cn.Camera.Device as IDeviceIP;
                                        if (address_device != null)
                                        {
                                            address = address_device.Address.GetAddress();
                                        }
                                        path = pathDest;

                                        string folderName = cn.Camera.Device.Name + "_" + cn.Camera.Name + "_" + address + "_" + cn.Camera.QuasarenId.ToString();
                                        path = Path.Combine(pathDest, Seldelor.Utilities.IO.IOConverter.GetSafeDirectoryPathOrName(folderName));

                                    }
                                    SetDescriptionText("" + cn.Camera.Device + " -> " + cn.Camera.Name,
                                       StaticTexts.text_camera + ": " + count + " / " + selectCount);

                                    // Each camera gets a fresh exporter over the same range. In
                                    // PAK mode it writes into the shared archive; otherwise it
                                    // writes to the folder path, and PAKreaderwriter stays null.
                                    recordExporter = new RecordExport2(ExportRange);
                                    recordExporter.SelectCameraChanel = cn.Camera;
                                    recordExporter.FolderPath = path;

                                    if (!isUsr)
                                    {
                                        IRemoteRecorder rr = cn.Camera as IRemoteRecorder;
                                        if (rr != null && rr.RemoteRecordInfo != null && rr.RemoteRecordInfo.IsRecord)
                                        {
                                            recordExporter.UseRemoteRecord = true;
                                        }

                                    }
                                    // A PAK header is written before each camera's data, so the
                                    // archive holds one header for each exported camera.
                                    if (PAKUJ)
                                    {
                                        pak.WritePAKheader(new StructPAKheader(DateTime.Now));
                                    }
                                    recordExporter.PAKreaderwriter = pak;
                                    // Runs the local export synchronously on this worker thread.
                                    // The camera is added to the camera list whether or not it
                                    // succeeded, but only successful cameras add their files to
                                    // fileList.
                                    bool cameraSuccess = recordExporter.StartExport(IntPtr.Zero);
                                    if (!cameraSuccess)
                                        localFailed = true;
                                    success = cameraSuccess;
                                    cameras.Add(cn.Camera);
                                    if (cameraSuccess)
                                        fileList.AddRange(recordExporter.FileList);
                                }
                            }
                        }
                    }
                    // Exports the batch still open after the loop, unless the run was stopped.
                    if (isExporting && streams.Count > 0)
                    {
                        wereRemoteRecords = true;
                        success = RemoteExport(streams, ExportRange, pathDest);
                    }
                    // A local camera that failed fails the run, whichever camera came last.
                    if (localFailed)
                        success = false;
                    // The camera list is added as the last entry before the archive is closed. It
                    // is only written when the run was not stopped; a stopped run closes the
                    // archive and fails, so StartExport's finally block deletes it.
                    if (isExporting && PAKUJ && pak != null)
                    {
                        // The list of every attempted local camera is serialised in memory and
                        // stored in the archive as cameraList.nconfig. pakFileName is recorded
                        // before closing, so StartExport can delete the file if the run still
                        // counts as failed.
                        CameraPAKList cpl = new CameraPAKList();
                        cpl.AddChannels(cameras);
                        using (MemoryStream ms = new MemoryStream())
                        {
                            cpl.WriteTo(ms);
                            pakFileName = pak.PAKfullPath;
                            pak.AddFile(ms, "cameraList.nconfig", "cameraList.nconfig");


                            pak.ClosePAK();
                        }
                    }
                    else if (pak != null)
                    {
                        success = false;
                        pakFileName = pak.PAKfullPath;
                        pak.ClosePAK();
                    }
                }
                catch (Exception)
                {
                    // Any exception fails the run. The archive is closed and its path reported so
                    // that StartExport deletes it; a second failure while closing is ignored.
                    success = false;
                    if (pak != null)
                    {
                        pakFileName = pak.PAKfullPath;
                        try
                        {
                            pak.ClosePAK();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Обрабока удаленного экспорта по настройкам
        /// </summary>
        /// <param name="streams"></param>
        /// <param name="interval"></param>
        /// <param name="pathFolder"></param>
        private bool RemoteExport(List<QuasarenStream> streams, DateTimeInterval interval, string pathFolder)
        {
            // The prefix is read from the text box on this worker thread and passed on to
            // DownloadTask.AddTask.
            string prefix = txtFilePrefix.Text;
            // All streams in a batch share one device, so the first stream's device runs the
            // export.
            QuasarenDevice device = streams[0].Device;
            bool success = false;
            // One start entry per stream is logged with the range and destination details before
            // the device is asked to export.
            foreach (QuasarenStream stream in streams)
            {
                Root.LogSystemObject.AddLogDevice(LogType.LOG_TYPE_PAK_EXPORT, Quasaren.Vss.Enums.Priority.LOW, DevTypes.QUASAREN, Confirm.Need, Root.BaseQuasarenRoot.CurrentLogin, stream.Device, stream,
                StaticTexts.text_PakExportStarted + VideoExportHelper.Details(dateTimePicker_from.Value, dateTimePicker_to.Value, FolderPath, true));
            }
            // The device receives the start time and the length in whole seconds: a range from
            // 10:00:00 to 10:05:00 is sent as 300. No polling happens when the call returns null
            // or reports an empty file list or a full disk, and the result then stays false.
            remoteExport = device.PakExportStart(streams, interval.From, (int)(interval.To - interval.From).TotalSeconds);
            if (remoteExport != null && remoteExport.State != ExportDataState.EmptyFileList && remoteExport.State != ExportDataState.Diskisfull)
            {
                ExportDataResponse ed = null;
                do
                {
                    // edt is a local copy of the shared field, because OnExportFinished may set
                    // remoteExport to null from the UI thread. Either Stop, through work, or that
                    // cleared field cancels the device export with the same arguments and leaves
                    // the loop.
                    var edt = remoteExport;
                    if (!work || edt == null)
                    {
                        device.PakExportCancel(streams, interval.From, (int)(interval.To - interval.From).TotalSeconds);
                        break;
                    }
                    // Each poll copies the state into the shared response so UpdateProgress can
                    // show it. Loading updates the percentage; Done marks success and queues the
                    // produced AVI files for download; Waiting keeps polling; any other state
                    // stores the device message and ends the loop.
                    ed = device.ExportDataProgress(new ExportDataRequest(edt));
                    if (ed != null)
                    {
                        edt.State = ed.State;
                        {
                            if (ed.State == ExportDataState.Loading)
                            {
                                edt.Progress = ed.Progress;
                            }
                            else if (ed.State == ExportDataState.Done)
                            {
                                success = true;
                                edt.Progress = 100;
                                ExportDataListResponse aviList = device.GetAviList(new ExportDataListRequest(ed.IdentificationName));
                                if ((aviList != null) && aviList.Items != null && aviList.Items.Count > 0)
                                {
                                    // Downloads are queued into pathFolder with the prefix, and
                                    // the downloader window is opened on the UI thread; errors
                                    // while showing it are ignored.
                                    DownloadTask.AddTask(device, aviList.Items, pathFolder, prefix, true);
                                    this.BeginInvoke(new Action(() => {
                                        try
                                        {
                                            AviBackup_GUI.Controls.AviBackup.ShowExportDownloader(this);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }));
                                }
                                break;
                            }
                            else if (ed.State != ExportDataState.Waiting)
                            {
                                edt.Message = ed.Message;
                                break;
                            }
                        }
                    }
                    // Polls every 800 ms. A null progress answer ends the loop with the result
                    // still false.
                    Thread.Sleep(800);
                } while (ed != null);
            }
            // One log entry per stream records whether the batch finished or broke.
            foreach (QuasarenStream stream in streams)
            {
                if (success)
                {
                    Root.LogSystemObject.AddLogDevice(LogType.LOG_TYPE_PAK_EXPORT, Quasaren.Vss.Enums.Priority.LOW, DevTypes.QUASAREN, Confirm.Need, Root.BaseQuasarenRoot.CurrentLogin, stream.Device, stream,
                        StaticTexts.text_PakExportFinished + VideoExportHelper.Details(dateTimePicker_from.Value, dateTimePicker_to.Value, FolderPath, true));
                }
                else
                {
                    Root.LogSystemObject.AddLogDevice(LogType.LOG_TYPE_PAK_EXPORT, Quasaren.Vss.Enums.Priority.LOW, DevTypes.QUASAREN, Confirm.Need, Root.BaseQuasarenRoot.CurrentLogin, stream.Device, stream,
                        StaticTexts.text_PakExportBroken + VideoExportHelper.Details(dateTimePicker_from.Value, dateTimePicker_to.Value, FolderPath, true));
                }
            }
            return success;
        }

        /// <summary>
        /// Нажатие кнопки старт
        /// </summary>

        #region Старт - стоп
        private void ctrlNPicture_start_Click(object sender, EventArgs e)
        {
            // A non-null thr means a run is still active, so the click is ignored; an empty folder
            // path also does nothing.
            if (thr != null)
                return;
            //провкрим локация запысывающий носитель - дип или флехка
            if (string.IsNullOrEmpty(FolderPath))
            {
                return;
            }
            // The drive comes from the root of the full path. An optical drive switches the run to
            // staging and burning; only for other drives must the folder already exist.
            DriveInfo di = new DriveInfo(Path.GetFullPath(FolderPath));
            if (di.DriveType == DriveType.CDRom)
            {
                isCD = true;
            }
            else
                isCD = false;
            nProgressBar1.Value = 0;
            lbProgresDescription.Text = "";
            if (!isCD && !Directory.Exists(FolderPath))
            {
                NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_destinationFolderDoesntExist, StaticTexts.text_CaptionWarning);
                return;
            }

            // isExporting is set before the thread starts because StartExport__Main checks it
            // before every row; setting it later could end the walk at once.
            btnStart.Enabled = false;
            isExporting = true;
            thr = new Thread(StartExport);
            // A background thread does not keep the process alive on exit. The control handle is
            // passed as the thread parameter, and timer1 refreshes progress once a second.
            thr.IsBackground = true;
            thr.Name = "Export 2 process";
            thr.Start(this.Handle);
            timer1.Start();
            OnExportStarted(this, new EventArgs());
            if (isCD)
            {
                // For optical drives, the burning form is shown modally over this control and
                // reads from the staging folder; OnExportFinished updates it or closes it.
                burn = new Quasaren.Forms.FenvaZa.FormBurning()
                {
                    Drive = di,
                    PathToBurn = TEMP_BURN_PATH,
                    Label = "QUASAREN_BACKUP"
                };
                burn.FormClosed += burn_FormClosed;
                burn.ShowDialog(this);
            }
            // Clearing the previous download results keeps the file-list link from listing remote
            // files from an earlier run.
            Quasaren.Devices.QUASARENDevice.DownloadTask.LastDownloadResults = null;
        }

        /// <summary>
        /// Detaches the handler and drops the reference, so UpdateProgress and OnExportFinished
        /// stop using a closed form.
        /// </summary>
        void burn_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FormBurning)sender).FormClosed -= new FormClosedEventHandler(burn_FormClosed);
            burn = null;
        }
        /// <summary>
        /// Clears the running flag, blocks until the worker ends, then re-enables Start on the UI
        /// thread. If StartExport has already cleared thr, Join throws and the empty catch skips
        /// the rest; either way thr ends up null.
        /// </summary>
        private void AbortThread()
        {
            try
            {
                isExporting = false;
                thr.Join();
                isExporting = false;
                this.BeginInvoke(new ThreadStart(OnStartButton));
            }
            catch
            {
            }
            thr = null;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateProgress();
        }

        FormBurning burn;
        /// <summary>
        /// Called by timer1 and once more from OnExportFinished. The local exporter takes
        /// precedence: its percentage drives the bar and the burning form's buffer, and the
        /// description joins the current camera text with its operation. Without a local exporter,
        /// the remote response's progress and identification name are shown. Errors are ignored.
        /// </summary>
        private void UpdateProgress()
        {
            try
            {
                if (recordExporter != null)
                {
                    nProgressBar1.Value = (int)recordExporter.Procent;
                    if (burn != null)
                    {
                        burn.BufferLoad = (int)recordExporter.Procent;
                    }
                    lbProgresDescription.Text = baseText + " " + recordExporter.OperationDescription;
                }
                else
                    if (remoteExport != null)
                    {
                        nProgressBar1.Value = remoteExport.Progress;
                        lbProgresDescription.Text = remoteExport.IdentificationName;
                    }
            }
            catch (Exception)
            {
            }
        }

        private void ctrlNPicture_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                // The stop request and the wait happen only when a local exporter exists;
                // otherwise only the flags below end the run.
                if (recordExporter != null)
                {
                    recordExporter.StopExport();
                    // A pool task waits up to 10 s for the worker, then keeps waiting in
                    // AbortThread, so the UI thread is not held.
                    var worker = thr;
                    if (worker != null)
                    {
                        Task.Run(() =>
                        {
                            if (!worker.Join(10000))
                                AbortThread();
                        });
                    }
                }
            }
            catch
            {
                // An error while stopping still runs the finish handling.
                OnExportFinished(this, new EventArgs());
            }
            // Clearing both flags ends the row walk and makes any remote polling loop cancel on
            // the device. ExportFinishedEvent is raised here at once and again when the worker's
            // finally block queues OnExportFinished, so handlers can see it twice for one run.
            // Start is marked enabled only when cameras are still checked.
            isExporting = false;
            work = false;
            timer1.Stop();
            nProgressBar1.Value = 0;
            if (GetSelectedElementCount() > 0)
            {
                btnStart.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            }
            OnExportFinished(this, new EventArgs());
        }
        #endregion Старт - стоп


        private void linkLabel_FileList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // fileList is assigned once at its declaration, so the first condition holds and the
            // dialog opens on each click. It lists the local files and, after remote exports, the
            // files of the last successful download.
            if (fileList != null || wereRemoteRecords)
            {
                using (FormFileList ffl = new FormFileList())
                {
                    if (fileList != null)
                        ffl.FileList = fileList;
                    if (wereRemoteRecords && DownloadTask.LastDownloadResults != null)
                        if (DownloadTask.LastDownloadResults.LastDownloadSucceeded)
                            foreach (string s in DownloadTask.LastDownloadResults.FileList)
                                ffl.FileList.Add(s);
                    ffl.ShowDialog();
                }
            }
        }


        private void ctrlNPicture_openContainingFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens Explorer on the quoted destination, so a path with spaces stays one
                // argument; failures to start are ignored.
                ProcessStartInfo pInfo = new ProcessStartInfo() { FileName = "explorer.exe", Arguments = "\"" + FolderPath + "\"", UseShellExecute = true };
                System.Diagnostics.Process.Start(pInfo);

            }
            catch
            {
            }
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView1.CollapseAll();
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView1.ExpandAll();
        }

        /// <summary>
        /// A positive count enables Start only when the time range is valid, and a zero count
        /// always disables it. A positive count with an invalid range leaves the button as it was.
        /// </summary>
        private void EnableStartButton(int _count)
        {
            if (_count > 0)
            {
                if (!isdifferentError)
                {
                    btnStart.Enabled = true;
                }
            }
            else
            {
                btnStart.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the shared playback start and stop stamps into the pickers when they differ and
        /// lie strictly inside the picker limits; assigning a DateTimePicker a value outside
        /// MinDate..MaxDate throws. Each assignment fires ValueChanged, which after loading raises
        /// ExportRangeChangedEvent.
        /// </summary>
        private void UpdateExportRange()
        {
            if (PlaybackVariables.StartStamp != dateTimePicker_from.Value &&
                PlaybackVariables.StartStamp > dateTimePicker_from.MinDate &&
                PlaybackVariables.StartStamp < dateTimePicker_from.MaxDate)
            {
                dateTimePicker_from.Value = PlaybackVariables.StartStamp;
            }

            if (PlaybackVariables.StopStamp != dateTimePicker_to.Value &&
                PlaybackVariables.StopStamp > dateTimePicker_to.MinDate &&
                PlaybackVariables.StopStamp < dateTimePicker_to.MaxDate)
            {
                dateTimePicker_to.Value = PlaybackVariables.StopStamp;
            }
        }

        /// <summary>
        /// Skipped while loading; otherwise keeps the pickers in step with playback.
        /// </summary>
        private void timer_exportRangeUpdate_Tick(object sender, EventArgs e)
        {
            if (!isLoading)
                UpdateExportRange();
        }

        /// <summary>
        /// Selects the first row whose camera is the same object as obj. Other rows are cleared
        /// only when that row was not already selected, so an existing multi-row selection that
        /// includes it is kept.
        /// </summary>
        private void SelectCamera(object obj)
        {
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is Quasaren.Forms.FenvaZa.Controls.TreeGrid.INodeCamera)
                {
                    if (((Quasaren.Forms.FenvaZa.Controls.TreeGrid.INodeCamera)treeGridView1.Rows[i]).Camera == obj)
                    {
                        if (!treeGridView1.Rows[i].Selected)
                        {
                            treeGridView1.ClearSelection();
                        }
                        treeGridView1.Rows[i].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same search as SelectCamera, applied to device rows.
        /// </summary>
        private void SelectDevice(object obj)
        {
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is Quasaren.Forms.FenvaZa.Controls.TreeGrid.INodeDevice)
                {
                    if (((Quasaren.Forms.FenvaZa.Controls.TreeGrid.INodeDevice)treeGridView1.Rows[i]).Device == obj)
                    {
                        if (!treeGridView1.Rows[i].Selected)
                        {
                            treeGridView1.ClearSelection();
                        }
                        treeGridView1.Rows[i].Selected = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Handles selection broadcasts and ignores requests sent by this control itself. Cameras
        /// and devices go to the matching search, which leaves the selection unchanged when nothing
        /// matches. Any other object is compared with each row's NodeObject, and a miss clears the
        /// selection.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            if (sender == this)
            {
                return;
            }

            if (obj is ICamera)
            {
                SelectCamera(obj);
                return;
            }
            if (obj is IDevice)
            {
                SelectDevice(obj);
                return;
            }

            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNodeQuasaren)
                {
                    Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNodeQuasaren tgnn = treeGridView1.Rows[i] as Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNodeQuasaren;
                    if (tgnn != null && tgnn.NodeObject == obj)
                    {
                        if (!treeGridView1.Rows[i].Selected)
                        {
                            treeGridView1.ClearSelection();
                        }
                        treeGridView1.Rows[i].Selected = true;
                        return;
                    }
                }
            }
            treeGridView1.ClearSelection();//если ничего не нашли сбрасываем выделение.
        }

        public bool IsDisposedObject
        {
            get
            {
                return this.IsDisposed;
            }
        }
        /// <summary>
        /// Toggles the POS engine's transaction-export mode. Setting Checked in the constructor
        /// also passes through here and writes the engine's own value back to it.
        /// </summary>
        private void nCheckBoxPos_CheckedChanged(object sender, EventArgs e)
        {
            if (nCheckBoxPos.Checked)
            {
                Root.PosssEngine.SetExportIsTransactionExport();
            }
            else
            {
                Root.PosssEngine.SetExportIsNotTransactionExport();
            }
        }

        /// <summary>
        /// Index 0 selects PAK output and any other index selects folder output. The prefix field
        /// is shown only for PAK output, and the tree is rebuilt on every change.
        /// </summary>
        private void cbBackupFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBackupFileType.SelectedIndex == 0)
            {
                PAKUJ = true;
            }
            else
            {
                PAKUJ = false;
            }
            txtFilePrefix.Visible = PAKUJ;
            lbFilePrefix.Visible = PAKUJ;
            BuildDeviceNodes();
        }

        private void btnExportDownloader_Click(object sender, EventArgs e)
        {
            AviBackup_GUI.Controls.AviBackup.ShowExportDownloader(this);
        }

        private void menuItemShowAVIfiles_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one device row is selected and its device is a
            // QuasarenDevice.
            var nd = SelectedDevice as QuasarenDevice;
            if (nd != null)
            {
                AviBackup_GUI.Controls.AviBackup.ShowExportAviList(nd, this);
            }
        }
        /// <summary>
        /// Returns the device of the single selected row when that row is a DeviceNode; no
        /// selection, several rows, or a camera row give null.
        /// </summary>
        IDevice SelectedDevice
        {
            get
            {
                if (treeGridView1.SelectedRows.Count == 1)
                {
                    var dn = treeGridView1.SelectedRows[0] as DeviceNode;
                    if (dn != null)
                    return dn.Device;
                }
                return null;
            }
        }

        private void treeGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // The server file list is offered only for QuasarenDevice rows.
            if (SelectedDevice is QuasarenDevice)
            {
                menuItemShowAVIfiles.Visible = true;
            }
            else
            {
                menuItemShowAVIfiles.Visible = false;
            }
        }


    }
}
