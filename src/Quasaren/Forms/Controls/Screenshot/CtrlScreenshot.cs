/*
 * Shows a set of captured camera frames as a column of thumbnails beside a zoomable preview with
 * the details of one frame. Assigning Screenshots rebuilds the thumbnails on the UI thread and
 * picks an active one, and the ActiveShot setter then loads the preview and the info labels. A
 * one-second timer refreshes the selection count and the thumbnails, and reloads the preview when
 * the active frame's image object changes. The selected frames, or the active one, can be written
 * to a folder in the chosen format or sent to a print dialog, with a log entry for each frame.
 * SaveConfiguration and LoadConfiguration store and restore the folder and format, and the control
 * disposes the assigned frames when it is disposed.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Quasaren.Forms.Controls.Screenshot
{
    /// <summary>
    /// The list code adds only CtrlPicThumb controls to flowScreenshots, and every loop below
    /// relies on that when it casts each child without a check.
    /// </summary>
    public class CtrlScreenshot : UserControl
    {
        #region Init

        /// <summary>
        /// These captions are public static fields so the static constructor can translate them in
        /// place. SetTexts and UpdateInfo read them whenever the labels are written.
        /// </summary>
        public static string text_device = "Device";
        public static string text_date = "Date";
        public static string text_filename = "Filename";
        public static string text_resolution = "Resolution";
        public static string text_SaveAll = "Save selected";
        public static string text_SaveIn = "Save in";
        public static string text_FileFormat = "File format";

        /// <summary>
        /// Runs once, before the first instance is built or a static member is used. The captions
        /// are therefore already translated when the instance constructor calls SetTexts.
        /// </summary>
        static CtrlScreenshot()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(CtrlScreenshot), "");
        }

        public CtrlScreenshot()
        {
            // InitializeComponent must run first, because SetTexts and the colour setup write to
            // the controls it creates.
            InitializeComponent();
            SetTexts();
            InitializeControlsColors();
            pictureBox1.MouseWheel += new MouseEventHandler(pictureBox1_MouseWheel);
            // The timer starts before any frames are assigned. Its handler copes with an empty
            // list and a null active frame.
            timer1.Start();
            comboBox1.Items.Add(EFileFormat.Bmp);
            comboBox1.Items.Add(EFileFormat.Jpeg);
            comboBox1.Items.Add(EFileFormat.Png);
            // Setting SelectedItem raises SelectedIndexChanged, so fileFormat is set to Jpeg
            // through the same handler the user's choice goes through.
            comboBox1.SelectedItem = EFileFormat.Jpeg;
            // This default folder applies until LoadConfiguration or the folder dialog replaces
            // it. The setter also fills textBoxPath.
            PathToSave = "c:\\QUASAREN_Screenshots";
        }

        /// <summary>
        /// Replaces the designer's fixed colours with the shared palette at run time, so the
        /// designer values only show at design time.
        /// </summary>
        private void InitializeControlsColors()
        {
            splitContainer1.BackColor = BasePalette.Graphite;
            labelSelected.ForeColor = BasePalette.Gainsboro;
            labelFormat.ForeColor = BasePalette.Gainsboro;
            panelPic.BackColor = BasePalette.Graphite;
            labelResolution.ForeColor = BasePalette.Gainsboro;
            labelFilename.ForeColor = BasePalette.Gainsboro;
            labelDevice.ForeColor = BasePalette.Gainsboro;
            labelCamera.ForeColor = BasePalette.Gainsboro;
            labelDate.ForeColor = BasePalette.Gainsboro;
            btnSelectAll.BackColor = BasePalette.DimGray;
            btnSelFolder.BackColor = BasePalette.DimGray;
            btnSave.BackColor = BasePalette.DimGray;
            btnSaveAll.BackColor = BasePalette.DimGray;
            BackColor = BasePalette.Graphite;
        }

        /// <summary>
        /// Combines shared captions from StaticTexts with this class's translated strings. The
        /// timer later overwrites labelSelected with a count.
        /// </summary>
        private void SetTexts()
        {
            btnPrintSelected.Text = StaticTexts.text_PrintSelected;
            labelFormat.Text = text_FileFormat;
            btnSave.Text = StaticTexts.text_SaveText;
            btnSaveAll.Text = text_SaveAll;
            btnSelectAll.Text = StaticTexts.text_SelectAll;
            btnSelFolder.Text = text_SaveIn;
            btnUnselect.Text = StaticTexts.text_DeselectAll;
            labelSelected.Text = StaticTexts.text_selected;

        }

        private float scrollX;
        private float scrollY = 0f;

        /// <summary>
        /// The preview is zoomed by resizing pictureBox1 inside the scrolling panelPic. The picture
        /// box uses Zoom size mode, so a larger box shows a larger image. With no active frame the
        /// reads below throw, and the empty catch ends the handler, so the wheel does nothing.
        /// </summary>
        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Wheel zoom is switched off for cameras listed for digital zoom in a one-camera
                // group, and for division streams below, so this handler does not act on those
                // cameras.
                if (BaseQuasarenRoot.UserManager.CurrentGroup.DigitalZoomCamList != null &&
                    BaseQuasarenRoot.UserManager.CurrentGroup.DigitalZoomCamList.Contains(activeShot.Screenshot.Camera.Icamera.QuasarenId) &&
                    BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == Common.Enums.GroupType.OneCamera)
                {
                    return;
                }

                if (activeShot.Screenshot.Camera.Icamera.IsDivisionStream)
                {
                    return;
                }
                
                // With a zero delta these stay at the panel size, which passes the shrink check.
                // The box is then set to the panel size but anchored only to the top and left.
                int newWidth = panelPic.Width;
                int newHeight = panelPic.Height;

                // Wheel deltas come in steps of 120 per notch, so one notch scales the preview by
                // 12%, for example 120 / 1000 = 0.12 and a 500 px wide image grows by 60 px.
                float percent = e.Delta / 1000f;

                // These ratios are computed but not read anywhere in this class. A panel whose
                // scroll maximum equals its minimum would divide by zero here, giving NaN or
                // infinity for the float, not an exception.
                scrollY = (float)panelPic.VerticalScroll.Value / (panelPic.VerticalScroll.Maximum - panelPic.VerticalScroll.Minimum);
                scrollX = (float)panelPic.HorizontalScroll.Value / (panelPic.HorizontalScroll.Maximum - panelPic.HorizontalScroll.Minimum);

                AnchorStyles newAnchor = AnchorStyles.None;
                // The scroll position is read before the resize, so the offset added below is
                // relative to the view before the zoom.
                Point pt = panelPic.AutoScrollPosition;
                int deltaWidth = 0, deltaHeight = 0;

                if (e.Delta != 0)
                {
                    // A notch down gives a negative percent and the cast truncates toward zero.
                    // For example, -120 gives -0.12, and a 505 px wide box shrinks by 60 px, not
                    // 61.
                    deltaWidth = (int)(pictureBox1.Width * percent);
                    deltaHeight = (int)(pictureBox1.Height * percent);
                    newWidth = pictureBox1.Width + deltaWidth;
                    newHeight = pictureBox1.Height + deltaHeight;
                }

                // The preview never shrinks below the panel. Once it would, it snaps back to the
                // panel size and is anchored on all sides, so it follows later panel resizes like
                // the unzoomed state.
                if (newWidth < panelPic.Width || newHeight < panelPic.Height)
                {
                    newWidth = panelPic.Width;
                    newHeight = panelPic.Height;
                    newAnchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
                else
                {
                    // A zoomed image is anchored only to the top and left, so resizing the panel
                    // does not stretch it and the scroll position stays meaningful.
                    newAnchor = AnchorStyles.Top | AnchorStyles.Left;

                    // Zooming in stops once either side would pass 10000 px, but zooming out is
                    // still allowed past that limit.
                    if ((newWidth > 10000 || newHeight > 10000) && e.Delta > 0)
                        return;
                }

                // Layout is suspended so the scroll position, size and anchor change together and
                // the panel lays out once on resume.
                panelPic.SuspendLayout();
                // Half of the size change is added to the scroll offset so the view stays centred
                // while zooming, for example a 60 px wider image shifts the view right by 30 px.
                // AutoScrollPosition reads back as negative values, so Math.Abs is needed before
                // the offset is written back.
                pt.X = Math.Abs(pt.X) + deltaWidth / 2;
                pt.Y = Math.Abs(pt.Y) + deltaHeight / 2;
                panelPic.AutoScrollPosition = pt;
                pictureBox1.Width = newWidth;
                pictureBox1.Height = newHeight;
                pictureBox1.Anchor = newAnchor;
                panelPic.ResumeLayout(true);
            }
            catch { }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the list exactly as it was assigned. The timer reads its Count, and Dispose
        /// disposes its items.
        /// </summary>
        private List<Video.Screenshot> screenshots = new List<Video.Screenshot>();
        /// <summary>
        /// Follows comboBox1's selection. SaveScreenshots and SaveConfiguration read it.
        /// </summary>
        private EFileFormat fileFormat = EFileFormat.Jpeg;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Video.Screenshot> Screenshots
        {
            get { return screenshots; }
            // The list is rebuilt through BeginInvoke, so the setter may be called from a non-UI
            // thread and the thumbnails appear only after the message loop runs.
            set
            {
                screenshots = value;
                // BeginInvoke needs the window handle of flowScreenshots, so assign the list only
                // after the control's handle has been created.
                flowScreenshots.BeginInvoke(new MethodInvoker(OnScreenshotsChanged));
            }
        }

        /// <summary>
        /// The thumbnail shown in the preview, or null. The wheel handler and the timer read this
        /// field directly.
        /// </summary>
        private CtrlPicThumb activeShot;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CtrlPicThumb ActiveShot
        {
            get { return activeShot; }
            // The previous thumbnail is deactivated before the new one is stored, so at most one
            // thumbnail is marked active through this setter.
            set
            {
                if (activeShot != null)
                    activeShot.IsActive = false;

                activeShot = value;
                // This also runs when the same thumbnail is assigned again, so reassigning it
                // reloads the preview and drops any zoom.
                OnActiveShotSet(value);
            }
        }

        /// <summary>
        /// SaveScreenshots reads this field directly. It follows textBoxPath on every edit, so the
        /// folder used is whatever the box holds.
        /// </summary>
        private string pathToSave;
        public string PathToSave
        {
            get { return pathToSave; }
            // Writing the text box raises TextChanged, which sets this property again. The
            // equality check makes that second call a no-op and ends the loop.
            set
            {
                if (pathToSave != value)
                {
                    pathToSave = value;
                    textBoxPath.Text = pathToSave;
                }
                else
                    pathToSave = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// All thumbnails are rebuilt from scratch. A thumbnail whose camera is active becomes
        /// ActiveShot, and the last one of these wins. With none, the first thumbnail is used, and
        /// with an empty list ActiveShot is left as it was.
        /// </summary>
        private void OnScreenshotsChanged()
        {
            // Layout is suspended so that clearing and re-adding every thumbnail results in a
            // single layout pass.
            flowScreenshots.SuspendLayout();
            flowScreenshots.Controls.Clear();

            // An exception while adding, for example from a frame whose camera cannot be read,
            // ends the loop. The list then shows only the thumbnails added before that frame.
            try
            {
                if (Screenshots != null)
                {
                    // The selection, count and timer loops over the thumbnails take the same lock
                    // on this.
                    lock (this)
                    {
                        foreach (var shot in screenshots)
                        {
                            // Thumbnails appear in the same order as the frames in the list.
                            var thumb = new CtrlPicThumb(this);
                            thumb.Screenshot = shot;
                            flowScreenshots.Controls.Add(thumb);

                            if (shot.Camera.IsActive)
                                ActiveShot = thumb;
                        }

                        // Clear removed any ActiveShot left over from the previous list, and the
                        // Contains check catches it so that a thumbnail in the new list is chosen.
                        if (flowScreenshots.Controls.Count > 0 && (ActiveShot == null || !flowScreenshots.Controls.Contains(ActiveShot)))
                            ActiveShot = (CtrlPicThumb)flowScreenshots.Controls[0];
                    }
                }
            }
            catch (Exception)
            {
                
            }

            flowScreenshots.ResumeLayout();
            // New thumbnails get their size only here, after layout resumes. Until then they keep
            // their default size.
            OnFlowListResize();
        }

        /// <summary>
        /// Called on every resize of the list and after each rebuild. It gives every thumbnail the
        /// full usable width.
        /// </summary>
        private void OnFlowListResize()
        {
            flowScreenshots.SuspendLayout();

            try
            {
                // Turning AutoScroll off and on again makes the panel recompute its scroll range
                // after the thumbnail sizes change.
                flowScreenshots.AutoScroll = false;
                flowScreenshots.AutoScroll = true;

                foreach (CtrlPicThumb pic in flowScreenshots.Controls)
                {
                    // The 12 px margin leaves room for the vertical scroll bar and borders.
                    // Thumbnails keep a 4:3 shape, for example a 247 px wide panel gives 235 x
                    // 176.
                    int width = flowScreenshots.ClientSize.Width - 12;
                    pic.Size = new Size(width, (int)(width * 3 / 4d));
                    pic.Invalidate();
                }
            }
            catch { }
            flowScreenshots.ResumeLayout();
        }

        /// <summary>
        /// The preview is reset to fill the panel with all-side anchoring every time, so any wheel
        /// zoom is dropped when the active frame changes.
        /// </summary>
        private void OnActiveShotSet(CtrlPicThumb shot)
        {
            if (shot != null && shot.Screenshot != null)
            {
                shot.IsActive = true;
                // The preview shows the frame's own Image object. This is why the timer can
                // compare references to find out whether the image was replaced.
                pictureBox1.Image = shot.Screenshot.Image;
            }
            else
                pictureBox1.Image = Resource1.calsavexBlank;

            // UpdateInfo is called even with null, so that clearing the selection also blanks the
            // info labels.
            UpdateInfo(shot);
            pictureBox1.Width = panelPic.Width;
            pictureBox1.Height = panelPic.Height;
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void flowScreenshots_Resize(object sender, EventArgs e)
        {
            OnFlowListResize();
        }

        private void flowScreenshots_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking empty space in the list clears the active frame, and the preview falls back
            // to the blank image.
            ActiveShot = null;
        }

        private void btnSelFolder_Click(object sender, EventArgs e)
        {
            // InitializeComponent does not create this dialog, so the first click creates it.
            // Later clicks reuse it along with its last state.
            if (folderBrowserDialog1 == null)
                folderBrowserDialog1 = new NFolderBrowserDialog();

            folderBrowserDialog1.SelectedPath = PathToSave;
            folderBrowserDialog1.DiskTypesAllowed = Common.Root.DiskTypesForWrite;

            // Only a confirmed dialog changes the folder. The setter then copies the new path into
            // the text box.
            if (folderBrowserDialog1.ShowDialog(this))
                PathToSave = folderBrowserDialog1.SelectedPath;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Marks every thumbnail. The selected count label catches up on the next timer tick.
            lock (this)
            {
                foreach (CtrlPicThumb shot in flowScreenshots.Controls)
                {
                    shot.Selected = true;
                }
            }
        }

        private void btnUnselect_Click(object sender, EventArgs e)
        {
            // Clears every thumbnail's selection. As with Select all, the count label updates on
            // the next tick.
            lock (this)
            {
                foreach (CtrlPicThumb shot in flowScreenshots.Controls)
                {
                    shot.Selected = false;
                }
            }
        }

        /// <summary>
        /// Writes the folder and format into the shared config object and returns the result of
        /// Storage.Save. If saving fails, config is still changed in memory.
        /// </summary>
        public bool SaveConfiguration()
        {
            // The saved format is the one last chosen in the combo box, because fileFormat only
            // changes through its SelectedIndexChanged handler.
            config.FileFormat = fileFormat;
            config.saveFolder = PathToSave;
            return Storage.Save(config, SerializationMethod.XML);
        }

        /// <summary>
        /// If loading fails, the current folder, format and config object stay as they were, and
        /// false is returned.
        /// </summary>
        public bool LoadConfiguration()
        {
            ScreenshotConfig cfg;
            if (Storage.Load<ScreenshotConfig>(out cfg))
            {
                config = cfg;
                PathToSave = config.saveFolder;
                // Setting SelectedItem raises SelectedIndexChanged, which updates fileFormat too.
                comboBox1.SelectedItem = config.FileFormat;
                return true;
            }
            else return false;
        }

        private int GetSelectedCount()
        {
            int count = 0;

            lock (this)
            {
                // Counts thumbnails, not list entries. A frame that got no thumbnail during a
                // rebuild is not counted, although it is still included in the total the timer
                // shows.
                foreach (CtrlPicThumb shot in flowScreenshots.Controls)
                {
                    if (shot.Selected) count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The user is asked before each existing file is overwritten. Cancel stops the whole
        /// batch, so frames already written stay saved and the method still returns true. Only an
        /// exception, for example a path that cannot be created, returns false.
        /// </summary>
        public bool SaveScreenshots(List<Video.Screenshot> shots)
        {
            // An exception from any frame ends the whole batch. Frames written before it stay on
            // disk and stay marked as saved.
            try
            {
                ImageFormat imgFormat = ScreenshotConfig.GetImageFormat(fileFormat);
                string fullPath;

                // CreateDirectory also creates any missing parent folders, so a nested path that
                // does not exist yet is created in one step.
                if (!Directory.Exists(pathToSave))
                    Directory.CreateDirectory(pathToSave);

                foreach (var s in shots)
                {

                    if (s.Image != null)
                    {
                        // The extension comes from the ImageFormat name in lower case, for example
                        // "jpeg" for JPEG, so files get ".jpeg" rather than ".jpg".
                        fullPath = pathToSave + "\\" + s.Filename + "." + imgFormat.ToString().ToLower();

                        // Choosing OK falls through to Save, which replaces the existing file.
                        if (File.Exists(fullPath))
                            if (MessageBox.Show(this, "The file: " + fullPath +
                                    " exist. Overwrite this file?", "Warning", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                break;

                        // A frame is marked saved and logged only after Save returns. Frames with
                        // no image are skipped without a message.
                        s.Image.Save(fullPath, imgFormat);
                        s.IsSaved = true;
                        // A frame whose camera has no device object is still saved, but no log
                        // entry is written for it.
                        if (s?.Camera?.Icamera != null)
                            LogSystemObject.AddLogDevice(
                               Common.Enums.LogSystem.LogType.CaptureImageSave,
                               Vss.Enums.Priority.InformationMessage,
                               Common.Enums.LogSystem.DevTypes.Camera,
                               Common.Enums.LogSystem.Confirm.NotRequired,
                               BaseQuasarenRoot.CurrentLogin, s.Camera.Icamera.Device, s.Camera.Icamera,
                               StaticTexts.text_CaptureImageSaved + Details(s.Timestamp));
                    }
                }

            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private string Details(DateTime timestamp)
        {
            // The format string starts with a space, so the log text holds two spaces between the
            // word for time and the date.
            string details = ", " + StaticTexts.text_time.ToLower() + " " + timestamp.ToString(" yyyy-MM-dd HH:mm:ss");
            return details;
        }

        /// <summary>
        /// Returns the selected frames in thumbnail order. The list is new, but the frames are the
        /// same objects, so saving them also marks them in screenshots.
        /// </summary>
        private List<Video.Screenshot> GetSelectedShots()
        {
            var list = new List<Video.Screenshot>();

            lock (this)
            {
                foreach (CtrlPicThumb shot in flowScreenshots.Controls)
                {
                    if (shot.Selected)
                        list.Add(shot.Screenshot);
                }
            }

            return list;
        }

        private void UpdateInfo(CtrlPicThumb shot)
        {
            var camera = "";
            var device = "";
            var date = "";
            var filename = "";
            var resolution = "";

            try
            {
                // Every label is filled even if reading the frame fails. Any missing part leaves
                // the remaining fields empty rather than stale.
                if (shot != null && shot.Screenshot.Image != null)
                {
                    camera = shot.Screenshot.Camera.Icamera.Name;
                    device = shot.Screenshot.Camera.Icamera.Device.ToString();

                    if (shot.Screenshot.Image != null)
                    {
                        resolution = string.Format("{0}x{1}", shot.Screenshot.Image.Size.Width, shot.Screenshot.Image.Size.Height);
                        // The date label shows milliseconds, while the log text built by Details
                        // stops at seconds.
                        date = shot.Screenshot.Timestamp.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    }

                    if (shot.Screenshot.Filename != null)
                        filename = shot.Screenshot.Filename;
                }
            }
            catch (Exception) { }

            // Each label always reads as caption, colon and value, so a missing value leaves just
            // the caption and colon.
            labelCamera.Text = string.Format("{0}: {1}", StaticTexts.text_camera, camera);
            labelDate.Text = string.Format("{0}: {1}", text_date, date);
            labelDevice.Text = string.Format("{0}: {1}", text_device, device);
            labelResolution.Text = string.Format("{0}: {1}", text_resolution, resolution);
            labelFilename.Text = string.Format("{0}: {1}", text_filename, filename);
        }

        /// <summary>
        /// The timer runs once a second. It refreshes the selection count and the thumbnails, and
        /// re-shows the active frame if its image object was replaced, which also resets any zoom.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                var count = GetSelectedCount();
                // screenshots is null only if a null list was assigned. In that case the count
                // label keeps its previous text.
                if (screenshots != null)
                    labelSelected.Text = string.Format(StaticTexts.text_selected + ": {0}/{1}", count, screenshots.Count);

                lock (this)
                {
                    foreach (CtrlPicThumb shot in flowScreenshots.Controls)
                    {
                        shot.UpdateImage();
                    }
                }

                var item = activeShot;
                // activeShot is copied to a local first, so a change made during the check cannot
                // leave a null to dereference.
                if (item != null && item.Screenshot.Image != pictureBox1.Image)
                    OnActiveShotSet(item);
            }
            catch (Exception) { }
        }

        #endregion

        /// <summary>
        /// Holds the settings last loaded or saved. SaveConfiguration overwrites its folder and
        /// format before each save.
        /// </summary>
        private ScreenshotConfig config = new ScreenshotConfig();

        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            // Nothing happens with no selection. A failure shows one message for the whole batch,
            // naming the target folder.
            var shots = GetSelectedShots();
            
            if (shots.Count > 0 && !SaveScreenshots(shots))
                MessageBox.Show(this, "The screenshots could not be saved in: " + PathToSave, "Warning");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fileFormat = (EFileFormat)comboBox1.SelectedItem;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves only the frame in the preview. It goes through the same folder, format and
            // overwrite prompt as the batch save.
            var shots = new List<Video.Screenshot>();
            Video.Screenshot firstShot = null;
            var shot = ActiveShot;

            if (shot != null)
            {
                firstShot = shot.Screenshot;

                if (firstShot != null)
                    shots.Add(firstShot);
            }

            if (shots.Count > 0 && !SaveScreenshots(shots))
                MessageBox.Show(this, "The screenshots could not be saved in: " + PathToSave, "Warning");
        }

        private void textBoxPath_TextChanged(object sender, EventArgs e)
        {
            PathToSave = textBoxPath.Text;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Clicking gives the picture box focus, so wheel messages sent to the focused control
            // reach the zoom handler.
            ActiveControl = pictureBox1;
        }
        /// <summary>
        /// A new dialog is created for each print. This field holds only the most recent one.
        /// </summary>
        private FormPrintersDialog printDialog;
        private void btnPrintSelected_Click_1(object sender, EventArgs e)
        {
            var shots = GetSelectedShots();

            if (shots.Count > 0)
            {
                var imgs = new List<Image>();

                foreach (var shot in shots)
                {
                    // Frames without an image are left out of the print list, so the dialog can
                    // receive fewer images than there are selected frames.
                    if (shot.Image != null)
                        imgs.Add(shot.Image);

                }

                printDialog = new FormPrintersDialog();
                printDialog.Images = imgs;
                // After the modal dialog closes, its Result property decides whether printing is
                // logged.
                var result = printDialog.ShowDialog();

                // The log entries are written only when the dialog reports OK. Selected frames
                // with no image are still logged, though they were left out of the print list.
                if (printDialog.Result == DialogResult.OK)
                {
                    foreach (var shot in shots)
                    if (shot?.Camera?.Icamera != null)
                            LogSystemObject.AddLogDevice(
                               Common.Enums.LogSystem.LogType.CaptureImageSave,
                               Vss.Enums.Priority.InformationMessage,
                               Common.Enums.LogSystem.DevTypes.Camera,
                               Common.Enums.LogSystem.Confirm.NotRequired,
                               BaseQuasarenRoot.CurrentLogin, shot.Camera.Icamera.Device, shot.Camera.Icamera,
                               StaticTexts.text_CaptureImagePrinted + Details(shot.Timestamp));
                }
            }
        }

        #region Designer

        /// <summary>
        /// timer1 is created with this container, so disposing components also stops and releases
        /// the timer.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private FlowLayoutPanel flowScreenshots;
        private PictureBox pictureBox1;
        private NSaveFileDialog saveFileDialog1;
        private CtrlNPicture btnSelectAll;
        private CtrlNPicture btnSelFolder;
        private NTextBox textBoxPath;
        private NFolderBrowserDialog folderBrowserDialog1;
        private CtrlNPicture btnUnselect;
        private CtrlNPicture btnSaveAll;
        private Label labelSelected;
        private Timer timer1;
        private ComboBox comboBox1;
        private Label labelFormat;
        private Label labelFilename;
        private Label labelDate;
        private Label labelCamera;
        private Label labelResolution;
        private Label labelDevice;
        private CtrlNPicture btnSave;
        private PanelZoom panelPic;
        private CtrlNPicture btnPrintSelected;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            // Screenshots are disposed together with the control, so callers must not use the
            // assigned list's items after the control is disposed.
            if (disposing && screenshots != null)
            {
                foreach (var shot in screenshots)
                    shot.Dispose();
            }
        }

        /// <summary>
        /// Builds a two-pane layout. The left pane has a fixed width and holds the thumbnails, the
        /// selection buttons, the format box and the folder path. The right pane holds the preview,
        /// the info labels and the save and print buttons. The colours and texts set here are
        /// replaced at run time by InitializeControlsColors and SetTexts. timer1 ticks every 1000
        /// ms. Every handler is wired here except the wheel handler, which the constructor adds.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            splitContainer1 = new SplitContainer();
            labelSelected = new Label();
            btnUnselect = new CtrlNPicture();
            btnSelectAll = new CtrlNPicture();
            comboBox1 = new ComboBox();
            flowScreenshots = new FlowLayoutPanel();
            labelFormat = new Label();
            btnSelFolder = new CtrlNPicture();
            textBoxPath = new NTextBox();
            panelPic = new PanelZoom();
            pictureBox1 = new PictureBox();
            labelResolution = new Label();
            labelFilename = new Label();
            labelDevice = new Label();
            labelCamera = new Label();
            labelDate = new Label();
            btnSave = new CtrlNPicture();
            btnSaveAll = new CtrlNPicture();
            timer1 = new Timer(components);
            btnPrintSelected = new CtrlNPicture();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panelPic.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = Color.FromArgb(65, 65, 65);
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.ForeColor = SystemColors.ControlLight;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(labelSelected);
            splitContainer1.Panel1.Controls.Add(btnUnselect);
            splitContainer1.Panel1.Controls.Add(btnSelectAll);
            splitContainer1.Panel1.Controls.Add(comboBox1);
            splitContainer1.Panel1.Controls.Add(flowScreenshots);
            splitContainer1.Panel1.Controls.Add(labelFormat);
            splitContainer1.Panel1.Controls.Add(btnSelFolder);
            splitContainer1.Panel1.Controls.Add(textBoxPath);
            splitContainer1.Panel2.Controls.Add(btnPrintSelected);
            splitContainer1.Panel2.Controls.Add(panelPic);
            splitContainer1.Panel2.Controls.Add(labelResolution);
            splitContainer1.Panel2.Controls.Add(labelFilename);
            splitContainer1.Panel2.Controls.Add(labelDevice);
            splitContainer1.Panel2.Controls.Add(labelCamera);
            splitContainer1.Panel2.Controls.Add(labelDate);
            splitContainer1.Panel2.Controls.Add(btnSave);
            splitContainer1.Panel2.Controls.Add(btnSaveAll);
            splitContainer1.Size = new Size(776, 458);
            splitContainer1.SplitterDistance = 261;
            splitContainer1.TabIndex = 0;
            // 
            // labelSelected
            // 
            labelSelected.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelSelected.AutoSize = true;
            labelSelected.ForeColor = Color.FromArgb(220, 220, 220);
            labelSelected.Location = new Point(147, 371);
            labelSelected.Name = "labelSelected";
            labelSelected.Size = new Size(49, 13);
            labelSelected.TabIndex = 12;
            labelSelected.Text = "Selected";
            // 
            // btnUnselect
            // 
            btnUnselect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnUnselect.BackColor = Color.FromArgb(105, 105, 105);
            btnUnselect.HideText = false;
            btnUnselect.Location = new Point(3, 371);
            btnUnselect.Name = "btnUnselect";
            btnUnselect.Size = new Size(66, 22);
            btnUnselect.Status = CtrlNPicture.ctrlState.Normal;
            btnUnselect.TabIndex = 5;
            btnUnselect.Text = "Unselect all";
            btnUnselect.ToolTipString = "";
            btnUnselect.Click += new EventHandler(btnUnselect_Click);
            // 
            // btnSelectAll
            // 
            btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSelectAll.BackColor = Color.FromArgb(105, 105, 105);
            btnSelectAll.HideText = false;
            btnSelectAll.Location = new Point(75, 371);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Size = new Size(66, 22);
            btnSelectAll.Status = CtrlNPicture.ctrlState.Normal;
            btnSelectAll.TabIndex = 6;
            btnSelectAll.Text = "Select all";
            btnSelectAll.ToolTipString = "";
            btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
            // 
            // comboBox1
            // 
            comboBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(3, 404);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(95, 21);
            comboBox1.TabIndex = 7;
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            // 
            // flowScreenshots
            // 
            flowScreenshots.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowScreenshots.AutoScroll = true;
            flowScreenshots.BorderStyle = BorderStyle.FixedSingle;
            flowScreenshots.FlowDirection = FlowDirection.TopDown;
            flowScreenshots.ForeColor = SystemColors.ControlLight;
            flowScreenshots.Location = new Point(0, 0);
            flowScreenshots.Name = "flowScreenshots";
            flowScreenshots.Size = new Size(259, 365);
            flowScreenshots.TabIndex = 0;
            flowScreenshots.WrapContents = false;
            flowScreenshots.MouseDown += new MouseEventHandler(flowScreenshots_MouseDown);
            flowScreenshots.Resize += new EventHandler(flowScreenshots_Resize);
            // 
            // labelFormat
            // 
            labelFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelFormat.AutoSize = true;
            labelFormat.ForeColor = Color.FromArgb(220, 220, 220);
            labelFormat.Location = new Point(104, 407);
            labelFormat.Name = "labelFormat";
            labelFormat.Size = new Size(39, 13);
            labelFormat.TabIndex = 13;
            labelFormat.Text = "Format";
            // 
            // btnSelFolder
            // 
            btnSelFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSelFolder.BackColor = Color.FromArgb(105, 105, 105);
            btnSelFolder.HideText = false;
            btnSelFolder.Location = new Point(213, 429);
            btnSelFolder.Name = "btnSelFolder";
            btnSelFolder.Size = new Size(46, 22);
            btnSelFolder.Status = CtrlNPicture.ctrlState.Normal;
            btnSelFolder.TabIndex = 9;
            btnSelFolder.Text = "Save in";
            btnSelFolder.ToolTipString = "";
            btnSelFolder.Click += new EventHandler(btnSelFolder_Click);
            // 
            // textBoxPath
            // 
            textBoxPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxPath.Location = new Point(3, 431);
            textBoxPath.MaxLength = 128;
            textBoxPath.Name = "textBoxPath";
            textBoxPath.Size = new Size(204, 20);
            textBoxPath.TabIndex = 8;
            textBoxPath.TextChanged += new EventHandler(textBoxPath_TextChanged);
            // 
            // panelPic
            // 
            panelPic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelPic.AutoScroll = true;
            panelPic.BackColor = Color.FromArgb(65, 65, 65);
            panelPic.Controls.Add(pictureBox1);
            panelPic.Location = new Point(3, 3);
            panelPic.Name = "panelPic";
            panelPic.Size = new Size(505, 362);
            panelPic.TabIndex = 2;
            panelPic.TabStop = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.BackColor = Color.Black;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Image = Resource1.calsavexBlank;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(505, 362);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new EventHandler(pictureBox1_Click);
            // 
            // labelResolution
            // 
            labelResolution.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelResolution.AutoSize = true;
            labelResolution.ForeColor = Color.FromArgb(220, 220, 220);
            labelResolution.Location = new Point(9, 401);
            labelResolution.Margin = new Padding(3, 1, 3, 1);
            labelResolution.Name = "labelResolution";
            labelResolution.Size = new Size(57, 13);
            labelResolution.TabIndex = 12;
            labelResolution.Text = "Resolution";
            // 
            // labelFilename
            // 
            labelFilename.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelFilename.AutoSize = true;
            labelFilename.ForeColor = Color.FromArgb(220, 220, 220);
            labelFilename.Location = new Point(9, 431);
            labelFilename.Margin = new Padding(3, 1, 3, 1);
            labelFilename.Name = "labelFilename";
            labelFilename.Size = new Size(49, 13);
            labelFilename.TabIndex = 12;
            labelFilename.Text = "Filename";
            // 
            // labelDevice
            // 
            labelDevice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelDevice.AutoSize = true;
            labelDevice.ForeColor = Color.FromArgb(220, 220, 220);
            labelDevice.Location = new Point(9, 386);
            labelDevice.Margin = new Padding(3, 1, 3, 1);
            labelDevice.Name = "labelDevice";
            labelDevice.Size = new Size(41, 13);
            labelDevice.TabIndex = 12;
            labelDevice.Text = "Device";
            // 
            // labelCamera
            // 
            labelCamera.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelCamera.AutoSize = true;
            labelCamera.ForeColor = Color.FromArgb(220, 220, 220);
            labelCamera.Location = new Point(9, 371);
            labelCamera.Margin = new Padding(3, 1, 3, 1);
            labelCamera.Name = "labelCamera";
            labelCamera.Size = new Size(43, 13);
            labelCamera.TabIndex = 12;
            labelCamera.Text = "Camera";
            // 
            // labelDate
            // 
            labelDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelDate.AutoSize = true;
            labelDate.ForeColor = Color.FromArgb(220, 220, 220);
            labelDate.Location = new Point(9, 416);
            labelDate.Margin = new Padding(3, 1, 3, 1);
            labelDate.Name = "labelDate";
            labelDate.Size = new Size(30, 13);
            labelDate.TabIndex = 12;
            labelDate.Text = "Date";
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.BackColor = Color.FromArgb(105, 105, 105);
            btnSave.HideText = false;
            btnSave.Location = new Point(400, 401);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(99, 22);
            btnSave.Status = CtrlNPicture.ctrlState.Normal;
            btnSave.TabIndex = 10;
            btnSave.Text = "Save";
            btnSave.ToolTipString = "";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnSaveAll
            // 
            btnSaveAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSaveAll.BackColor = Color.FromArgb(105, 105, 105);
            btnSaveAll.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnSaveAll.HideText = false;
            btnSaveAll.Location = new Point(400, 429);
            btnSaveAll.Name = "btnSaveAll";
            btnSaveAll.Size = new Size(99, 22);
            btnSaveAll.Status = CtrlNPicture.ctrlState.Normal;
            btnSaveAll.TabIndex = 11;
            btnSaveAll.Text = "Save selected";
            btnSaveAll.ToolTipString = "";
            btnSaveAll.Click += new EventHandler(btnSaveAll_Click);
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // btnPrintSelected
            // 
            btnPrintSelected.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnPrintSelected.BackColor = Color.FromArgb(105, 105, 105);
            btnPrintSelected.HideText = false;
            btnPrintSelected.Location = new Point(400, 373);
            btnPrintSelected.Name = "btnPrintSelected";
            btnPrintSelected.Size = new Size(99, 22);
            btnPrintSelected.Status = CtrlNPicture.ctrlState.Normal;
            btnPrintSelected.TabIndex = 13;
            btnPrintSelected.Text = "Print selected";
            btnPrintSelected.ToolTipString = "";
            btnPrintSelected.Click += new EventHandler(btnPrintSelected_Click_1);
            // 
            // CtrlScreenshot
            // 
            BackColor = Color.FromArgb(65, 65, 65);
            Controls.Add(splitContainer1);
            Name = "CtrlScreenshot";
            Size = new Size(776, 458);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            panelPic.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
