/*
 * Shows and drives the recording state of one camera channel's Record object. Assigning
 * SelectCameraChanel runs SetEnableds, which chooses the usable buttons and group boxes from
 * whether the record is open, then SetValues copies settings, throughput figures and
 * per-frame-type counts into labels and into six grid rows built once by InitializeDataGrid. The
 * button handlers open, create, release, close, resize or list the record's files, or start and
 * stop diagnostics, mostly through modal dialogs. The open, create and close handlers call
 * SetEnableds afterwards so the layout follows the new state. SetValues is public so a caller
 * outside this class can refresh the figures.
 */
namespace Quasaren.FileSystem.NRecorder_GUI.Controls
{
    using Quasaren.FileSystem.NRecorder_GUI.Forms;
    using Quasaren.Forms.FileDialog;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Quasaren.Globalizator;
    using Quasaren.Forms.NBase_GUI;
    using Quasaren.Common.Base.Recorder;
    using Quasaren.Common.Interfaces.Devices;

    public partial class RecorderControl : UserControl
    {
        /// <summary>
        /// Cached row references let SetValues write counts and sizes straight into cells without
        /// searching the grid. InitializeDataGrid adds them in this order and numbers them 1 to 6.
        /// </summary>
        private DataGridViewRow dgrw_MotionDetected;
        private DataGridViewRow dgrw_MPEG4_p;
        private DataGridViewRow dgrw_MPEG4_i;
        private DataGridViewRow dgrw_AudioPcm;
        private DataGridViewRow dgrw_MJpeg;
        private DataGridViewRow dgrw_otherFrame;

        private void SetTexts()
        {
            ctrlNPicture_Release.Text = text_ctrlNPicture_Release;
            ctrlNPicture_close.Text = text_ctrlNPicture_close;

            ctrlNPicture_diagnostic_stop.Text = text_ctrlNPicture_diagnostic_stop;
            ctrlNPicture_diagnostic_start.Text = text_ctrlNPicture_diagnostic_start;

            ctrlNPicture_open.Text = text_ctrlNPicture_open;
            ctrlNPicture_create.Text = text_ctrlNPicture_create;
            ctrlNPicture_archive.Text = text_ctrlNPicture_archive;
            ctrlNPicture_test.Text = text_ctrlNPicture_test;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these names already hold their
        /// values when Globalizator.TranslateStrings is called and before InitializeDataGrid copies
        /// them into the Name column.
        /// </summary>
        private string text_MotionDetected = "Motion detected";
        private string text_MPEG_P_Frame = "MPEG4 (P-Frame)";
        private string text_MPEG_I_Frame = "MPEG4 (I-Frame)";
        private string text_Audio_PCM = "Audio - PCM";
        private string text_M_JPEG = "M-JPEG";
        private string text_OtherFrame = "Other frame";

        private string text_ctrlNPicture_Release = "Release";
        private string text_ctrlNPicture_close = "Close";
        private string text_ctrlNPicture_diagnostic_stop = "Stop";
        private string text_ctrlNPicture_diagnostic_start = "Start";
        private string text_ctrlNPicture_open = "Open";
        private string text_ctrlNPicture_create = "Create";
        private string text_ctrlNPicture_archive = "Archive";
        private string text_ctrlNPicture_test = "Test";

        private string text_about = "about";
        private string text_minutes = "minutes";
        /// <summary>
        /// Shown by button_open_Click when Record.Open returns false for the chosen folder.
        /// </summary>
        private string text_WrongFolder = "This folder isn't correct.";

        /// <summary>
        /// The order matters: InitializeComponent must create the grid and its four columns before
        /// InitializeDataGrid calls CreateCells against it, and Globalizator.TranslateControls runs
        /// last, after every control and grid row exists.
        /// </summary>
        public RecorderControl()
        {
            Globalizator.TranslateStrings(this, "");
            this.InitializeComponent();
            ctrlNPicture_open.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_close.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_create.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_Release.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_test.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_archive.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_diagnostic_stop.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_diagnostic_start.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            if (dataGridView_diagnostic.RowHeadersDefaultCellStyle != null)
            {
                dataGridView_diagnostic.RowHeadersDefaultCellStyle.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            }
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.InitializeDataGrid();
            Globalizator.TranslateControls(this);
        }

        /// <summary>
        /// CreateCells against the grid gives each row one cell per column: 0 is the ordinal, 1 the
        /// name, 2 the count and 3 the size. Counts and sizes start at 0; the Count and Size
        /// columns use format N0, so a later value of 1234567 shows as 1,234,567 under an en-US
        /// culture. A second call would add six more rows and repoint the fields at them.
        /// </summary>
        private void InitializeDataGrid()
        {
            this.dgrw_MotionDetected = new DataGridViewRow();
            this.dgrw_MotionDetected.CreateCells(this.dataGridView_diagnostic);
            this.dgrw_MotionDetected.Cells[0].Value = 1;
            this.dgrw_MotionDetected.Cells[1].Value = this.text_MotionDetected;
            this.dgrw_MotionDetected.Cells[2].Value = 0;
            this.dgrw_MotionDetected.Cells[3].Value = 0;
            this.dataGridView_diagnostic.Rows.Add(this.dgrw_MotionDetected);

            this.dgrw_MPEG4_p = new DataGridViewRow();
            this.dgrw_MPEG4_p.CreateCells(this.dataGridView_diagnostic);
            this.dgrw_MPEG4_p.Cells[0].Value = 2;
            this.dgrw_MPEG4_p.Cells[1].Value = this.text_MPEG_P_Frame;
            this.dgrw_MPEG4_p.Cells[2].Value = 0;
            this.dgrw_MPEG4_p.Cells[3].Value = 0;
            this.dataGridView_diagnostic.Rows.Add(this.dgrw_MPEG4_p);

            this.dgrw_MPEG4_i = new DataGridViewRow();
            this.dgrw_MPEG4_i.CreateCells(this.dataGridView_diagnostic);
            this.dgrw_MPEG4_i.Cells[0].Value = 3;
            this.dgrw_MPEG4_i.Cells[1].Value = this.text_MPEG_I_Frame;
            this.dgrw_MPEG4_i.Cells[2].Value = 0;
            this.dgrw_MPEG4_i.Cells[3].Value = 0;
            this.dataGridView_diagnostic.Rows.Add(this.dgrw_MPEG4_i);

            this.dgrw_AudioPcm = new DataGridViewRow();
            this.dgrw_AudioPcm.CreateCells(this.dataGridView_diagnostic);
            this.dgrw_AudioPcm.Cells[0].Value = 4;
            this.dgrw_AudioPcm.Cells[1].Value = this.text_Audio_PCM;
            this.dgrw_AudioPcm.Cells[2].Value = 0;
            this.dgrw_AudioPcm.Cells[3].Value = 0;
            this.dataGridView_diagnostic.Rows.Add(this.dgrw_AudioPcm);

            this.dgrw_MJpeg = new DataGridViewRow();
            this.dgrw_MJpeg.CreateCells(this.dataGridView_diagnostic);
            this.dgrw_MJpeg.Cells[0].Value = 5;
            this.dgrw_MJpeg.Cells[1].Value = this.text_M_JPEG;
            this.dgrw_MJpeg.Cells[2].Value = 0;
            this.dgrw_MJpeg.Cells[3].Value = 0;
            this.dataGridView_diagnostic.Rows.Add(this.dgrw_MJpeg);

            this.dgrw_otherFrame = new DataGridViewRow();
            this.dgrw_otherFrame.CreateCells(this.dataGridView_diagnostic);
            this.dgrw_otherFrame.Cells[0].Value = 6;
            this.dgrw_otherFrame.Cells[1].Value = this.text_OtherFrame;
            this.dgrw_otherFrame.Cells[2].Value = 0;
            this.dgrw_otherFrame.Cells[3].Value = 0;
            this.dataGridView_diagnostic.Rows.Add(this.dgrw_otherFrame);
        }

        private ICamera selectCameraChanel;
        /// <summary>
        /// The setter has no equality check, so assigning the same channel again still reruns
        /// SetEnableds and refreshes every value. Assigning null disables the whole control.
        /// </summary>
        public ICamera SelectCameraChanel
        {
            get
            {
                return this.selectCameraChanel;
            }
            set
            {
                this.selectCameraChanel = value;
                this.SetEnableds();
            }
        }

        /// <summary>
        /// When the channel is set but its Record is null, only the stream name changes and Enabled
        /// keeps whatever value it had. The writer checkbox is synced on every call here, unlike
        /// the throttled sync in SetValues.
        /// </summary>
        private void SetEnableds()
        {
            if (this.selectCameraChanel != null)
            {
                this.label_stream_Name.Text = this.selectCameraChanel.Name;
                if (this.selectCameraChanel.Record != null)
                {
                    this.Enabled = true;
                    if (this.selectCameraChanel.Record.IsOpen == false)
                    {
                        this.ctrlNPicture_open.Enabled = true;
                        this.ctrlNPicture_create.Enabled = true;
                        this.ctrlNPicture_close.Enabled = false;
                        this.groupBox_diagnostic.Enabled = false;
                        this.groupBox_info.Enabled = false;
                        this.groupBox_control.Enabled = false;
                    }
                    else
                    {
                        this.ctrlNPicture_open.Enabled = false;
                        this.ctrlNPicture_create.Enabled = false;
                        this.ctrlNPicture_close.Enabled = true;
                        this.groupBox_diagnostic.Enabled = true;
                        this.groupBox_info.Enabled = true;
                        this.groupBox_control.Enabled = true;
                    }
                    // checkBox_writer_Click is wired to Click, not CheckedChanged, so this
                    // programmatic assignment does not write AllowWriter back to the record.
                    this.checkBox_writer.Checked = this.selectCameraChanel.Record.AllowWriter;
                    this.SetValues();
                }
            }
            else
            {
                this.Enabled = false;
            }
        }

        /// <summary>
        /// The flow is folder picker, then CreateSpace for the folder name and file count, then
        /// CreateLocationAsk to confirm, then CreateLocationProgres. Cancelling any dialog stops
        /// the chain, and an exception is shown in a message box. SetEnableds runs at the end in
        /// every case, so a successful create shows the open layout.
        /// </summary>
        private void button_create_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog())
            {
                try
                {
                    using (CreateSpace form = new CreateSpace())
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // Unlike the open handler, this overwrites CameraChannel whether or
                            // not one was already set.
                            this.selectCameraChanel.Record.CameraChannel = this.selectCameraChanel;

                            // The same Settings instance goes to the confirmation form and then to
                            // the progress form. AllowWriter starts true and Count comes from the
                            // number of files entered.
                            Settings newSetting = new Settings();
                            string folder = form.Folder;
                            string path = this.folderBrowserDialog1.SelectedPath;
                            newSetting.AllowWriter = true;
                            newSetting.Count = form.NumberOfFiles;
                            using (CreateLocationAsk create = new CreateLocationAsk())
                            {
                                create.Record = this.selectCameraChanel.Record;
                                create.RootFolder = path;
                                create.ManualFolder = folder;
                                create.Setting = newSetting;
                                if (create.ShowDialog() == DialogResult.OK)
                                {
                                    // The path passed on is create.Path, as returned by the
                                    // confirmation dialog, rather than the root folder picked at
                                    // the start.
                                    new CreateLocationProgres()
                                    {
                                        Record = this.selectCameraChanel.Record,
                                        Path = create.Path,
                                        CameraChannel = this.selectCameraChanel,
                                        Setting = newSetting
                                    }.ShowDialog();
                                }
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error : " + exc.ToString());
                }

            }

            SetEnableds();
        }

        /// <summary>
        /// Reads everything from the selected channel's Record each time it is called. Nothing is
        /// cached except the grid row references, so calling it repeatedly only overwrites labels
        /// and cells.
        /// </summary>
        public void SetValues()
        {
            if (this.selectCameraChanel != null)
            {
                this.label_stream_Name.Text = this.selectCameraChanel.Name;
                if (this.selectCameraChanel.Record != null)
                {
                    this.label_file_count_value.Text = this.selectCameraChanel.Record.Setting.Count.ToString("N0");
                    this.label_size_file_value.Text = this.selectCameraChanel.Record.Setting.Size.ToString("N0");
                    this.label_actualu_using_file_value.Text = this.selectCameraChanel.Record.Setting.LastFileName;
                    this.label_position_in_file_value.Text = this.selectCameraChanel.Record.Setting.LastPosition.ToString("N0");
                    // The multiplication is done in double arithmetic, and Convert.ToString adds
                    // no group separators: 100 files of 10,000,000 each show as 1000000000, while
                    // the neighbouring labels use N0.
                    this.label_total_space_value.Text = Convert.ToString((double)this.selectCameraChanel.Record.Setting.Count * this.selectCameraChanel.Record.Setting.Size);
                    this.label_kB_s_values.Text = this.selectCameraChanel.Record.WriteKBToS.ToString("N2");
                    this.label_time_diagnostic_value.Text = this.selectCameraChanel.Record.TimeDiagnostic.ToString("N2");
                    // The value is treated as seconds. For example, 200,000 s becomes 2 days 7 h
                    // 33 min 20 s and shows as "2 [D] 7 [H] 33 [M]". Seconds are dropped, and the
                    // day part is left out below 24 hours, so 5,400 s shows as "1 [H] 30 [M]".
                    double timeOfRec = this.selectCameraChanel.Record.PropabilityTimeOfRecord;
                    TimeSpan ts = TimeSpan.FromSeconds(timeOfRec);
                    string value = "";
                    if (ts.Days > 0)
                    {
                        value += ts.Days.ToString() + " [D] ";
                    }
                    value += ts.Hours.ToString() + " [H] " + ts.Minutes.ToString() + " [M]";
                    this.label_time_of_record.Text = value;
                    this.label_procent_s_values.Text = this.selectCameraChanel.Record.ProcentToS.ToString("N2");
                    this.label_location.Text = this.selectCameraChanel.Record.RootFolder;

                    // These cells sit in the Count and Size columns, whose N0 format applies when
                    // they are painted.
                    this.dgrw_MotionDetected.Cells[2].Value = this.selectCameraChanel.Record.MotionDetectedCount;
                    this.dgrw_MotionDetected.Cells[3].Value = this.selectCameraChanel.Record.MotionDetectedSize;

                    this.dgrw_otherFrame.Cells[2].Value = this.selectCameraChanel.Record.OtherFrameCount;
                    this.dgrw_otherFrame.Cells[3].Value = this.selectCameraChanel.Record.OtherFrameSize;

                    this.dgrw_AudioPcm.Cells[2].Value = this.selectCameraChanel.Record.AudioPcmCount;
                    this.dgrw_AudioPcm.Cells[3].Value = this.selectCameraChanel.Record.AudioPcmSize;

                    this.dgrw_MJpeg.Cells[2].Value = this.selectCameraChanel.Record.MJpegCount;
                    this.dgrw_MJpeg.Cells[3].Value = this.selectCameraChanel.Record.MJpegSize;

                    this.dgrw_MPEG4_i.Cells[2].Value = this.selectCameraChanel.Record.MPEG4_iCount;
                    this.dgrw_MPEG4_i.Cells[3].Value = this.selectCameraChanel.Record.MPEG4_iSize;
                    this.dgrw_MPEG4_p.Cells[2].Value = this.selectCameraChanel.Record.MPEG4_pCount;
                    this.dgrw_MPEG4_p.Cells[3].Value = this.selectCameraChanel.Record.MPEG4_pSize;

                    this.label_from_value.Text = this.selectCameraChanel.Record.RecordFrom.ToString();
                    this.label_to_value.Text = this.selectCameraChanel.Record.RecordTo.ToString();
                }
                // The writer checkbox is resynced from Record.AllowWriter only on every eleventh
                // call (when writerResyncCount exceeds 10). Between resyncs, a user click keeps its state on
                // screen rather than being overwritten on each refresh.
                if (writerResyncCount > 10 && this.selectCameraChanel.Record != null)
                {
                    this.checkBox_writer.Checked = this.selectCameraChanel.Record.AllowWriter;
                    writerResyncCount = 0;
                }
                // The counter starts at zero and rises on every call that has a selected channel,
                // even when Record is null. The first resync therefore comes on the twelfth call,
                // and every eleventh call after that.
                writerResyncCount++;
            }
        }

        /// <summary>
        /// The open dialog has no new-folder button, so only an existing folder can be picked.
        /// CameraChannel is set only when it is still null. A false return from Open shows
        /// text_WrongFolder, and an exception shows its full text. SetEnableds runs afterwards even
        /// if the dialog was cancelled.
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog_open.ShowDialog())
            {
                try
                {
                    if (this.selectCameraChanel.Record.CameraChannel == null) 
                    {
                        this.selectCameraChanel.Record.CameraChannel = this.selectCameraChanel;
                    }
                    if (this.selectCameraChanel.Record.Open(this.folderBrowserDialog_open.SelectedPath) == false)
                    {
                        MessageBox.Show(this.text_WrongFolder);
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error : " + exc.ToString());
                }
            }
            SetEnableds();
        }

        /// <summary>
        /// Like the other record handlers without a null check, this expects a selected channel
        /// with a non-null Record. The diagnostic labels change only when SetValues next runs.
        /// </summary>
        private void button_diagnostic_start_Click(object sender, EventArgs e)
        {
            this.selectCameraChanel.Record.StartDiagnostic();
        }

        private int writerResyncCount;
        /// <summary>
        /// For a user click, the CheckBox toggles its state before raising Click, so Checked
        /// already holds the new value that is copied to the record here.
        /// </summary>
        private void checkBox_writer_Click(object sender, EventArgs e)
        {
            if (this.selectCameraChanel != null && this.selectCameraChanel.Record!=null)
            {
                this.selectCameraChanel.Record.AllowWriter = this.checkBox_writer.Checked;
            }
        }

        /// <summary>
        /// Reads the channel through the property getter, which returns the same field the other
        /// handlers use.
        /// </summary>
        private void button_diagnostic_stop_Click(object sender, EventArgs e)
        {
            this.SelectCameraChanel.Record.StopDiagnostic();
        }

        /// <summary>
        /// Two dialogs in sequence: the release happens only if the confirmation returns OK, and
        /// then the progress form receives the Record. Nothing here calls SetEnableds afterwards,
        /// so the buttons keep their current state until something else refreshes them.
        /// </summary>
        private void ctrlNPicture_Release_Click(object sender, EventArgs e)
        {
            using (ReleaseLocationAsk form = new ReleaseLocationAsk())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    using (ReleaseLocationProgres prForm = new ReleaseLocationProgres())
                    {
                        prForm.Record = this.selectCameraChanel.Record;
                        prForm.ShowDialog();
                    }
                }
            }
        }

        private void RecorderControl_Load(object sender, EventArgs e)
        {
        }

        private void ctrlNPicture_close_Click(object sender, EventArgs e)
        {
            if (this.selectCameraChanel != null)
            {
                // This disconnects the record when there is one, then refreshes so Open and
                // Create become available again.
                if (this.selectCameraChanel.Record != null)
                {
                    this.selectCameraChanel.Record.Disconnect();
                }
                this.SetEnableds();
            }
            else
            {
                // With no channel selected, the whole control is disabled, the same as SetEnableds
                // does in this case.
                this.Enabled = false;
            }
        }

        /// <summary>
        /// This button is captioned "Change size" in the designer. It opens ChangeSize modally for
        /// the current Record, and the using block disposes the form once it closes.
        /// </summary>
        private void ctrlNPicture_archive_Click(object sender, EventArgs e)
        {
            using (ChangeSize frmsize = new ChangeSize())
            {
                frmsize.Record = this.selectCameraChanel.Record;
                frmsize.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the FileList dialog modally for the current Record. This is the button captioned
        /// "Test" in the designer.
        /// </summary>
        private void ctrlNPicture_test_Click(object sender, EventArgs e)
        {
            FileList list = new FileList();
            list.Record = this.selectCameraChanel.Record;
            list.ShowDialog();
        }
    }
}
