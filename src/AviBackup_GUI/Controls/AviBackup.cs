/*
 * Lets the user tick cameras in a device tree, pick a time range, a destination folder, a maximum
 * file size and audio/video options, and then either queue export tasks or run an export right
 * away on a background thread. The constructor and Load fill the tree and the range. The Start
 * click validates the input and starts StartExport, which walks the ticked camera rows:
 * server-side cameras are polled until the server finishes and then handed to DownloadTask, and
 * other cameras are exported by an AviExport2. The UI thread and the worker share the work flag,
 * thr, avi, remoteExport, isSuccessfullExport and fileList; timer1 reads them to draw progress.
 * The worker's end returns to the UI thread through InvokeOnExportFinished, which raises the
 * static finish event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Quasaren.AVIExport;
using Quasaren.AVIExport.AviExport_Engine;
using Quasaren.Forms;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Globalizator;
using Quasaren.Devices.QUASARENDevice;

using Quasaren.Common;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Vss.Enums;
using StaticTexts = Quasaren.Common.Static.StaticTexts;
using Paths = Quasaren.Common.Static.Paths;
using Version = Quasaren.Common.Static.Version;
using DorteZa.Command;
using Seldelor.Utilities;
using Seldelor.Utilities.IO;
using System.Linq;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using VideoExportHelpers = Quasaren.Common.VideoExportHelpers;

namespace AviBackup_GUI.Controls
{
    public partial class AviBackup : UserControl, ISelectedElement
    {
        /// <summary>
        /// Set by SetCamera together with selectIsRemote.
        /// </summary>
        private ICamera selectedCam;
        /// <summary>
        /// The root's device list as last read by BuildDeviceNodes; it is locked while the tree is
        /// rebuilt from it.
        /// </summary>
        private List<IDevice> _devices;
        private DateTime different;
        /// <summary>
        /// Exporter for the local camera being exported. StartExport replaces it for each local
        /// camera, and UpdateProgress on the UI thread reads its Procent and OperationDescription.
        /// </summary>
        private AviExport2 avi;
        /// <summary>
        /// Server-side export status. The polling loop in StartExport updates its State and
        /// Progress, UpdateProgress shows them, and OnExportFinished sets it to null, which also
        /// makes a running polling loop cancel on its next pass.
        /// </summary>
        private ExportDataResponse remoteExport;
        /// <summary>
        /// Result of the last StartExport run; OnExportFinished closes the burn window when this is
        /// false.
        /// </summary>
        private bool isSuccessfullExport;

        #region ctors
        /// <summary>
        /// The constructor translates strings before the designer creates the controls, then runs
        /// all the remaining setup after InitializeComponent so that the controls exist.
        /// </summary>
        public AviBackup()
        {
            Globalizator.TranslateStrings(this);
            InitializeComponent();

            // Puts the POS engine into non-transaction mode so that the engine agrees with the POS
            // checkbox, which is unchecked on the next line.
            if (Root.PosssEngine != null)
                Root.PosssEngine.SetExportIsNotTransactionExport();

            nCheckBoxPos.Checked = false;

            InitializeControlsColor();

            // The rest of the setup sits in one try with an empty catch, so an exception at any
            // step skips every later step and leaves the designer defaults in place.
            try
            {
                nCheckBoxPos.Text = StaticTexts.text_posTransaction;

                // The POS checkbox is visible only when the current group allows Pos; with no
                // current group it is shown.
                if (Root.BaseQuasarenRoot.UserManager.CurrentGroup != null)
                    nCheckBoxPos.Visible = Root.BaseQuasarenRoot.UserManager.CurrentGroup.Pos;
                else
                    nCheckBoxPos.Visible = true;

                    Globalizator.TranslateControls(this);
                // The default range is the last five minutes, for example 11:55:00 to 12:00:00
                // when the clock shows 12:00:00. Load later replaces it with the playback stamps
                // if they fall inside the pickers' limits.
                dateTimePicker_from.Value = System.DateTime.Now.Subtract(new TimeSpan(0, 5, 0));
                dateTimePicker_to.Value = System.DateTime.Now;
                // Overrides the designer's 650 MB with the control's Maximum of 2000 MB.
                nUD_MaxSize.Value = nUD_MaxSize.Maximum;

                collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
                expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;                

                // The static column indexes are overwritten with the real column positions and are
                // shared by every instance. With the columns added as Camera, Local, Remote,
                // CID_CAMERA becomes 0, CID_LOCAL 1 and CID_REMOTE 2.
                CID_LOCAL = Column__LocalRec.Index;
                CID_CAMERA = Column_Camera.Index;
                CID_REMOTE = Column_Remote.Index;

                // File.Exists returns false for a null, empty or whitespace path, so a blank saved
                // value falls back to the default export path. A non-blank saved value is kept
                // without any check.
                ReadLastFolderPath();
                if (String.IsNullOrWhiteSpace(FolderPath))
                {
                    if (!File.Exists(FolderPath))
                            FolderPath = Paths.DefaultExportPath;
                }
                
                label_destinationFolderValue.Text = FolderPath;

                SetTexts();

                // The open-folder button is hidden on embedded systems and enabled only for an
                // admin user.
                ctrlNPicture_openContainingFolder.Visible = !Root.IsEmbedded;

                ctrlNPicture_openContainingFolder.Enabled = Root.IsAdminCurrenUser;

                // The downloader button is shown only in client mode or test mode.
                if (Root.IsClientMode || Version.TestMode)
                    btnExportDownloader.Visible = true;
                else
                    btnExportDownloader.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Replaces the designer's fixed colours with palette colours. It runs after
        /// InitializeComponent, so the palette values win.
        /// </summary>
        void InitializeControlsColor()
        {
            treeGridView1.BackgroundColor = CalsavexPalette.BasePalette.GrayLight;

            // The style objects are checked for null before their colours are set.
            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {                                                                  
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
            }

            if (treeGridView1.DefaultCellStyle != null)
            {
                treeGridView1.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
                treeGridView1.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
                treeGridView1.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
            }
                                                              
            // 'Collapse all' and 'expand all'
            collapseAllToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;     
            collapseAllToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            expandAllToolStripMenuItem.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;     
            expandAllToolStripMenuItem.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;    

            ctrlNPicture_openContainingFolder.BackColor = CalsavexPalette.BasePalette.DimGray;                                                                          
                                                              
            // 'File list'                                    
            linkLabel_FileList.LinkColor = CalsavexPalette.BasePalette.Gainsboro;                                                                       
            linkLabel_FileList.VisitedLinkColor = CalsavexPalette.BasePalette.Gainsboro;   

            btnStop.BackColor = CalsavexPalette.BasePalette.DimGray;
            btnStart.BackColor = CalsavexPalette.BasePalette.DimGray;                     
                                                              
            nProgressBar1.BorderColor = CalsavexPalette.BasePalette.Graphite;                        
            nProgressBar1.Color1 = CalsavexPalette.BasePalette.GraySelect;             
            nProgressBar1.Color2 = CalsavexPalette.BasePalette.GraySelect;  
                                                              
            ctrlNPicture_selectFolder.BackColor = CalsavexPalette.BasePalette.DimGray;               
                                                              
            BackColor = CalsavexPalette.BasePalette.Graphite;                             
            ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        }

        /// <summary>
        /// Loads the localized captions. The Local column gets an empty header.
        /// </summary>
        void SetTexts()
        {
            lbFrom.Text = StaticTexts.text_from;
            lbTo.Text = StaticTexts.text_to;
            lbExportLenght.Text = StaticTexts.text_ExportLength;
            lbDestinationFolder.Text = StaticTexts.text_destinationFolder;
            linkLabel_FileList.Text = StaticTexts.text_FileList;
            lbMaxSizeOfFile.Text = StaticTexts.text_maxSizeOfFile;
            ctrlNPicture_openContainingFolder.Text = StaticTexts.text_openFolder;

            Column_Camera.HeaderText = StaticTexts.text_camera;
            Column__LocalRec.HeaderText = "";
            Column_Remote.HeaderText = StaticTexts.text_remote;

            radioButtonAudioAndVideo.Text = StaticTexts.text_ExportVideoAndAudio;
            radioButtonOnlyAudio.Text = StaticTexts.text_ExportAudio;
            radioButtonOnlyVideo.Text = StaticTexts.text_ExportVideo;

            menuItemShowAVIfiles.Text = StaticTexts.text_FilesOnServer;
            btnExportDownloader.Text = StaticTexts.text_ExportDownloader;
            label1.Text = StaticTexts.text_forLongAndBurden;
            nCheckBoxQueue.Text = StaticTexts.text_Queuing;
        }
        #endregion


        #region events
        /// <summary>
        /// The events are static, so a subscriber hears every AviBackup instance, not one control.
        /// </summary>
        public static event EventHandler ExportRangeChangedEvent;
        public static event EventHandler ExportStartedEvent;
        public static event EventHandler ExportFinishedEvent;

        /// <summary>
        /// Called from the date handler only for changes made after loading, with the new from and
        /// to values in the event args.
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
        /// The worker thread cannot raise the finish event on the UI thread itself, so it queues
        /// OnExportFinished through BeginInvoke. An exception from BeginInvoke, for example when
        /// the control has no window handle, is swallowed and the event is then not raised.
        /// </summary>
        private void InvokeOnExportFinished()
        {
            try
            {
                BeginInvoke(new DelOnExportFinished(OnExportFinished), new object[] { this, new EventArgs() });
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// This can run twice for one export: once directly from the Stop click and once from the
        /// worker's finally block through InvokeOnExportFinished. It draws the last progress, fills
        /// the burn buffer to 100 and closes the burn window if the export failed, then clears
        /// remoteExport and raises the static event.
        /// </summary>
        public void OnExportFinished(object sender, EventArgs e)
        {                                     
            UpdateProgress();

            if (burn != null)
            {
                burn.BufferLoad = 100;

                if (!isSuccessfullExport)
                    burn.Close();
            }

            if (remoteExport != null)
            {
                remoteExport = null;
            }

            if (ExportFinishedEvent != null)
                ExportFinishedEvent(sender, e);
        }

        /// <summary>
        /// Full path of the file that stores the last chosen export folder, inside the
        /// configuration directory.
        /// </summary>
        public static String LastFolderPathFullPath()
        {
            return Path.Combine(Paths.ConfigurationDirectory, lastFolderPathFileName);
        }

        public delegate void ExportRangeChangedEventDelegate(object sender, EventArgs e);

        /// <summary>
        /// Returns the whole text of the last-folder file, with no trimming. It returns an empty
        /// string when the file is missing or cannot be read. It is static so that
        /// ShowExportAviList can use it without an instance.
        /// </summary>
        public static string ReadLastFolder()
        {
            if (File.Exists(LastFolderPathFullPath()))
            {
                StreamReader streamReader = null;
                try
                {
                    streamReader = new StreamReader(LastFolderPathFullPath());
                    return streamReader.ReadToEnd();
                }
                catch { }
                finally
                {
                    if (streamReader != null)
                    {
                        streamReader.Close();
                        streamReader.Dispose();
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Loads the saved folder through the FolderPath setter, so the embedded-system rule below
        /// applies to it.
        /// </summary>
        private void ReadLastFolderPath()
        {
            FolderPath = ReadLastFolder();
        }

        // write last export path info to config file
        private void WriteLastFolderPath()
        {
            // The old file is deleted first and a failed delete is ignored. The StreamWriter below
            // overwrites the file in either case, and its exceptions reach the caller, the
            // folder-select click.
            if (File.Exists(LastFolderPathFullPath()))
            {
                try
                {
                    File.Delete(LastFolderPathFullPath());
                }
                catch { }
            }
            StreamWriter streamWriter = new StreamWriter(LastFolderPathFullPath());
            streamWriter.Write(FolderPath);
            streamWriter.Close();
            streamWriter.Dispose();
        }
        #endregion


        #region public methods
        // Last folder settings
        private string _folderPath = "";
        /// <summary>
        /// Hidden from the designer's property grid. On an embedded system, any value containing
        /// C:\ is stored as an empty string; for example C:\Exports becomes "", which makes the
        /// Start click return without exporting.
        /// </summary>
        [Browsable(false)]
        public string FolderPath
        {
            get { return _folderPath; }
            set
            {
                // Assigning the current value again does nothing, so the embedded-system check
                // runs only when the value changes.
                if (_folderPath != value)
                {
                    _folderPath = value;
                    if (Root.IsEmbedded)
                    {
                        if (!string.IsNullOrEmpty(value) && value.Contains("C:\\"))
                            _folderPath = "";
                    }
                }
            }
        }

        /// <summary>
        /// Stores the camera and whether it is remote.
        /// </summary>
        public void SetCamera(ICamera value, bool isRemote)
        {
            selectedCam = value;
            selectIsRemote = isRemote;
        }

        /// <summary>
        /// Adds one device row, under root or at the top level, and then pre-ticks its cameras. The
        /// foreach casts every child of the device node to CameraNode, so the children are expected
        /// to be camera nodes.
        /// </summary>
        protected void AddDeviceNode(IDevice dev, TreeGridNode root)
        {
            lock (treeGridView1)
            {
                DeviceNode nodeDev = new DeviceNode(dev, treeGridView1);
                if (nodeDev != null)
                {
                    if (root != null)
                        root.Nodes.Add(nodeDev);
                    else
                        treeGridView1.Nodes.Add(nodeDev);

                    foreach (CameraNode nodeCam in nodeDev.Nodes)
                    {
                        if (nodeCam != null)
                        {
                            if (PlaybackVariables.Cameras != null)
                            {
                                // A camera comes pre-ticked when the playback camera list holds a
                                // camera whose StreamMain is this node's camera; otherwise it is
                                // unticked.
                                ICamera selectCamera = PlaybackVariables.Cameras.Find(cam => cam.StreamMain == nodeCam.Camera);
                                if (selectCamera != null)
                                    nodeCam.SelectedNode = true;
                                else
                                    nodeCam.SelectedNode = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from the root's device list. It returns quietly if any link in
        /// the chain from root to device list is null.
        /// </summary>
        public void BuildDeviceNodes()
        {
            if (Root.BaseQuasarenRoot == null)
                return;

            if (Root.BaseQuasarenRoot.Devices == null)
                return;

            if (Root.BaseQuasarenRoot.Devices.Devices == null)
                return;

            _devices = Root.BaseQuasarenRoot.Devices.Devices;

            if (_devices != null)
            {
                // Locks the device list first and the tree second. AddDeviceNode locks the tree
                // again, which works because Monitor locks can be re-entered by the same thread.
                lock (_devices)
                {
                    lock (treeGridView1)
                    {
                        treeGridView1.Nodes.Clear();
                        foreach (IDevice device in _devices)
                        {                       
                            AddDeviceNode(device, null);
                        }                        
                    }
                }
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// While isLoading is true, programmatic picker changes raise no range event and the range
        /// timer does nothing.
        /// </summary>
        private void AviBackup_Load(object sender, EventArgs e)
        {
            isLoading = true;
            try
            {
                // The Local column is shown only when the user's owner group has ExportActive; the
                // Remote column is hidden.
                this.Column__LocalRec.Visible = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportActive;
                this.Column_Remote.Visible = false;
                BuildDeviceNodes();

                // Copies the playback range into the pickers, then calls the date handler with
                // null arguments so that the length label is refreshed without raising the range
                // event.
                UpdateExportRange();
                dateTimePicker_from_ValueChanged(null, null);

                int count = GetSelectedElementCount();
                label_selectCountValue.Text = count.ToString();

                EnableStartButton(count);

                // No Interval is set for this timer in the designer, so it ticks at the WinForms
                // default of 100 ms.
                timer_exportRangeUpdate.Start();
            }
            catch {}
            // Runs even after an exception, so the control always leaves loading mode.
            isLoading = false;                                                                   
        }

        /// <summary>
        /// Counts local and remote ticks separately, so a camera ticked in both columns counts as
        /// 2. A remote tick also sets isRemoteExport, which this method does not clear.
        /// </summary>
        private int GetSelectedElementCount()
        {
            int count = 0;
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is CameraNode)
                {
                    CameraNode nodeCam = (CameraNode)treeGridView1.Rows[i];

                    if (nodeCam.IsLocalSelected())
                    {
                        count++;
                    }

                    if (nodeCam.IsRemoteSelected())
                    {
                        count++;
                        isRemoteExport = true;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Recounts after a click, because a click can toggle a tick box. It repaints the grid and
        /// updates the Start button.
        /// </summary>
        private void treeGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            int count = GetSelectedElementCount();
            label_selectCountValue.Text = count.ToString();
            treeGridView1.Invalidate();
            EnableStartButton(count);
        }

        /// <summary>
        /// Creates the folder dialog on first use. On an embedded system the dialog is limited to
        /// the record disk types plus CD-ROM. A confirmed choice is saved to the config file and
        /// shown in the label.
        /// </summary>
        private void ctrlNPicture_selectFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1 == null)                                                         
                folderBrowserDialog1 = new NFolderBrowserDialog();

            if (Root.IsEmbedded)
            {
                var allowedDiskTypes =  (Root.DiskTypesForRecords | Quasaren.Forms.FileDialog.Controls.AllowedDiskType.CDROM);
                folderBrowserDialog1.DiskTypesAllowed = allowedDiskTypes;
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
        /// Both pickers use this handler. Example: from 10:00:00 to 11:30:05 the next day gives a
        /// span shown as "1 days 01:30:05". A zero or negative span shows the error text and
        /// disables Start.
        /// </summary>
        private void dateTimePicker_from_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan difrencaTime = (this.dateTimePicker_to.Value - this.dateTimePicker_from.Value);
                label_exportLenghtValue.Text = difrencaTime.Days.ToString() + " " + text_days + " " + difrencaTime.Hours.ToString("00") + ":" + difrencaTime.Minutes.ToString("00") + ":" + difrencaTime.Seconds.ToString("00");

                isdifferentError = false;
                if (difrencaTime.TotalSeconds <= 0)
                {
                    isdifferentError = true;
                    label_exportLenghtValue.Text = text_wrongTimeSettings;
                    btnStart.Enabled = false;
                }
                else
                {
                    // A valid range enables Start only when something is ticked; with nothing
                    // ticked this branch leaves the button as it is.
                    if (GetSelectedElementCount() > 0)
                        btnStart.Enabled = true;
                    
                    // Programmatic changes from UpdateExportRange also fire ValueChanged with a
                    // real sender, so after loading they raise the range event as well; only the
                    // direct call from Load is filtered out.
                    if (!isLoading && sender != null && e != null)
                        OnExportRangeChanged(this, new AviExportRangeChangedEventArgs(dateTimePicker_from.Value, dateTimePicker_to.Value));
                }
            }
            catch
            {
                // Any exception while computing the span is treated as an invalid range.
                label_exportLenghtValue.Text = this.text_wrongTimeSettings;
                isdifferentError = true;
                btnStart.Enabled = false;
                return;
            }
        }
        /// <summary>
        /// Runs on the UI thread and sets the description label and the camera counter.
        /// </summary>
        void SetTextInvoke(string text, string countText)
        {
            label_Des.Text = text;
            label_actualToCount.Text = countText;
        }

        delegate void UpdateTextElementDelegate(Control _ctrl, string _text);
        /// <summary>
        /// Marshals itself onto the control's thread when needed and then sets the text there.
        /// </summary>
        private void UpdateTextElement(Control _ctrl, string _text)
        {
            if (_ctrl.InvokeRequired)
            {
                _ctrl.BeginInvoke(new UpdateTextElementDelegate(UpdateTextElement), new object[] { _ctrl, _text });
            }
            else
            {
                _ctrl.Text = _text;
            }
        }

        delegate void SetTextDelegate(string txt, string countText);
        /// <summary>
        /// Stores the text as baseText, which UpdateProgress puts in front of the operation
        /// description, and updates the labels asynchronously on the UI thread.
        /// </summary>
        private void SetText(string txt, string countText)
        {
            this.baseText = txt;
            BeginInvoke(new SetTextDelegate(this.SetTextInvoke), new object[] { txt, countText });
        }
              
        /// <summary>
        /// Posted with BeginInvoke when an export ends or is aborted, to re-enable Start.
        /// </summary>
        private void OnStartButton()
        {
            btnStart.Enabled = true;
        }

        public bool IsExporting
        {
            get { return this.isExporting; }
            set { isExporting = value; }
        }

        /// <summary>
        /// Returns the live list itself. StartExport clears it at the start of each run and again
        /// on failure.
        /// </summary>
        public List<string> FileList
        {
            get { return fileList; }
        }


        /// <summary>
        /// Converts the chosen number of megabytes to bytes. For example, 650 gives 681,574,400 and
        /// the maximum of 2000 gives 2,097,152,000, which still fits in an int.
        /// </summary>
        public int MaxFileSize
        {
            get { return Convert.ToInt32((double)nUD_MaxSize.Value * 1024.0 * 1024.0); }
        }

        /// <summary>
        /// Deletes the temporary burn folder and everything in it.
        /// </summary>
        void CleanBurnTemp()
        {
            if (Directory.Exists(TEMP_BURN_PATH))
                Directory.Delete(TEMP_BURN_PATH, true);
        }

        /// <summary>
        /// Adds one ExportTask to the queue for each camera ticked in the Local column. It uses
        /// isCD as the last direct start left it. Returns true when at least one AddTask call
        /// returned true.
        /// </summary>
        bool AddToQueue()
        {
            string folder = this.FolderPath;
            if (isCD)
            {
                folder = TEMP_BURN_PATH;
                CleanBurnTemp();
            }

            bool _success = false;

            try
            {
                int count = GetSelectedElementCount();

                System.DateTime from = this.dateTimePicker_from.Value;
                System.DateTime to = this.dateTimePicker_to.Value;

                for (int i = 0; i < treeGridView1.Rows.Count; i++)
                {
                    if (treeGridView1.Rows[i] is CameraNode)
                    {
                        CameraNode nodeCam = (CameraNode)treeGridView1.Rows[i];
                        if (nodeCam.IsLocalSelected())
                        {
                            ExportTask task = new ExportTask(nodeCam.Camera);
                            task.AudioVideoOptions = ExportAudioVideoOptions;

                            string folderName = ExportFactory.GetFolderName(nodeCam.Camera);
                            // Each camera gets its own subfolder named from the factory's folder
                            // name, passed through IOConverter.GetSafeDirectoryPathOrName.
                            string exportPath = folder + "\\" + IOConverter.GetSafeDirectoryPathOrName(folderName);
                            
                            try
                            {
                                Directory.CreateDirectory(exportPath);
                            }
                            catch
                            {
                                var msgBox = new NMessageBox();
                                msgBox.Show(this, StaticTexts.text_directoryNotExists, StaticTexts.text_CaptionInformation);
                                // If a folder cannot be created, a message is shown and the loop
                                // stops. Tasks already added stay in the queue.
                                break;
                            }
                            task.Folder = exportPath;
                            task.MaxFileSize = MaxFileSize;

                            task.TimeStart = from;
                            task.TimeEnd = to;
                            _success |= ExportQueueCtrl.ExportQueue.Instance.AddTask(task);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return _success;
        }

        /// <summary>
        /// Runs on the export thread with the window handle as prm. It exports every ticked camera
        /// in row order and stops at the first failed local export. It then reports the result and,
        /// in its finally block, frees thr so that a new export can start.
        /// </summary>
        private void StartExport(object prm)
        {
            // The status label belongs to the UI thread, so the text is set through Invoke when
            // called from the worker.
            if (StatusLabel.InvokeRequired)
                StatusLabel.Invoke(new Action(() =>
                {
                    StatusLabel.Text = StaticTexts.text_exportStarted;
                }));
            else
                StatusLabel.Text = StaticTexts.text_exportStarted;


            // The prefix and the folder are read once, so changes made during the export do not
            // affect it.
            string fileNamePrefix = txtFilePrefix.Text;
            string folder = this.FolderPath;
            // The Stop click clears this flag; the server polling loop checks it on each pass.
            work = true;
            IntPtr hndl = (IntPtr)prm;

            isSuccessfullExport = false;
            bool _success = false;

            // A CD export writes to the cleaned temporary burn folder, and the burn window burns
            // that folder.
            if (isCD)
            {
                folder = TEMP_BURN_PATH;
                CleanBurnTemp();
            }

            lock (this)
            {
                try
                {
                    wereRemoteRecords = false;
                    fileList.Clear();
                    // The count includes remote ticks, so the counter text can pass the number of
                    // local cameras. Example: two cameras ticked in both columns give "Camera: 1 /
                    // 4".
                    int count = GetSelectedElementCount();

                    DateTime from = this.dateTimePicker_from.Value;
                    DateTime to = this.dateTimePicker_to.Value;

                    // k counts only the cameras that take the local branch and is used for the "k
                    // / count" text.
                    for (int i = 0, k = 0; i < treeGridView1.Rows.Count; i++)
                    {
                        if (treeGridView1.Rows[i] is CameraNode)
                        {
                            CameraNode nodeCam = (CameraNode)treeGridView1.Rows[i];
                            if (nodeCam.IsLocalSelected())
                            {
                                bool hasLocalTnas = false;

                                // A non-empty RootFolder means the camera has local recordings.
                                // Such a camera takes the local branch even when it is an
                                // QuasarenStream.
                                if (nodeCam.Camera.Record.RootFolder != null)
                                {
                                    if (nodeCam.Camera.Record.RootFolder != "")                                      // has local transactions 
                                        hasLocalTnas = true;
                                }

                                // The server branch is used only for a QuasarenStream camera
                                // without local recordings.
                                if (nodeCam.Camera is QuasarenStream && !hasLocalTnas)
                                {
                                    Root.LogSystemObject.AddLogDevice(LogType.CamAviExportStart, Priority.AUTO, DevTypes.Cams, Quasaren.Common.Enums.LogSystem.Confirm.NotRequired, Root.BaseQuasarenRoot.CurrentLogin, nodeCam.Camera.Device, nodeCam.Camera, StaticTexts.text_aviExportStarted + VideoExportHelpers.VideoExportHelper.Details(dateTimePicker_from.Value, dateTimePicker_to.Value, FolderPath, true));                                  

                                    // Connects the camera before the server is asked to export.
                                    AviExport2.ConnectIfDisconnected(nodeCam.Camera);

                                    // Lets the file-list link add the downloaded files to the
                                    // dialog.
                                    wereRemoteRecords = true;

                                    QuasarenStream quasarenCam = nodeCam.Camera as QuasarenStream;
                                    // Derived from the radio choice: AudioAndVideo sets both
                                    // flags, OnlyVideo only video, and OnlyAudio only audio.
                                    bool exportVideo = ExportAudioVideoOptions == AviExport2.ExportStreamType.AudioAndVideo || ExportAudioVideoOptions == AviExport2.ExportStreamType.OnlyVideo;
                                    bool exportAudio = ExportAudioVideoOptions == AviExport2.ExportStreamType.AudioAndVideo || ExportAudioVideoOptions == AviExport2.ExportStreamType.OnlyAudio;
                                    // Transaction export follows the POS engine mode that the POS
                                    // checkbox sets.
                                    bool exportTransaction = Root.PosssEngine != null && Root.PosssEngine.ExportIsTransactionExport();
                                    int maxSize = MaxFileSize;
                                    // The length is sent in whole seconds; 10:00:00 to 10:05:00
                                    // gives 300.
                                    remoteExport = quasarenCam.Device.AviExportStart(quasarenCam, from, (int)(to - from).TotalSeconds, exportVideo, exportAudio, exportTransaction,maxSize);

                                    // The server is polled only when it accepted the request. A
                                    // null response, Fault or DiskFull skips the loop and leaves
                                    // _success unchanged, because _success is not reset for each
                                    // camera.
                                    if (remoteExport != null && remoteExport.State != ExportDataState.Fault && remoteExport.State != ExportDataState.DiskFull)
                                    {
                                        ExportDataResponse tempExport = null;                                        
                                        
                                        // Each pass asks for progress and then waits 800 ms. The
                                        // loop ends on a break or when the progress call returns
                                        // null.
                                        do
                                        {
                                            // A local copy is taken because the UI thread can set
                                            // remoteExport to null at any time through
                                            // OnExportFinished.
                                            var localExport = remoteExport;
                                            // A cleared work flag or a cleared remoteExport
                                            // cancels the export on the server and leaves the
                                            // loop.
                                            if (!work || localExport == null)
                                            {
                                                quasarenCam.Device.AviExportCancel(quasarenCam, from, (int)(to - from).TotalSeconds);
                                                break;
                                            }

                                            tempExport = quasarenCam.Device.ExportDataProgress(new ExportDataRequest(localExport));

                                            if (tempExport != null)
                                            {                                            
                                                localExport.State = tempExport.State;

                                                // While the export runs, the device's in-use stamp
                                                // is refreshed and the progress is copied for
                                                // UpdateProgress.
                                                if (tempExport.State == ExportDataState.InProgress)
                                                {
                                                    quasarenCam.Device.SetDeviceInUseTimeStamp();
                                                    localExport.Progress = tempExport.Progress;
                                                }
                                                else if (tempExport.State == ExportDataState.Finished)
                                                {
                                                    _success = true;
                                                    localExport.Progress = 100;

                                                    // add download task
                                                    ExportDataListResponse remFiles = quasarenCam.Device.GetAviList(new ExportDataListRequest(tempExport.IdentificationName));
                                                    if (remFiles != null)
                                                    {
                                                        // A null item list is only logged; it is still
                                                        // passed to AddTask.
                                                        if (remFiles.Items == null)
                                                            Root.LogException($"Cannot downlad file from server (probably different time zone between client and server)");

                                                        var task = DownloadTask.AddTask(quasarenCam.Device, remFiles.Items, folder, fileNamePrefix, true);

                                                        ShowExportDownloader(this);
                                                    }
                                                    break;
                                                }
                                                else if (tempExport.State != ExportDataState.Started)
                                                {
                                                    localExport.Message = tempExport.Message;
                                                    break;
                                                }
                                            }

                                            Thread.Sleep(800);
                                        }
                                        while (tempExport != null);

                                        // Logs a finished or broken export depending on _success
                                        // at this point.
                                        if (_success)
                                            Root.LogSystemObject.AddLogDevice(LogType.CamAviExportStart, Priority.AUTO, DevTypes.Cams, Quasaren.Common.Enums.LogSystem.Confirm.NotRequired, Root.BaseQuasarenRoot.CurrentLogin, nodeCam.Camera.Device, nodeCam.Camera, StaticTexts.text_aviExportFinished + VideoExportHelpers.VideoExportHelper.Details(dateTimePicker_from.Value, dateTimePicker_to.Value, FolderPath, true));
                                        else
                                            Root.LogSystemObject.AddLogDevice(LogType.CamAviExportStart, Priority.AUTO, DevTypes.Cams, Quasaren.Common.Enums.LogSystem.Confirm.NotRequired, Root.BaseQuasarenRoot.CurrentLogin, nodeCam.Camera.Device, nodeCam.Camera, StaticTexts.text_aviExportBroken + VideoExportHelpers.VideoExportHelper.Details(dateTimePicker_from.Value, dateTimePicker_to.Value, FolderPath, true));                                            
                                    }
                                }
                                else
                                {
                                    // Local branch: counter text first, then a new exporter for
                                    // this camera.
                                    k++;
                                    string countText = StaticTexts.text_camera + ": " + k.ToString() + " / " + count.ToString();

                                    SetText(nodeCam.Camera.Device.ToString() + " -> " + nodeCam.Camera.Name, countText);

                                    avi = new AviExport2 { ExportFrom = from, ExportTo = to, ExportAudioVideoOptions = ExportAudioVideoOptions, FileNamePrefix = fileNamePrefix};

                                    IDeviceIP device = nodeCam.Camera.Device as IDeviceIP;
                                    // Each camera exports into its own subfolder under the folder,
                                    // which is the temporary burn folder for a CD.
                                    string subPath = System.IO.Path.Combine(folder, ExportFactory.GetFolderName(nodeCam.Camera));
                                    System.IO.Directory.CreateDirectory(subPath);

                                    // Without local recordings, the camera's remote record is used
                                    // when it implements IRemoteRecorder and reports that it
                                    // records.
                                    if (!hasLocalTnas)
                                    {
                                        IRemoteRecorder remotRecord = nodeCam.Camera as IRemoteRecorder;
                                        if (remotRecord != null && remotRecord.RemoteRecordInfo != null)
                                        {
                                            if (remotRecord.RemoteRecordInfo.IsRecord)
                                                avi.UseRemoteRecord = true;
                                        }
                                    }

                                    avi.SelectCameraChanel = nodeCam.Camera;
                                    avi.FolderPath = subPath;                                   
                                    avi.MaxBytesSize = MaxFileSize;
                                    // On success the files are added to fileList. A failure stops
                                    // the loop, so the remaining cameras are not exported.
                                    _success = avi.StartExport(hndl);

                                    if (_success)
                                        fileList.AddRange(avi.FileList);
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the loop counts as a failed export.
                    _success = false;
                }
            }

            isExporting = false;
            try
            {
                isSuccessfullExport = _success;
                // On success a message is shown, except for a CD, where the burn window is already
                // open.
                if (_success)
                {
                    if (!isCD && avi != null)
                        NMessageBox.ShowF(this, text_ExportFinish + ". " + avi.Message, StaticTexts.text_CaptionInformation);
                }
                else
                {
                    // On failure the message starts as the exporter's message. If a server export
                    // exists, its state replaces it: DiskFull gives the disk-full text and
                    // remembers the owning device, otherwise the server's message or, when that is
                    // empty, the state name.
                    this.fileList.Clear();
                    string msg = "";
                    if (avi != null)
                        msg = avi.Message;
                    QuasarenDevice devDiskFull = null;

                    if (remoteExport != null)
                    {
                        if (remoteExport.State == ExportDataState.DiskFull)
                        {
                            msg = StaticTexts.text_DiskIsFull;
                            devDiskFull = remoteExport.Owner as QuasarenDevice;
                        }
                        else if (!String.IsNullOrEmpty(remoteExport.Message))
                            msg = remoteExport.Message;
                        else
                            msg = remoteExport.State.ToString();
                    }
                    // The error box is shown on the UI thread; for a full disk it then opens the
                    // list of files on that server device.
                    BeginInvoke(new MethodInvoker(() => {
                     NMessageBox.ShowF(this, StaticTexts.text_errorInAviExport + Environment.NewLine + msg, StaticTexts.text_CaptionInformation);
                            if (devDiskFull != null)
                                ShowExportAviList(devDiskFull, this);
                    }));
                }

                BeginInvoke(new ThreadStart(this.OnStartButton));
            }
            catch { }
            finally
            {
                // Clearing thr lets the Start click run again. The finish event is then raised on
                // the UI thread and the status text is cleared.
                this.work = false;
                this.thr = null;
                InvokeOnExportFinished();

                if (StatusLabel.InvokeRequired)
                    StatusLabel.Invoke(new Action(() =>
                    {
                        StatusLabel.Text = String.Empty;

                    }));
                else
                    StatusLabel.Text = String.Empty;
            }
        }

        /// <summary>
        /// Collects the cameras ticked in the Local column and passes them to ConnectBeforeExport.
        /// </summary>
        bool ConnectBeforeExportUsingTreeView()
        {
            var list = new List<ICamera>();
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
                if (treeGridView1.Rows[i] is CameraNode)
                {
                    var nodeCam = (CameraNode)treeGridView1.Rows[i];
                    if (nodeCam.IsLocalSelected())
                        list.Add(nodeCam.Camera);
                }
            return ConnectBeforeExport(list);
        }

        /// <summary>
        /// Collects the disconnected IP devices of cameras that have remote records, each device
        /// once. If there are any, the user is asked whether to go on. No aborts with a message and
        /// returns false; Yes, or no disconnected device, returns true.
        /// </summary>
        public static bool ConnectBeforeExport(List<ICamera> cameras)
        {
            var disconnectedDevices = new List<IDeviceIP>();
            cameras.ForEach(cam => {
                if (AviExport2.DeviceHasRemoteRecords(cam) )
                {
                    if (cam.Device is IDeviceIP)
                    {
                        var ipDevice = cam.Device as IDeviceIP;
                        if (ipDevice != null && !ipDevice.IsConnected)
                            if (!disconnectedDevices.Contains(ipDevice))
                                disconnectedDevices.Add(ipDevice);
                    }
                }
            });

            var msgBox = new NMessageBox();
            if (disconnectedDevices.Count > 0 && msgBox.Show(StaticTexts.text_OneOrMoreDevicesAreDisconnected, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo) == DialogResult.No)
            {
                var cancelMsg = new NMessageBox();
                cancelMsg.Show(StaticTexts.text_ExportAbortedByUser);                
                return false;
            }
            return true;
        }


        /// <summary>
        /// With the queue checkbox on, the ticked cameras go to the queue and the queue window
        /// opens. Otherwise the checks run in this order: the disconnect prompt, a running export
        /// thread, an empty folder. Only after all three does a new export thread start.
        /// </summary>
        private void ctrlNPicture_start_Click(object sender, EventArgs e)
        {
            if (nCheckBoxQueue.Checked)
            {
                if (AddToQueue())
                    ShowExportQueue(this);
            }
            else
            {
                if (!ConnectBeforeExportUsingTreeView())
                    return;
                if (thr != null)
                    return;
                if (string.IsNullOrEmpty(FolderPath))
                {
                    return;
                }

               
                // The drive comes from the full folder path; for example D:\Export gives drive D.
                // A CD-ROM drive switches the export to the temporary burn folder.
                System.IO.DriveInfo drive = new System.IO.DriveInfo(System.IO.Path.GetFullPath(FolderPath));
                if (drive.DriveType == System.IO.DriveType.CDRom)
                    isCD = true;
                else
                    isCD = false;

                this.nProgressBar1.Value = 0;
                label_Des.Text = "";
                // Only a non-CD folder must exist, because a CD export writes to the temporary
                // folder.
                if (!isCD)
                    if (!System.IO.Directory.Exists(FolderPath))
                    {
                        NMessageBox.ShowF(StaticTexts.text_destinationFolderDoesntExist, StaticTexts.text_CaptionWarning);
                        return;
                    }

                // Start is disabled and the handle is passed as the thread argument; StartExport
                // casts it back to IntPtr.
                btnStart.Enabled = false;
                this.isExporting = true;
                this.thr = new Thread(StartExport);

                thr.IsBackground = true;
                thr.Name = "Export 2 process";
                thr.Start(Handle);
                // Updates the progress every second while the export runs.
                this.timer1.Start();
                OnExportStarted(this, new EventArgs());

                // For a CD, the burn window is shown modally, so this handler waits here until it
                // closes while the worker keeps running.
                if (isCD)
                {
                    burn = new Quasaren.Forms.FenvaZa.FormBurning();
                    burn.Drive = drive;
                    burn.PathToBurn = TEMP_BURN_PATH;
                    burn.Label = "QUASAREN_AVI";                    
                    burn.FormClosed += new FormClosedEventHandler(burn_FormClosed);

                    burn.ShowDialog(this);
                }
                // Runs after the thread has started and, for a CD, after the burn window has
                // closed.
                DownloadTask.LastDownloadResults = null;
            }
        }

        /// <summary>
        /// Unsubscribes and clears burn so that UpdateProgress and OnExportFinished no longer touch
        /// the closed window.
        /// </summary>
        void burn_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FormBurning)sender).FormClosed -= new FormClosedEventHandler(burn_FormClosed);
            burn = null;
        }

        /// <summary>
        /// Not null while an export thread runs; the Start click refuses to start another one.
        /// </summary>
        private Thread thr;
        FormBurning burn;
        /// <summary>
        /// Thread.Interrupt only takes effect when the thread is blocked in a wait, sleep or join,
        /// or when it next blocks. The method also posts the Start button re-enable and clears thr.
        /// </summary>
        private void AbortThread()
        {            
            try
            {
                if (thr != null)
                    thr.Interrupt();
                isExporting = false;
                BeginInvoke(new ThreadStart(this.OnStartButton));
            }
            catch
            { }
            thr = null;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateProgress();
        }

        /// <summary>
        /// A set avi takes precedence, so once a local export has set it, remoteExport progress is
        /// not shown. Exceptions are ignored.
        /// </summary>
        private void UpdateProgress()
        {
            try
            {
                if (avi != null)
                {
                    nProgressBar1.Value = (int)avi.Procent;
                    if (burn != null)
                        burn.BufferLoad = (int)avi.Procent;
                    label_Des.Text = baseText + " " + avi.OperationDescription;
                }
                else if (remoteExport != null)
                {
                    nProgressBar1.Value = remoteExport.Progress;
                    label_Des.Text = remoteExport.IdentificationName;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// In queue mode this button opens the queue window with the default owner.
        /// </summary>
        private void ctrlNPicture_Stop_Click(object sender, EventArgs e)
        {
            if (nCheckBoxQueue.Checked)
            {
                ShowExportQueue();
            }
            else
            {
                // Clearing work makes the server polling loop cancel. A local export is stopped,
                // then a pool thread gives the worker 10 s to finish before interrupting it, so
                // the UI is not blocked.
                this.work = false;
                try
                {
                    if (avi != null)
                    {
                        avi.StopExport();

                        var worker = this.thr;
                        if (worker != null)
                        {
                            Task.Run(new Action(() =>
                            {
                                if (!worker.Join(10000))
                                    AbortThread();
                            }));
                        }
                    }
                }
                catch
                {
                }

                // The UI is reset at once: the timer stops, the bar goes to zero, and Start comes
                // back through Status when something is ticked. The direct OnExportFinished call
                // also clears remoteExport, which cancels a server poll.
                this.isExporting = false;
                timer1.Stop();

                this.nProgressBar1.Value = 0;

                if (GetSelectedElementCount() > 0)
                    this.btnStart.Status = CtrlNPicture.ctrlState.Enabled;

                OnExportFinished(this, new EventArgs());
            }
        }

        /// <summary>
        /// The dialog lists the local export files. After a server export it also lists the files
        /// of the last download, if that download succeeded.
        /// </summary>
        private void linkLabel_FileList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(fileList != null || wereRemoteRecords)
            {
                using(FormFileList f = new FormFileList())
                {
                    if (fileList != null)
                        f.FileList = fileList;

                    if (wereRemoteRecords)
                    {
                       if(DownloadTask.LastDownloadResults != null && DownloadTask.LastDownloadResults.LastDownloadSucceeded) 
                        {
                            foreach (var file in DownloadTask.LastDownloadResults.FileList)
                            {
                                f.FileList.Add(file);
                            }
                        }
                    }
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens Explorer on the destination folder; any failure is ignored.
        /// </summary>
        private void ctrlNPicture_openContainingFolder_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo() { FileName = "explorer.exe", Arguments = this.FolderPath, UseShellExecute = true });
            }
            catch { }
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.treeGridView1.CollapseAll();
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.treeGridView1.ExpandAll();
        }

        /// <summary>
        /// Enables Start only when at least one tick exists and the range is valid. A count of 0
        /// disables it in any case; for example 3 ticks with a negative range leave it unchanged.
        /// </summary>
        private void EnableStartButton(int _count)
        {
            if (_count > 0)
            {
                if (!isdifferentError)
                    btnStart.Enabled = true;
            }
            else
                btnStart.Enabled = false;
        }

        /// <summary>
        /// Copies the playback start and stop stamps only when they differ from the pickers and lie
        /// strictly inside the pickers' MinDate and MaxDate. Setting Value fires the date handler,
        /// which recomputes the length.
        /// </summary>
        private void UpdateExportRange()
        {
            if (PlaybackVariables.StartStamp != this.dateTimePicker_from.Value)
            {
                if (PlaybackVariables.StartStamp > this.dateTimePicker_from.MinDate && PlaybackVariables.StartStamp < this.dateTimePicker_from.MaxDate)
                {
                    this.dateTimePicker_from.Value = PlaybackVariables.StartStamp;
                }
            }

            if (PlaybackVariables.StopStamp != this.dateTimePicker_to.Value)
            {
                if (PlaybackVariables.StopStamp > this.dateTimePicker_to.MinDate && PlaybackVariables.StopStamp < this.dateTimePicker_to.MaxDate)
                {
                    this.dateTimePicker_to.Value = PlaybackVariables.StopStamp;
                }
            }
        }

        /// <summary>
        /// Keeps the pickers in line with the playback range after loading.
        /// </summary>
        private void timer_exportRangeUpdate_Tick(object sender, EventArgs e)
        {
            if (!isLoading)
                UpdateExportRange();
        }

        /// <summary>
        /// Selects the first row whose camera is obj. Other rows are unselected first unless that
        /// row is already selected. If no row matches, the selection is unchanged.
        /// </summary>
        private void SelectCamera(Object obj)
        {
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is INodeCamera)
                {
                    INodeCamera nodeCam = (INodeCamera)treeGridView1.Rows[i];
                    if (nodeCam.Camera == obj)
                    {
                        if (!treeGridView1.Rows[i].Selected)
                            treeGridView1.ClearSelection();

                        treeGridView1.Rows[i].Selected = true;
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Same rule as SelectCamera, but matched on the device.
        /// </summary>
        private void SelectDevice(Object obj)
        {
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is INodeDevice)
                {
                    INodeDevice nodeDev = (INodeDevice)treeGridView1.Rows[i];
                    if (nodeDev.Device == obj)
                    {
                        if (!treeGridView1.Rows[i].Selected)
                            treeGridView1.ClearSelection();

                        treeGridView1.Rows[i].Selected = true;
                        return;
                    }
                }
            }
        }

        #region ISelectedElement Members
        /// <summary>
        /// Ignores calls that this control sent itself. Cameras and devices go to the helpers
        /// above; any other object is matched by NodeObject, and if no row matches in that branch
        /// the selection is cleared.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            if (sender == this)
                return;

            if (obj is ICamera)
                SelectCamera(obj);
            else if (obj is IDevice)
                SelectDevice(obj);
            else
            {
                for (int i = 0; i < treeGridView1.Rows.Count; i++)
                {
                    // The as-cast followed by is is true only for a non-null TreeGridNodeQuasaren
                    // row.
                    if ((this.treeGridView1.Rows[i] as TreeGridNodeQuasaren) is TreeGridNodeQuasaren)
                    {
                        TreeGridNodeQuasaren nodeGrid = this.treeGridView1.Rows[i] as TreeGridNodeQuasaren;
                        if (nodeGrid != null)
                            if (nodeGrid.NodeObject == obj)
                            {
                                if (!treeGridView1.Rows[i].Selected)
                                    treeGridView1.ClearSelection();
                                this.treeGridView1.Rows[i].Selected = true;
                                return;
                            }
                    }
                }

                this.treeGridView1.ClearSelection();
            }
        }

        public bool IsDisposedObject
        {
            get
            {
                return this.IsDisposed;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Switches the POS engine between transaction and non-transaction export; StartExport
        /// reads the mode through ExportIsTransactionExport.
        /// </summary>
        private void nCheckBoxPos_CheckedChanged(object sender, EventArgs e)
        {
            if (nCheckBoxPos.Checked && Root.PosssEngine != null)
                Root.PosssEngine.SetExportIsTransactionExport();
            else if (Root.PosssEngine != null)
                Root.PosssEngine.SetExportIsNotTransactionExport(); 
        }

        /// <summary>
        /// Used by queued tasks and by both export branches. The radio handlers below do not check
        /// Checked, so the value is whichever handler ran last.
        /// </summary>
        public AviExport2.ExportStreamType ExportAudioVideoOptions = AviExport2.ExportStreamType.AudioAndVideo;

        private void radioButtonOnlyAudio_CheckedChanged(object sender, EventArgs e)
        {
            ExportAudioVideoOptions = AviExport2.ExportStreamType.OnlyAudio;
        }

        private void radioButtonOnlyVideo_CheckedChanged(object sender, EventArgs e)
        {
            ExportAudioVideoOptions = AviExport2.ExportStreamType.OnlyVideo;
        }

        private void radioButtonAudioAndVideo_CheckedChanged(object sender, EventArgs e)
        {
            ExportAudioVideoOptions = AviExport2.ExportStreamType.AudioAndVideo;
        }

        /// <summary>
        /// Static windows shared by every instance. Each is created on first use and again after it
        /// has been disposed.
        /// </summary>
        private static FormControlDisplay formExportDownloader;
        private static FormControlDisplay formExportQueue;
        private static FormControlDisplay formExportList;

        /// <summary>
        /// Uses the main window when no owner is given and does nothing when there is still none.
        /// The owner must be a Control. When called off the UI thread, as StartExport does, the
        /// work runs synchronously through Invoke. The download tasks are refreshed on every call.
        /// </summary>
        public static void ShowExportDownloader(IWin32Window owner = null)
        {
            if (owner == null)
                owner = Root.WindowMain;
            if (owner == null)
                return;

            Control ownerControl = (Control)owner;
            Action Invoker = new Action(() =>
            {
                try
                {
                    if (formExportDownloader == null || formExportDownloader.IsDisposed)
                    {
                        var v = new ExportDownloader();
                        formExportDownloader = new FormControlDisplay(v);
                        formExportDownloader.Text = StaticTexts.text_ExportDownloader;
                        formExportDownloader.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                        formExportDownloader.StartPosition = FormStartPosition.CenterScreen;
                    }

                    var eq = (formExportDownloader.Control as ExportDownloader);
                    eq.UpdateDownloadTasks();

                    if (!formExportDownloader.Visible)
                        formExportDownloader.Show(owner);                    
                }
                catch (Exception)
                { }
            });

            if (ownerControl.InvokeRequired)
                ownerControl.Invoke(Invoker);
            else
                Invoker();
        }

        /// <summary>
        /// Unlike ShowExportDownloader, this always posts the work asynchronously with BeginInvoke.
        /// </summary>
        public static void ShowExportQueue(IWin32Window owner = null)
        {
            if (owner == null)
                owner = Root.WindowMain;            
            if (owner == null)
                return;

            ((Control)owner).BeginInvoke(new Action(() =>
            {                
                if (formExportQueue == null || formExportQueue.IsDisposed)
                {
                    var v = new ExportQueueCtrl();
                    formExportQueue = new FormControlDisplay(v);
                    formExportQueue.Text = StaticTexts.text_ExportTaskList;
                    formExportQueue.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                    formExportQueue.StartPosition = FormStartPosition.CenterScreen;
                }

                var eq = (formExportQueue.Control as ExportQueueCtrl);

                if (!formExportQueue.Visible)
                    formExportQueue.Show(owner);
            }));
        }

        /// <summary>
        /// Does not marshal, so it must be called on the UI thread; StartExport calls it inside a
        /// BeginInvoke lambda. It sets the device and the saved last folder as the path and titles
        /// the window with the device.
        /// </summary>
        public static void ShowExportAviList(QuasarenDevice device, IWin32Window owner = null)
        {
            if (device == null)
                return;

            if (formExportList == null || formExportList.IsDisposed)
            {
                var v = new ExportList();
                formExportList = new FormControlDisplay(v);
                formExportList.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                formExportList.StartPosition = FormStartPosition.CenterScreen;
            }

            var eq = (formExportList.Control as ExportList);
            eq.Device = device;
            eq.Path = AviBackup_GUI.Controls.AviBackup.ReadLastFolder();
            formExportList.Text = string.Format("{0} {1}", StaticTexts.text_FilesOnServer,device.ToString());

            if (!formExportList.Visible)
            {
                formExportList.Show(owner);
            }
        }

        private void btnExportDownloader_Click(object sender, EventArgs e)
        {
            ShowExportDownloader(this);
        }

        /// <summary>
        /// Opens the list of files on the server only when one DeviceNode is selected and its
        /// device is a QuasarenDevice.
        /// </summary>
        private void menuItemShowAVIfiles_Click(object sender, EventArgs e)
        {
            var device = SelectedDevice as QuasarenDevice;
            if (device != null)
                ShowExportAviList(device, this);            
        }

        /// <summary>
        /// Returns the device only when exactly one row is selected and that row is a DeviceNode;
        /// otherwise null.
        /// </summary>
        private IDevice SelectedDevice
        {
            get
            {
                if (treeGridView1.SelectedRows.Count == 1)
                {
                    var node = treeGridView1.SelectedRows[0] as DeviceNode;
                    if (node != null)
                        return node.Device;
                }
                return null;
            }
        }

        /// <summary>
        /// Shows the files-on-server menu item only while SelectedDevice is a QuasarenDevice.
        /// </summary>
        private void treeGridView1_SelectionChanged(object sender, EventArgs e)
        {
            var device = SelectedDevice as QuasarenDevice;
            if (device != null)
                menuItemShowAVIfiles.Visible = true;
            else
                menuItemShowAVIfiles.Visible = false;
        }

        /// <summary>
        /// In queue mode Start reads as add and Stop as view, matching the Start and Stop click
        /// handlers.
        /// </summary>
        private void nCheckBoxQueue_CheckedChanged(object sender, EventArgs e)
        {
            if (nCheckBoxQueue.Checked)
            {
                btnStart.Text = StaticTexts.text_add;
                btnStop.Text = StaticTexts.text_View;
            }
            else
            {
                btnStart.Text = StaticTexts.text_run;
                btnStop.Text = StaticTexts.text_stop;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
