/*
 * Shows each playback camera as a row under its device in a tree grid drawn over a zoomable
 * 24-hour time graph, and drives one shared playback clock for all of them. A background worker
 * thread advances TimePlayer in passes about 40 ms apart, scaled by the chosen speed. It skips
 * gaps between recordings, moves to adjacent days and scrolls the graph as the clock moves. Mouse
 * clicks, the wheel, the calendar and the buttons pause the clock and seek every camera through
 * SetSelectStamp, and the control's own monitor keeps those seeks from overlapping a clock step.
 * Export start and stop marks are stored in PlaybackVariables and copied to every device node for
 * drawing. The export windows report ranges back through static events, which are attached in the
 * constructor and detached in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Devices;

using Quasaren.Controller.Interfaces;

using Quasaren.Devices.VirtualCamera;

using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.Controls;

using Quasaren.FileSystem.NPlayer_GUI.Nodes;
using TreeGridNode = Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridNode;

using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;

using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.FileSystem.NPlayer_GUI.Controls;
using Quasaren.Net.PlaybackServer.PlaybackCamera;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    using Day = Quasaren.Common.Base.Time.Day;
  public class TreePlayerDevices : Forms.FenvaZa.ControlBase, ISelectedElement, IControllerPlayerNavigator, IPlayer
  {
    /// <summary>
    /// Menu captions and the empty-container hint are public static strings, so the static
    /// constructor's translation pass can replace them. SetTexts copies the mark, transcode and
    /// no-camera texts onto the controls.
    /// </summary>
    public static string text_start_export_mark = "Export start mark";
    public static string text_end_export_mark = "Export end mark";
    public static string text_transcode2Avi = "Transcode and export to AVI";
    public static string text_fastexport2Avi = "Record Export (AVI)";
    public static string text_NoPlaybackCameraExist = "No playback camera exist";

    static TreePlayerDevices()
    {
      // Replaces the default static strings with translations before any instance reads them.
      Globalizator.Globalizator.TranslateStaticStrings(typeof(TreePlayerDevices), string.Empty);
      // Creates the shared hint window when the type is first used. The instance constructor
      // replaces it only when it is missing or has been disposed.
      StaticElement.PlayerFormHint = new FormHintIcon();
    }

    #region Thread
    /// <summary>
    /// Set once by OnLoad and never cleared. AsyncRefreshFillDay reads it to decide whether a
    /// background fill rebuild may run.
    /// </summary>
    private bool _loaded = false; 

    /// <summary>
    /// Worker thread that runs PlayerWorker; null whenever no worker exists. ThrStart creates it
    /// only when it is null, and ThrAbort joins it and sets it back to null.
    /// </summary>
    private System.Threading.Thread thr = null;
    #endregion Thread
    private Point lastMouseDown = new Point();     // pozycja myszy
    /// <summary>
    /// Value of TimePlayer at the end of the worker's previous pass. Comparing it with the new
    /// value is how the worker detects a change of hour or day, so any code that jumps the clock
    /// also resets it.
    /// </summary>
    private DateTime timeLastTimePlayer = System.DateTime.Now;
    /// <summary>
    /// Time that RefreshElements writes into the calendar. SetSelectStamp sets it before it posts
    /// that refresh to the UI thread.
    /// </summary>
    private DateTime RefreshElementsStamp = new DateTime();
    /// <summary>
    /// Graph time under the last mouse-down or graph seek. The start and stop mark menu items use
    /// it as the mark value, so a right click on the graph chooses where a mark goes.
    /// </summary>
    private DateTime lastMouseDown_dt = new DateTime();
    /// <summary>
    /// Last clock value that timer_player_Tick copied to the calendar, so the calendar is written
    /// only when the clock has moved.
    /// </summary>
    private DateTime lastTime = new DateTime();
    private string text_DeviceIsTooSlow = "Connection is too slow.";
    /// <summary>
    /// Backing field of TimePlayer, the shared playback clock. The worker thread and the UI thread
    /// both read and write it.
    /// </summary>
    private DateTime timePlayer = System.DateTime.Now;
    /// <summary>
    /// The worker advances the clock forward only while TimePlayer is at or below this bound.
    /// Nothing in this class changes it from its initial value.
    /// </summary>
    private DateTime allowMaxPlayerStamp = DateTime.MaxValue.AddDays(-1);
    /// <summary>
    /// Number of seconds that WaitForNextFrame passes to Time.IsTimeout when it compares the next
    /// recording time with the requested time.
    /// </summary>
    private const double BufforStep = 20;

    /// <summary>
    /// Backing field of CameraState. Play, PlayBackward and Pause are the states set in this class.
    /// </summary>
    private Quasaren.Common.Enums.Devices.ECameraState cameraState = ECameraState.Stop;
    /// <summary>
    /// State to resume into after a pause. Mouse-up, wheel release and SetLastCameraState act on it
    /// only when it is Play or PlayBackward.
    /// </summary>
    private Quasaren.Common.Enums.Devices.ECameraState lastCameraState = ECameraState.Stop;

    /// <summary>
    /// First hour shown on the graph, from 0 up to 24 minus the window size. UseNewStartHour and
    /// SetNewTimeSharing keep it equal to every DeviceNode's start hour and to hourControl1's.
    /// </summary>
    int startHour = 0;
    /// <summary>
    /// Speed multiplier from the speed control. The worker multiplies each pass's elapsed
    /// milliseconds by it, and values above 1 count as fast for ResetSpeedIfFast.
    /// </summary>
    double localSpeed = 1;
    public const ushort keyDownBit = 0x80;

    /// <summary>
    /// Base camera of the last camera row clicked with the left button. It decides whether the AVI
    /// and record export items are enabled.
    /// </summary>
    ICamera selectedCamera = null;
    /// <summary>
    /// True when any non-empty camera in the playback container is a remote player. BuildNodes
    /// recomputes it, and while it is true the worker holds the clock until the buffers fill.
    /// </summary>
    bool isRemote = false;

    /// <summary>
    /// Playback direction for the worker's clock and for the cameras. PlayForward, PlayReverse and
    /// SetPlaybackDirection set it.
    /// </summary>
    bool isForward = true;
    /// <summary>
    /// Day whose date part CalculateSelectedTime combines with the clicked hour. A click on the
    /// graph therefore always lands on this day.
    /// </summary>
    DateTime selectedInCalendar = System.DateTime.Now;
    public DateTime SelectedInCalendar
    {
      get { return selectedInCalendar; }
      // MinValue and MaxValue are used as "not set" markers elsewhere, so they are never stored as
      // the selected day.
      set { if ((value != DateTime.MinValue) & (value != DateTime.MaxValue)) selectedInCalendar = value; }
    }

    /// <summary>
    /// Visible hours per graph window, from the whole day (index 0, zoom x1) down to one hour
    /// (index 7, zoom x24). Every entry divides 24.
    /// </summary>
    private int[] TabTimeSharing = new int[8] { 24, 12, 8, 6, 4, 3, 2, 1 };
    /// <summary>
    /// Index into TabTimeSharing. Every zoom path clamps it to 0..7 before it reads the array.
    /// </summary>
    private int tabTimeSharingIndex = 0;
    /// <summary>
    /// Countdown for the alert panel. timer1 hides panel_info while the value is above 3 and counts
    /// it up by one each tick until it reaches 100, so the starting value of 100 keeps the panel
    /// hidden.
    /// </summary>
    int no_alert = 100;
    /// <summary>
    /// Last mouse position over the data area, stored by the mouse-move handler.
    /// </summary>
    Point ptOnLastmouseMove = new Point();

    /// <summary>
    /// Loop flag for PlayerWorker. ThrStart sets it before starting the thread, and ThrAbort clears
    /// it before joining.
    /// </summary>
    bool running = false;
    /// <summary>
    /// True from the first Shift+wheel notch until the next plain wheel event or key-up. This way
    /// the player pauses once at the start of a wheel scrub and resumes once at the end.
    /// </summary>
    bool wheelPlaybackPreview = false;
    /// <summary>
    /// Form passed to each new CameraNode.
    /// </summary>
    System.Windows.Forms.Form formParent = null;

    #region ProGressBar
    /// <summary>
    /// Time of the last full rebuild of the fill bars. MinValue makes the first timer tick run a
    /// full rebuild, because the gap to now is far more than 100 s.
    /// </summary>
    DateTime lastRefreshFillDay = DateTime.MinValue;
    protected void RefreshFillDay()
    {
      // TryEnter without a wait drops the refresh when one is already running, so timer ticks and
      // menu clicks never queue up behind a slow rebuild.
      if (System.Threading.Monitor.TryEnter(lockFillday))
      {
        try
        {
          lastRefreshFillDay = DateTime.Now;

          // Each DeviceNode rebuilds the fill of its own rows. Every top-level node is cast to
          // DeviceNode, and a failure ends up in the empty catch below.
          foreach (DeviceNode deviceNode in treeGridView1.Nodes)
            deviceNode.RefreshFillDay();

          // This runs on a pool thread, so the grid is repainted through BeginInvoke rather than
          // touched directly.
          BeginInvoke(new MethodInvoker(this.treeGridView1.Invalidate));
        }
        catch { }
        finally
        {
          System.Threading.Monitor.Exit(lockFillday);
        }
      }
    }

    /// <summary>
    /// Guards only RefreshFillDay. It is separate from the control's own monitor, so a fill rebuild
    /// never waits on the playback clock.
    /// </summary>
    object lockFillday = new object();

    protected void AsyncRefreshFillDay()
    {
      // Before OnLoad has set _loaded the control may have no handle yet, and the BeginInvoke
      // inside RefreshFillDay would fail.
      if (!_loaded)
        return;

      // Starts the rebuild on a pool thread and returns at once.
      Task.Run(() => RefreshFillDay());

    }

    protected void UpdateFillDay()
    {
      // The lighter per-node update. The timer runs it on the UI thread between full rebuilds.
      foreach (DeviceNode deviceNode in treeGridView1.Nodes)
        deviceNode.UpdateFillDay();

      treeGridView1.Invalidate();
    }

    private void timerRefresh_Tick(object sender, EventArgs e)
    {
      try
      {
        // Past 100 s since the last full rebuild of the fill bars a full rebuild runs in the
        // background; otherwise only the cheaper UpdateFillDay runs on the UI thread. With the
        // 10000 ms timer interval this means roughly every tenth tick rebuilds.
        if ((DateTime.Now - lastRefreshFillDay).TotalSeconds > 100)
          AsyncRefreshFillDay();
        else
          UpdateFillDay();
      }
      catch (Exception)
      { }
    }
    #endregion

    /// <summary>
    /// Loads images and colours, builds the tree from the playback container, sets the full-day
    /// zoom and clears the marks. It then attaches the static export events, and hooks Load last.
    /// </summary>
    public TreePlayerDevices()
    {
      // The static hint window is shared by all players and recreated when a previous player
      // disposed it.
      if (StaticElement.PlayerFormHint == null || StaticElement.PlayerFormHint.IsDisposed)
        StaticElement.PlayerFormHint = new FormHintIcon();

      InitializeComponent();
      try
      {
        ctrlNPicture_prev.BackColor = BasePalette.extra30;
        btnAddTime.BackColor = BasePalette.extra30;

        ctrlNPicture_StepBackOnlyOneFrame.BackColor = BasePalette.extra30;
        // Button images are read from the layout folder at run time and replace the designer's
        // resource images. If one file is missing, the exception skips the rest of this try block,
        // including the integrity menu setting.
        ctrlNPicture_StepBackOnlyOneFrame.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/BackFrameDisabled.png");
        ctrlNPicture_StepBackOnlyOneFrame.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/BackFrameEnabled.png");
        ctrlNPicture_StepBackOnlyOneFrame.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/BackFrameOver.png");
        ctrlNPicture_StepBackOnlyOneFrame.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/BackFrameSelected.png");


        ctrlNPicture1.BackColor = BasePalette.extra30;
        ctrlNPicture1.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/RePlayDisabled.png");
        ctrlNPicture1.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/RePlayEnabled.png");
        ctrlNPicture1.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/RePlayOver.png");
        ctrlNPicture1.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/RePlaySelacted.png");

        btnSubstractTime.BackColor = BasePalette.extra30;


        ctrlNPicture_stepNextOnlyOneFrame.BackColor = BasePalette.extra30;
        ctrlNPicture_stepNextOnlyOneFrame.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/NextFrameDisabled.png");
        ctrlNPicture_stepNextOnlyOneFrame.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/NextFrameNormal.png");
        ctrlNPicture_stepNextOnlyOneFrame.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/NextFrameOver.png");
        ctrlNPicture_stepNextOnlyOneFrame.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/NaxtFrameSelected.png");

        nButton_next.BackColor = BasePalette.extra30;

        ctrlNPicture_pause.BackColor = BasePalette.extra30;
        ctrlNPicture_pause.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PauseDisabled.png");
        ctrlNPicture_pause.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PauseEnabled.png");
        ctrlNPicture_pause.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PauseOver.png");
        ctrlNPicture_pause.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PauseSelected.png");

        ctrlNPicture_play.BackColor = BasePalette.extra30;
        ctrlNPicture_play.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PlayDisabled.png");
        ctrlNPicture_play.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PlayEnabled.png");
        ctrlNPicture_play.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PlayOver.png");
        ctrlNPicture_play.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + @"player/PlaySelected.png");

        // In client mode the integrity check item is hidden.
        if (Quasaren.Common.Root.IsClientMode)
          checkIntegrityOfRecordsToolStripMenuItem.Visible = false;
        else
          checkIntegrityOfRecordsToolStripMenuItem.Visible = true;


      }
      catch (Exception)
      { }


      InitializeControlsColors();

      if (treeGridView1.DefaultCellStyle != null)
        treeGridView1.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
      // The calendar is set to the current time here and again after SetTexts.
      pCalendar1.Stamp = System.DateTime.Now;

      StaticElement.PlayerFormHint.Height = 30;
      StaticElement.PlayerFormHint.Width = 120;

      treeGridView1.Resize += new EventHandler(treeGridView1_Resize);
      treeGridView1.VScroll.VisibleChanged += new EventHandler(VScroll_VisibleChanged);

      // The label first shows the hour count; SetNewTimeSharing below overwrites it with the zoom
      // text.
      label_TimeSharing.Text = TabTimeSharing[tabTimeSharingIndex].ToString();

      // Index 0 is the 24 h window, so GetMinStartHour clamps 0 to 0 and the view starts at
      // midnight.
      UseNewStartHour(GetMinStartHour(0, TabTimeSharing[tabTimeSharingIndex]));

      // Builds the device tree from the playback container. With no cameras the player timer, the
      // alert timer and the worker are stopped.
      ReloadEverythig();

      // The grid and the hour header share one wheel handler, so Ctrl and Shift wheel work over
      // both.
      treeGridView1.MouseWheel += new MouseEventHandler(treeGridView1_MouseWheel);
      hourControl1.MouseWheel += new MouseEventHandler(treeGridView1_MouseWheel);

      nToolStripMenuItemRefresh.Text = StaticTexts.text_refresh;

      // Without either export permission, the context menu holding the mark and export items is
      // removed entirely.
      if (IsExportActive() || IsExportRemoteActive())
      {
      }
      else
      {
        nContextMenu1.Visible = false;
        treeGridView1.ContextMenuStrip = null;
      }

      //Specific for QUASAREN_PLAYER_SW
      if (Root.AppName == "NMSplayer")
      {
        nToolStripMenuItem_ExportTo_AVI.Visible = false;
        nToolStripMenuItemRefresh.Visible = false;
        nToolStripSeparator1.Visible = false;
      }

      SetTexts();

      pCalendar1.Stamp = System.DateTime.Now;
      // Resets to the full-day window after the tree is built, and pushes that window and the
      // start hour to every node created above.
      tabTimeSharingIndex = 0;
      SetNewTimeSharing(TabTimeSharing[tabTimeSharingIndex]);

      // Subscribes to the static export events; Dispose removes these handlers again.
      AttachEvents();

      // Both marks are sent to the nodes as MinValue, which the rest of this class treats as an
      // unset mark.
      SetStopExportStamp(System.DateTime.MinValue);
      SetStartExportStamp(System.DateTime.MinValue);

      // The DAT export item is set here from test mode, but UpdateContextMenu sets it again from
      // the cameras' device types each time the menu opens.
      if (Quasaren.Common.Static.Version.TestMode)
      {
        recordExportDATToolStripMenuItem.Visible = true;
      }
      else
      {
        recordExportDATToolStripMenuItem.Visible = false;
      }

      // The hour header is resized again when the control loads.
      Load += new EventHandler(TreePlayerDevices_Load);
    }
    /// <summary>
    /// Applies palette colours to the zoom buttons and menu items. It runs outside the
    /// constructor's try block, so it still runs when an image file is missing.
    /// </summary>
    private void InitializeControlsColors()
    {
      ctrlNPicture_minus.BackColor = BasePalette.extra30;
      ctrlNPicture_plus.BackColor = BasePalette.extra30;

      nToolStripMenuItem_StartExportStamp.OffSecondColorFont = BasePalette.extra30;
      nToolStripMenuItem_StopExportStamp.OffSecondColorFont = BasePalette.extra30;
      nToolStripMenuItem_ExportTo_AVI.OffSecondColorFont = BasePalette.extra30;
      nToolStripMenuItem_FastExport.OffSecondColorFont = BasePalette.extra30;
      nToolStripMenuItemRefresh.OffSecondColorFont = BasePalette.extra30;

      labelNoCameraInPlayback.ForeColor = Color.Red;
    }
    private delegate void EnableExportMarks(object _sender, EventArgs _e);
    void AviBackup_ExportFinishedEvent(object sender, EventArgs e)
    {
      // Export-finished events may arrive from a worker thread, so they are marshalled to the UI
      // thread before the menu is touched.
      if (InvokeRequired)
        Invoke(new EnableExportMarks(AviBackup_ExportFinishedEvent), new Object[] { sender, e });
      else
      {
        this.nToolStripMenuItem_StartExportStamp.Enabled = true;
        this.nToolStripMenuItem_StopExportStamp.Enabled = true;
      }
    }
    /// <summary>
    /// Disables both mark items while an export runs, so the range cannot be changed until the
    /// finished event enables them again.
    /// </summary>
    void AviBackup_ExportStartedEvent(object sender, EventArgs e)
    {
      this.nToolStripMenuItem_StartExportStamp.Enabled = false;
      this.nToolStripMenuItem_StopExportStamp.Enabled = false;
    }
    /// <summary>
    /// A range set in an export window is mirrored here by replaying the menu clicks with
    /// lastMouseDown_dt set. MinValue and MaxValue ends are skipped.
    /// </summary>
    void AviBackup_ExportRangeChangedEvent(object sender, EventArgs e)
    {
      AviExportRangeChangedEventArgs p = e as AviExportRangeChangedEventArgs;
      if (p != null)
      {
        if ((p.TimeFrom > DateTime.MinValue) && (p.TimeFrom < DateTime.MaxValue))
        {
          this.lastMouseDown_dt = p.TimeFrom;
          // Null sender and args are enough, because the click handlers read only
          // lastMouseDown_dt.
          this.nToolStripMenuItem_StartExportStamp_Click(null, null);
        }

        if ((p.TimeTo > DateTime.MinValue) && (p.TimeTo < DateTime.MaxValue))
        {
          this.lastMouseDown_dt = p.TimeTo;
          this.nToolStripMenuItem_StopExportStamp_Click(null, null);
        }

        this.treeGridView1.Invalidate();
      }
    }

    void VScroll_VisibleChanged(object sender, EventArgs e)
    {
      UpdateHourControlSize();
    }

    void treeGridView1_Resize(object sender, EventArgs e)
    {
      UpdateHourControlSize();
    }

    private void TreePlayerDevices_Load(object sender, EventArgs e)
    {
      UpdateHourControlSize();
    }

    /// <summary>
    /// Resizing the grid, showing or hiding its scroll bar, and loading the control all set the
    /// hour header to the data column's width, so the header scale and the bars stay aligned.
    /// </summary>
    private void UpdateHourControlSize()
    {
      // The extra pixel matches the width set by the column-width handler.
      hourControl1.Width = ColumnData.Width + 1;
      hourControl1.Invalidate();
    }

    DateTime TimePlayer
    {
      get { return timePlayer; }
      // A time is stored only if the user may view that day and it is not one of the
      // MinValue/MaxValue markers. Otherwise the old value silently stays.
      set { if (IsAllowDate(value)) if ((value != DateTime.MinValue) && (value != DateTime.MaxValue)) timePlayer = value; }
    }

    protected bool AllowSkip
    {
      get
      {
        // True only when skip mode is on and playback is not paused.
        return ((PlayerCell.SkipMode == false) || (this.CameraState == Quasaren.Common.Enums.Devices.ECameraState.Pause)) == false;
      }
    }

    /// <summary>
    /// Playback clock loop, run on its own background thread until running is cleared. Each pass
    /// moves TimePlayer by the wall-clock time since the last pass multiplied by localSpeed, then
    /// sleeps 40 ms. Example: 40 ms passed at speed 4 moves the clock 160 ms.
    /// </summary>
    void PlayerWorker() // Wewnątrz funkcja będąca na oddzielnym wątku
    {
      DateTime dt = System.DateTime.Now; // wskazuje aktualny czas wątku
      timeLastTimePlayer = TimePlayer; // ustawia zmienną na aktualnoć dla wątku

      // Draws the player line at the starting time before the first step.
      SetPlayerLine(TimePlayer);

      bool waitForStreamIndex = true; // waiting to prefill

      while (running)
      {
        // While paused or disabled the reference times keep being reset, so resuming does not add
        // the whole paused span to the clock in a single step.
        if ((this.CameraState == Quasaren.Common.Enums.Devices.ECameraState.Pause) || (this.Enabled == false))
        {
          Thread.Sleep(100);
          dt = System.DateTime.Now;
          timeLastTimePlayer = TimePlayer;
        }
        else
        {
          // The same monitor guards SetSelectStamp, SelectDay and the graph moves, so a seek from
          // the UI never interleaves with a clock step.
          lock (this) // locked only in worker thread
          {
            try
            {
              // t_jump ends this pass's time interval, and at the bottom of the pass it becomes
              // the start of the next one.
              DateTime t_jump = DateTime.Now;
              long ticks = t_jump.Ticks;
              bool jumped = false;

              // Wall-clock milliseconds since the last pass, normally about 40 plus the pass's own
              // work. Example: 45 ms at speed 2 moves the clock 90 ms forward or back.
              int msPassed = (int)(t_jump - dt).TotalMilliseconds;

              bool allCamerasStopped = true;

              // One snapshot of the camera nodes is used for the whole pass.
              List<CameraNode> lstCameras = GetCameraNodes();

              foreach (CameraNode node in lstCameras)
              {
                if (node.Camera.State != Quasaren.Common.Enums.Devices.ECameraState.Stop)
                {
                  allCamerasStopped = false;
                  break;
                }
              }

              // When every camera has stopped, the player pauses itself instead of advancing a
              // clock with nothing behind it.
              if (allCamerasStopped)
                Pause();

              if (isForward)
              {
                // For remote playback at normal speed or slower, the clock is held while any
                // playing camera still has too little buffered. It needs 90 to start or restart
                // and only 10 to keep going, which gives hysteresis so playback does not stutter
                // at one threshold.
                if (isRemote && (Speed <= 1.0))
                {
                  int streamIndex = 0;

                  if (waitForStreamIndex)
                    streamIndex = 90;
                  else
                    streamIndex = 10;

                  // Cleared before the scan. Any camera that is still short sets it again, and
                  // then the next pass uses the threshold of 90.
                  waitForStreamIndex = false;

                  foreach (CameraNode node in lstCameras)
                  {
                    VirtualCamera p = node.Camera as VirtualCamera;
                    if (p != null)
                    {

                      if ((p.GetBufferFill() < streamIndex) && (p.IsDownloading) && (p.State == ECameraState.Play))
                      {
                        waitForStreamIndex = true;
                        break;
                      }

                      // A camera that is not ready also holds the clock, unless its state is
                      // NoRecord, because then it will never become ready.
                      if ((!p.IsReady) && (p.State != ECameraState.NoRecord))
                      {
                        waitForStreamIndex = true;
                        break;
                      }
                    }
                  }

                  // jumped here only stops the normal time advance, so the clock stands still
                  // while buffering.
                  jumped = waitForStreamIndex;
                }


                if (TimePlayer <= allowMaxPlayerStamp)
                {
                  // With skipping on, gaps longer than 2 s up to the next recording are jumped
                  // over. The clock lands 1 s before that recording so its start is not cut off.
                  // With no recording left today, the next day that has recordings is selected.
                  if (AllowSkip)
                  {
                    // GetMinTime gives the earliest next recording across the cameras. Example:
                    // clock at 10:00:00 and the next recording at 10:05:00, which is more than 2 s
                    // ahead, so the clock jumps to 10:04:59.
                    DateTime minTime = GetMinTime(this.TimePlayer);
                    if (minTime != DateTime.MaxValue)
                    {
                      if ((TimePlayer.AddSeconds(2)) < minTime)
                      {
                        TimePlayer = minTime.AddSeconds(-1);
                        jumped = true;
                      }
                    }
                    else
                    {
                      // When no recording is left today, the next calendar day with recordings is
                      // selected. If none exists or it fails to load, the clock keeps running from
                      // where it is.
                      if (!this.SelectNextAvailableDay())
                      {
                      }
                    }
                  }

                  if (!jumped)
                    TimePlayer = TimePlayer.AddMilliseconds(msPassed * localSpeed);
                }

              }
              else
              {
                try
                {
                  // Mirror of the forward skip: the clock lands 1 s after the end of the previous
                  // recording, and the previous day is tried when none is left.
                  if (AllowSkip)
                  {
                    // Example: clock at 10:05:00 and the previous recording ending at 10:00:00, so
                    // the clock jumps to 10:00:01.
                    DateTime maxTime = GetMaxTime(this.TimePlayer);
                    if (maxTime != DateTime.MinValue)
                    {
                      if ((TimePlayer.AddSeconds(-2)) > maxTime)
                      {
                        TimePlayer = maxTime.AddSeconds(1);
                        jumped = true;
                      }
                    }
                    else
                    {
                      if (!this.SelectPrevAvailableDay())
                      {
                      }
                    }
                  }
                  if (!jumped)
                    TimePlayer = TimePlayer.AddMilliseconds(-(msPassed * localSpeed));
                }
                catch
                {
                }
              }

              // When the clock crosses into an adjacent day, the graph is moved and the day is
              // reloaded. The view is then recentred so the first (forward) or last (backward)
              // recording sits half a window from the left edge. Example: window 8 h, first
              // recording at 09:xx gives start hour 5.
              if (timeLastTimePlayer.Day != TimePlayer.Day)
              {
                bool isPrevDay = false;
                bool isNextDay = false;

                // Day-of-month numbers are compared, not full dates. Across a month boundary (31
                // to 1) neither branch matches, so the day is still reloaded but the graph is not
                // moved or recentred.
                if ((timeLastTimePlayer.Day + 1) == TimePlayer.Day)
                {
                  TimerGrafNext();
                  isNextDay = true;
                }
                else if ((timeLastTimePlayer.Day - 1) == TimePlayer.Day)
                {
                  TimerGrafPrev();
                  isPrevDay = true;
                }

                SelectDay(TimePlayer);
                // Waits up to 5 s for every camera to report the new day before the min and max
                // recording times are read. Without the wait they would still come from the old
                // day.
                WaitWhileDataLoading(5000);

                if (isPrevDay)
                {
                  DateTime timeMax = this.GetMaxTime(this.TimePlayer);
                  // Integer division halves the window. Example: a 6 h window with the last
                  // recording at 22:xx gives 19, which UseNewStartHour clamps to 18 so the view
                  // ends at 24.
                  int hour = (timeMax.Hour - Convert.ToInt32(TabTimeSharing[tabTimeSharingIndex] / 2));
                  UseNewStartHour(hour);
                }
                else if (isNextDay)
                {
                  DateTime timeMin = GetMinTime(TimePlayer);
                  int hour = (timeMin.Hour - Convert.ToInt32(TabTimeSharing[tabTimeSharingIndex] / 2));
                  UseNewStartHour(hour);
                }
              }
              else
              {
                if (timeLastTimePlayer.Hour != TimePlayer.Hour)
                {
                  // Inside one day, the graph scrolls by an hour only when the clock leaves the
                  // last visible hour (forward) or the first visible hour (backward).
                  if (((timeLastTimePlayer.Hour + 1) == TimePlayer.Hour) && (IsLastHourOnGraph(timeLastTimePlayer.Hour)))
                    TimerGrafNext();
                  else if (((timeLastTimePlayer.Hour - 1) == TimePlayer.Hour) && (IsFirstHourOnGraph(timeLastTimePlayer.Hour)))
                    TimerGrafPrev();
                }
              }

              // Each pass sends the new clock to the nodes, which keep their own min and max
              // player stamps.
              SetMinMaxPlayerStamp(TimePlayer);

              dt = t_jump; // set next thread time
              timeLastTimePlayer = TimePlayer; //ustaw aktualny czas na  zmiennej
              Thread.Sleep(40);
            }
            catch (Exception)
            {
              // After an error the pass is retried 10 ms later with dt unchanged, so the next step
              // also counts the time of the failed pass.
              Thread.Sleep(10);
            }
          }
        }
      }
    }

    /// <summary>
    /// Join blocks until the worker sees running == false and leaves its loop. A call from the
    /// worker thread itself would therefore never return.
    /// </summary>
    void ThrAbort()
    {
      running = false;

      if (thr != null)
        thr.Join();
      // Cleared so that ThrStart can create a new worker later.
      thr = null;
    }

    /// <summary>
    /// Does nothing if a worker already exists, so repeated Play presses never start a second
    /// clock.
    /// </summary>
    void ThrStart()
    {
      if (thr == null)
      {
        // running must be true before Start, or the new worker would leave its loop at once.
        running = true;
        ThreadStart thrDel = new ThreadStart(PlayerWorker);
        thr = new Thread(thrDel);
        thr.IsBackground = true;       // thread will be killed on exit
        thr.Start();
      }
    }

    /// <summary>
    /// True in every state except Pause, Stop included. Seeks pass it on to the nodes as the
    /// on-play flag.
    /// </summary>
    bool IsPlaying
    {
      get { return (this.CameraState == Quasaren.Common.Enums.Devices.ECameraState.Pause) == false; }
    }

    private void SetTexts()
    {
      labelSpeed.Text = StaticTexts.text_speed;
      nToolStripMenuItem_FastExport.Text = StaticTexts.text_RecordExportAvi;
      nToolStripMenuItem_ExportTo_AVI.Text = text_transcode2Avi;
      recordExportToolStripMenuItem.Text = StaticTexts.text_RecordExportQuasaren;
      recordExportDATToolStripMenuItem.Text = StaticTexts.text_RecordExportDat;
      nToolStripMenuItem_StartExportStamp.Text = text_start_export_mark;
      nToolStripMenuItem_StopExportStamp.Text = text_end_export_mark;

      checkBox_skip.Text = StaticTexts.text_skip;

      labelNoCameraInPlayback.Text = text_NoPlaybackCameraExist + Environment.NewLine + StaticTexts.text_PleaseDragStreamOnVideoWindowToPlayback;
    }

    /// <summary>
    /// Goes through root, login, user and owner group in turn; any missing link means no export
    /// permission.
    /// </summary>
    private bool IsExportActive()
    {
      if (Root.BaseQuasarenRoot == null)
        return false;
      else if (Root.BaseQuasarenRoot.CurrentLogin == null)
        return false;
      else if (Root.BaseQuasarenRoot.CurrentLogin.User == null)
        return false;
      else if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null)
        return false;

      if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportActive)
        return true;

      return false;
    }

    private bool IsExportRemoteActive()
    {
      if (Root.BaseQuasarenRoot == null)
        return false;
      else if (Root.BaseQuasarenRoot.CurrentLogin == null)
        return false;
      else if (Root.BaseQuasarenRoot.CurrentLogin.User == null)
        return false;
      else if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null)
        return false;

      if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportRemoteActive)
        return true;

      return false;
    }

    /// <summary>
    /// On the hour header the header width is the scale. On the grid the device-name column is
    /// taken off first, so both give the same hour for the same horizontal position.
    /// </summary>
    private double GetMouseHour(System.Windows.Forms.MouseEventArgs e)
    {
      // Columns[1] is the data column, whose width is the scale on the grid.
      double width = treeGridView1.Columns[1].Width;
      double mouseX = e.Location.X;

      if (base.ActiveControl == hourControl1)
      {
        width = hourControl1.Width;
      }
      else
      {
        if ((treeGridView1.Columns[0].Visible))
          mouseX = mouseX - this.treeGridView1.Columns[0].Width;
      }

      // Example: width 600, x 150, window 8 h, start 4 give 0.25 * 8 + 4 = 6.0.
      double percentX = mouseX / width;
      int timeSharing = TabTimeSharing[tabTimeSharingIndex];
      double hoursVal = percentX * timeSharing;
      return startHour + hoursVal;
    }

    public static bool IsKeyPressed(Keys key)
    {
      // The key counts as down when keyDownBit is set in the state returned by GetKeyState.
      ushort result = GetKeyState((int)key);
      return ((result & keyDownBit) == keyDownBit);
    }

    [DllImport("user32.dll")]
    public static extern ushort GetKeyState(int nVirtKey);

    #region Custom Properties

    public Form FormParent
    {
      get { return formParent; }
      set { formParent = value; }
    }

    /// <summary>
    /// Wraps the date in a Day and asks the account permissions whether that day may be played
    /// back. The TimePlayer setter and the day-step buttons depend on this check.
    /// </summary>
    public bool IsAllowDate(DateTime date)
    {
      Day day = new Day();
      day.DayStamp = date;

      return Quasaren.Common.Base.Accounts.Permission.UserPermisions.IsDayAllowedInPlayback(day, null);
    }
    #endregion

    #region Methods
    int Column1Width
    {
      get
      {
        // The extra 2 pixels are part of the offset used whenever a mouse x is turned into a
        // fraction of the data column.
        return ColumnDevices.Width + 2;
      }
    }

    private int GetDeviceIndex(IDevice dev)
    {
      // Position of the device in the global device list; the tree's device order follows it.
      return Root.BaseQuasarenRoot.Devices.Devices.IndexOf(dev);
    }

    /// <summary>
    /// Returns the existing node for the device. Otherwise it creates one and inserts it after the
    /// nodes whose devices come earlier in the global device list, so the tree keeps that order.
    /// </summary>
    private DeviceNode GetDeviceNode(IDevice dev)
    {
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
      DeviceNode int_devNode = null;

      int int_index = 0;

      int dev_index = this.GetDeviceIndex(dev);

      while (enumerator.MoveNext())
      {
        int_devNode = enumerator.Current as DeviceNode;
        if ((int_devNode != null) && (int_devNode.Device == dev))
          return int_devNode;

        // After the loop, int_index is one past the last node whose device comes earlier. Example:
        // existing devices at global indexes 0 and 3 and a new device at 2 give insertion at 1.
        if (this.GetDeviceIndex(int_devNode.Device) < dev_index) // get points to place new device
          int_index = treeGridView1.Nodes.IndexOf(int_devNode) + 1;
      }

      // Create nodes for unknown device
      int_devNode = new DeviceNode(this, dev, treeGridView1);

      treeGridView1.Nodes.Insert(int_index, int_devNode); // insert new device node in properiate area

      return int_devNode;
    }

    private void AddDatesToCalendar(List<DateTimeAndCount> dates)
    {
      if (dates == null)
        return;

      pCalendar1.AddDates(dates);
    }

    /// <summary>
    /// Camera nodes are ordered by the camera's position in its device. A new node takes over the
    /// current zoom, start hour, speed, time, direction and export marks, so it joins the playback
    /// in step.
    /// </summary>
    private void AddCamera(IVirtualCamera vCam, DeviceNode devNode)
    {
      int int_index = 0;
      // Position of the camera in its device's Cameras list, used to order camera rows the same
      // way device rows are ordered.
      int camIndex = (devNode.Device as IDeviceVideo).Cameras.IndexOf(vCam.BaseCamera);
      CameraNode camNode = null;

      // Find CameraNode
      foreach (CameraNode node in devNode.Nodes)
      {
        if (node.Camera == vCam)
        {
          camNode = node;
          break;
        }
        else if ((devNode.Device as IDeviceVideo).Cameras.IndexOf(node.Camera.BaseCamera) < camIndex)
          int_index = devNode.Nodes.IndexOf(node) + 1;
      }

      int localTimeSharing = TabTimeSharing[tabTimeSharingIndex];

      if (camNode == null)
      {
        camNode = new CameraNode(this, localTimeSharing, vCam, treeGridView1, SelectedInCalendar, this.formParent);
        camNode.StartHour = startHour;
        // The camera's Player is pointed at this control when its node is created.
        vCam.Player = this;

        camNode.SetNewSpeed(localSpeed);

        // Seeks the new node to the current clock. Whether the player timer is running is passed
        // as the on-play flag.
        camNode.SelectedStamp(TimePlayer, timer_player.Enabled, isForward);

        camNode.StopExportStamp = StopExportStamp;
        camNode.StartExportStamp = StartExportStamp;

        devNode.Nodes.Insert(int_index, camNode);
      }
    }

    private void UpdateListOfDays()
    {
      IEnumerator<IVirtualCamera> enumerator = Root.PlaybackContainer.GetEnumerator();
      List<DateTimeAndCount> dateEntries = new List<DateTimeAndCount>();

      try
      {
        foreach (IVirtualCamera camera in Root.PlaybackContainer)
        {
          // Dates from all cameras are appended into one list; the same day reported by several
          // cameras is passed on as several entries.
          List<DateTimeAndCount> dates = camera.GetRecordedDate();
          if (dates != null)
          {
            foreach (DateTimeAndCount dtac in dates)
            {
              dateEntries.Add(dtac);
            }
          }
        }

        // The reset comes after every camera has been read, so an exception while reading leaves
        // the old calendar days in place.
        pCalendar1.Reset();
        pCalendar1.AddDates(dateEntries);
      }
      catch (Exception)
      {
      }
    }

    private System.DateTime GetMinDate()
    {
      return pCalendar1.GetMinDate();
    }

    private System.DateTime GetMaxDate()
    {
      return pCalendar1.GetMaxDate();
    }

    /// <summary>
    /// The clock thread is stopped before the nodes are cleared, so it never iterates a tree being
    /// rebuilt.
    /// </summary>
    private int RebuildDevices()
    {
      // Stops the worker and both timers and disables the control before the tree is cleared.
      // RefreshList enables it again only if nodes remain.
      ThrAbort();

      timerRefresh.Stop();
      timer1.Stop();

      treeGridView1.Nodes.Clear();
      pCalendar1.Reset();

      Enabled = false;

      return RefreshList();

    }

    /// <summary>
    /// Drops nodes whose camera left the playback container, adds nodes for new ones (empty
    /// placeholders are skipped) and removes devices left with no cameras. Returns the number of
    /// real cameras.
    /// </summary>
    public int BuildNodes()
    {
      int result = 0;
      // Computed locally during the scan and copied into the field at the end.
      bool isRemote = false;

      if (Root.BaseQuasarenRoot != null)
      {
        List<CameraNode> lstExistingNodes = GetCameraNodes();
        List<CameraNode> removeNodes = new List<CameraNode>();

        foreach (CameraNode camNode in lstExistingNodes)
        {
          if (!Quasaren.Common.Root.PlaybackContainer.Exist(camNode.Camera))
            removeNodes.Add(camNode);
        }

        foreach (CameraNode camNode in removeNodes)
        {
          lstExistingNodes.Remove(camNode);
          camNode.Parent.Nodes.Remove(camNode);
        }

        foreach (IVirtualCamera vCam in Root.PlaybackContainer)
        {
          // A device node is created even for an empty placeholder camera; if it ends up with no
          // cameras, the cleanup below removes it.
          DeviceNode devNode = GetDeviceNode(vCam.Device as IDevice);
          if (!(vCam is EmptyVirtualCamera))
          {
            ++result;
            AddCamera(vCam, devNode);

            if (vCam.IsRemotePlayer)
              isRemote = true;
          }
        }

        // remove device nodes with no cameras
        List<TreeGridNode> lstRemove = new List<TreeGridNode>();

        // Example: a device whose only camera was removed above now has no child nodes and is
        // dropped.
        foreach (TreeGridNode deviceNode in treeGridView1.Nodes)
          if (deviceNode.Nodes.Count == 0)
            lstRemove.Add(deviceNode);

        foreach (TreeGridNode deviceNode in lstRemove)
          treeGridView1.Nodes.Remove(deviceNode);
      }


      this.isRemote = isRemote;

      // Reading recorded days may be slow, so the calendar is filled in the background.
      Task.Run(() => UpdateListOfDays());

      return result;
    }

    /// <summary>
    /// Speeds above 1 are offered only while the camera count is within the smallest SpeedLimit set
    /// for the playback cameras. Past that the slider is capped at 1.
    /// </summary>
    public int RefreshList()
    {
      int result = BuildNodes();

      // Pausing here also resets any fast speed before the slider's scale is recomputed.
      Pause();

      // Example: if the least SpeedLimit is 4, three cameras may use up to the least Range value,
      // while five cameras cap the slider at 1.
      int maxSpeed = 10;
      int camerasCount = GetCameraNodes().Count;

      if (camerasCount <= Root.PlaybackContainer.GetLeastValueOfPlaybackSetupField(PlaybackSetupField.SpeedLimit))
        maxSpeed = Root.PlaybackContainer.GetLeastValueOfPlaybackSetupField(PlaybackSetupField.Range);
      else
        maxSpeed = 1;

      speedControl1.SetAvailableSpeeds(Root.PlaybackContainer.GetCommonSpeeds());
      speedControl1.SetSpeedScale(maxSpeed); // set range for speed slider

      DateTime minDate = GetMinDate();
      DateTime maxDate = GetMaxDate();

      if (treeGridView1.Nodes.Count > 0)
      {
        Enabled = true;
        timerRefresh.Start();
        timer1.Start();

        // Rebuilds the shared export camera list from the current rows.
        SetCameraForExport();
      }
      else
      {
        // With no cameras left the export marks are cleared as well, so an old range is not reused
        // later.
        timerRefresh.Stop();
        timer1.Stop();
        pCalendar1.Reset();
        Enabled = false;

        StartExportStamp = DateTime.MinValue;
        StopExportStamp = DateTime.MinValue;
      }

      // A full fill rebuild follows every list refresh; it is skipped until the control has
      // loaded.
      AsyncRefreshFillDay();

      return result;
    }

    /// <summary>
    /// Clamps a start hour so the window still ends by midnight. Example: sharing 8 and val 20 give
    /// 16, so the view covers 16..24.
    /// </summary>
    int GetMinStartHour(int val, int sharing)
    {
      int valMax = 24 - sharing;

      if (valMax < val)
        return valMax;
      return val;
    }

    /// <summary>
    /// A negative start is ignored rather than clamped to 0. Callers that centre on an early hour
    /// (e.g. hour 1 with a 6 h window gives -2) leave the view where it was.
    /// </summary>
    void UseNewStartHour(int val)
    {
      if (val < 0)
        return;

      // Example: an 8 h window and val 18 give 16.
      val = GetMinStartHour(val, TabTimeSharing[tabTimeSharingIndex]);

      // Every device node, the hour header and the startHour field get the same value, so the bars
      // and the header scale agree.
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();

      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
          devNode.StartHour = val;
      }

      hourControl1.StartHour = val;
      startHour = val;
      treeGridView1.Invalidate();
      hourControl1.Invalidate();
    }


    private void treeGridView1_Paint(object sender, PaintEventArgs e)
    {
      try
      {
        // Checked on each grid paint as well as on the control's own paint.
        CheckIsSomeCameraInPlayback();

        // The line spans the data column from the top down to the bottom of the displayed rows,
        // but is drawn only while the left button is held with the cursor anywhere over the data
        // column's full height.
        Rectangle updateCell = new Rectangle(Column1Width, 0, ColumnData.Width, treeGridView1.Rows.GetRowsHeight(DataGridViewElementStates.Displayed) + 1);
        Rectangle updateCellArea = new Rectangle(Column1Width, 0, ColumnData.Width, treeGridView1.Height);

        // Screen cursor position converted into grid coordinates.
        Point pt_f = treeGridView1.PointToClient(Cursor.Position);

        if ((int)MouseButtons == (int)MouseButtons.Left)
          if (updateCellArea.Contains(pt_f) == true)
            DrawMousePosition(e.Graphics, updateCell, pt_f);
      }
      catch (Exception)
      { }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      CheckIsSomeCameraInPlayback();
      base.OnPaint(e);
    }

    private void CheckIsSomeCameraInPlayback()
    {
      try
      {
        if (Root.BaseQuasarenRoot != null)
        {
          // An empty container shows the hint and rebuilds once. The rebuild happens only when the
          // label turns visible, so repaints do not rebuild again and again.
          if (Root.PlaybackContainer.Count <= 0)
          {
            if (!labelNoCameraInPlayback.Visible)
            {
              labelNoCameraInPlayback.Visible = true;
              RefreshList();
            }
          }
          else
            if (labelNoCameraInPlayback.Visible)
            labelNoCameraInPlayback.Visible = false;
        }
      }
      catch (Exception)
      {}
    }

    /// <summary>
    /// True as soon as one camera's device has this device type. UpdateContextMenu shows the DAT
    /// export item only then.
    /// </summary>
    private bool CheckIsNvr7kPlayback()
    {
      var lstNode = GetCameraNodes();
      foreach (CameraNode cameraNode in lstNode)
      {
        IDevice device = cameraNode.Camera.Device as IDevice;
        if (device.Type == DeviceType.NVR_UNV_NT5V_7k_ethernet)
          return true;
      }

      return false;
    }

    /// <summary>
    /// One device with remote PAK disabled is enough to disable the record export item.
    /// </summary>
    private bool CheckIfPAKHasToBeBlocked()
    {
      var lstNode = GetCameraNodes();

      bool isBlocked = false;

      foreach (CameraNode cameraNode in lstNode)
      {
        IDevice device = cameraNode.Camera.Device as IDevice;
        if (device.RemotePAKEnabled == false)
        {
          isBlocked = true;
          break;
        }
      }

      return isBlocked;
    }

    private void RefreshElements()
    {
      // Refresh repaints the grid at once, and the Invalidate calls queue the grid and the hour
      // header for another paint.
      treeGridView1.Refresh();
      treeGridView1.Invalidate();
      hourControl1.Invalidate();

      // The calendar shows the stamp of the last seek.
      pCalendar1.Stamp = this.RefreshElementsStamp;
    }

    private void AsRefreshElements()
    {
      // Posts the refresh to the UI thread and returns at once, so pool threads can call it.
      BeginInvoke(new ThreadStart(RefreshElements));
    }

    private delegate void SetSelectStampDelegate(DateTime stamp, bool onPlay);

    /// <summary>
    /// Seeks every camera to one time. Waiting at most 200 ms for the monitor avoids deadlocking
    /// with the worker; if it times out, the seek is dropped. TimePlayer is set both before and
    /// after the node update because node code may read it meanwhile.
    /// </summary>
    private void SetSelectStamp(DateTime stamp, bool onPlay)
    {
      if (Monitor.TryEnter(this, 200))
      {
        try
        {
          IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
          TimePlayer = stamp;
          SelectedInCalendar = stamp;

          while (enumerator.MoveNext())
          {
            DeviceNode devNode = enumerator.Current as DeviceNode;
            // The on-play flag tells each node whether playback continues after the seek, and
            // isForward gives the direction it seeks in.
            if (devNode != null)
              devNode.SelectedStamp(stamp, onPlay, isForward);
          }

          TimePlayer = stamp;
          SelectedInCalendar = stamp;
          RefreshElementsStamp = stamp;
          SetMinMaxPlayerStamp(stamp);

          // UI repaint is posted, since this method is also called from pool threads.
          AsRefreshElements();
        }
        catch (Exception)
        { }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Called from the worker thread at its start and from SelectDay. Each device node draws its
    /// own line.
    /// </summary>
    internal void SetPlayerLine(DateTime value)
    {
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
          devNode.SetPlayerLine(value);
      }
    }



    /// <summary>
    /// The monitor is re-entrant, so this call does not block when the worker makes it while
    /// already holding the lock.
    /// </summary>
    private void SetMinMaxPlayerStamp(DateTime stamp)
    {
      lock (this)
      {
        IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
        while (enumerator.MoveNext())
        {
          DeviceNode devNode = enumerator.Current as DeviceNode;
          if (devNode != null)
            devNode.SetMinMaxPlayerStamp(stamp);
        }
      }
    }

    /// <summary>
    /// Checks hours hourFrom to hourTo inclusive and ignores indexes outside 0..23. Example: 22 to
    /// 25 checks only hours 22 and 23.
    /// </summary>
    private bool HasMultirecords(Day day, int hourFrom, int hourTo)
    {
      if (day == null)
        return false;

      if (hourTo < hourFrom)
        return false;

      for (int i = hourFrom; i <= hourTo; i++)
      {
        if ((i >= 0) && (i < 24))
        {
          if (day.Hours[i] != null)
            if (day.Hours[i].HasMultirecords)
              return true;
        }
      }

      return false;
    }


    /// <summary>
    /// Cameras are added to the export only for a complete range, where both marks are set and
    /// start is before stop.
    /// </summary>
    private void SetupExport()
    {
      // Example: start 10:00 and stop 09:00 return without adding any camera.
      if ((StopExportStamp == DateTime.MinValue || StopExportStamp == DateTime.MaxValue ||
        StartExportStamp == DateTime.MinValue || StartExportStamp == DateTime.MaxValue) ||
        (StartExportStamp >= StopExportStamp))
        return;

      // The list is created on demand. Existing entries are kept, and only missing base cameras
      // are added.
      if (PlaybackVariables.Cameras == null)
        PlaybackVariables.Cameras = new List<ICamera>();

      List<CameraNode> lstNodes = GetCameraNodes();
      foreach (CameraNode node in lstNodes)
      {
        AddCameraToExport(node);
      }

    }
    /// <summary>
    /// Pushes a mark to the nodes for drawing only; the stored value lives in StartExportStamp.
    /// </summary>
    private void SetStartExportStamp(DateTime stamp)
    {
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();

      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
          devNode.SetStartExportStamp(stamp);
      }
    }

    private void SetStopExportStamp(DateTime stamp)
    {
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();

      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
          devNode.SetStopExportStamp(stamp);
      }
    }

    /// <summary>
    /// The export list is rebuilt from the grid's camera rows, each base camera once.
    /// </summary>
    private void SetCameraForExport()
    {
      // With no rows the shared list is left as it is.
      if (treeGridView1.Rows.Count > 0)
      {
        if (PlaybackVariables.Cameras == null)
          PlaybackVariables.Cameras = new List<ICamera>();

        PlaybackVariables.Cameras.Clear();

        // Rows include both device rows and camera rows; only camera rows add entries.
        foreach (TreeGridNode node in treeGridView1.Rows)
        {
          CameraNode cameraNode = node as CameraNode;
          if (cameraNode != null)
            if (!PlaybackVariables.Cameras.Contains(cameraNode.Camera.BaseCamera))
              PlaybackVariables.Cameras.Add(cameraNode.Camera.BaseCamera);
        }
      }
    }

    private void AddCameraToExport(CameraNode _cameraNode)
    {
      // Expects PlaybackVariables.Cameras to exist; SetupExport creates it before calling here.
      if ((_cameraNode != null) && (!PlaybackVariables.Cameras.Contains(_cameraNode.Camera.BaseCamera)))
        PlaybackVariables.Cameras.Add(_cameraNode.Camera.BaseCamera);
    }

    /// <summary>
    /// Opens the AVI export window only when cameras are listed, both marks are later than MinValue
    /// and no export window is open yet.
    /// </summary>
    private void ShowAviExportWindow()
    {
      if (PlaybackVariables.Cameras != null && PlaybackVariables.Cameras.Count > 0 &&
        PlaybackVariables.StartStamp > DateTime.MinValue && PlaybackVariables.StopStamp > DateTime.MinValue &&
        Root.Windows.AviExportForm == null)
      {
        Root.Windows.ShowAviExport();
      }
    }

    /// <summary>
    /// Every top-level node is cast to DeviceNode and every child to CameraNode, in tree order.
    /// </summary>
    private List<CameraNode> GetCameraNodes()
    {
      List<CameraNode> result = new List<CameraNode>();
      foreach (DeviceNode devNode in treeGridView1.Nodes)
      {
        foreach (CameraNode camNode in devNode.Nodes)
          result.Add(camNode);
      }

      return result;
    }

    private List<DeviceNode> GetDeviceNodes()
    {
      List<DeviceNode> result = new List<DeviceNode>();
      foreach (DeviceNode devNode in treeGridView1.Nodes)
        result.Add(devNode);
      return result;
    }

    /// <summary>
    /// Zwraca najmniejszą z pierwszych klatek dla aktualnych urządzeń w playbacku
    /// </summary>
    public DateTime GetLastFrameTimeMin()
    {

      List<CameraNode> lstCameras = GetCameraNodes();
      DateTime tGlobalMin = DateTime.MaxValue;
      foreach (CameraNode node in lstCameras)
      {
        // Uses each camera's last shown frame. MinValue means the camera has shown none and is
        // skipped, and with no frame at all the result is MaxValue.
        DateTime tMin = node.Camera.LastSharedItemStamp;
        if ((tMin < tGlobalMin) && (tMin != DateTime.MinValue))
          tGlobalMin = tMin;
      }

      return tGlobalMin;
    }

    /// <summary>
    /// Zwraca największą z ostatnich klatek dla aktualnych urządzeń w playbacku
    /// </summary>
    public DateTime GetLastFrameTimeMax()
    {
      List<CameraNode> lstCameras = GetCameraNodes();
      DateTime tGlobalMax = DateTime.MinValue;
      foreach (CameraNode node in lstCameras)
      {
        DateTime tMax = node.Camera.LastSharedItemStamp;
        // Same scan as the minimum, but the result is MinValue when no camera has shown a frame.
        if ((tMax > tGlobalMax) && (tMax != DateTime.MinValue))
          tGlobalMax = tMax;
      }

      return tGlobalMax;
    }

    /// <summary>
    /// Zwraca najmniejszą klatkę następną w strumieniach, które są aktualnie w playbacku.
    /// </summary>
    public DateTime GetNextFrameTime()
    {
      List<CameraNode> lstCameras = GetCameraNodes();
      DateTime tGlobalMin = DateTime.MaxValue;
      foreach (CameraNode node in lstCameras)
      {
        // GetSharedItemStamp gives a camera's pending frame. NextFrame and PrevFrame use these
        // stamps when stepping in the direction already in use.
        DateTime tMin = node.Camera.GetSharedItemStamp();
        if ((tMin < tGlobalMin) && (tMin != DateTime.MinValue))
          tGlobalMin = tMin;
      }

      return tGlobalMin;
    }

    /// <summary>
    /// Zwraca największy stamp klatki poprzedniej w strumieniach playbacku
    /// </summary>
    public DateTime GetPrevFrameTime()
    {
      List<CameraNode> lstCameras = GetCameraNodes();
      DateTime tGlobalMax = DateTime.MinValue;
      foreach (CameraNode node in lstCameras)
      {
        DateTime tMax = node.Camera.GetSharedItemStamp();
        if ((tMax > tGlobalMax) && (tMax != DateTime.MinValue))
          tGlobalMax = tMax;
      }

      return tGlobalMax;
    }

    /// <summary>
    /// Earliest next recording time across cameras. MaxValue means none, which the worker treats as
    /// the end of the day's recordings.
    /// </summary>
    private DateTime GetMinTime(DateTime minStamp)
    {
      List<CameraNode> lstCameras = GetCameraNodes();
      DateTime tGlobalMax = DateTime.MaxValue;

      foreach (CameraNode node in lstCameras)
      {
        // A node with nothing later returns a value the minimum never picks over a real time, so
        // cameras without recordings do not hide the others.
        DateTime tMax = node.NextRecordTime(minStamp);
        if (tMax < tGlobalMax)
          tGlobalMax = tMax;
      }

      return tGlobalMax;
    }

    /// <summary>
    /// Latest previous recording time across cameras. MinValue means none.
    /// </summary>
    private DateTime GetMaxTime(DateTime maxStamp)
    {
      List<CameraNode> lstCameras = GetCameraNodes();
      DateTime tGlobalMax = DateTime.MinValue;

      foreach (CameraNode node in lstCameras)
      {
        // The latest previous recording wins; MinValue from a camera with nothing earlier never
        // beats a real time.
        DateTime tMax = node.PrevRecordTime(maxStamp);
        if (tMax > tGlobalMax)
          tGlobalMax = tMax;
      }

      return tGlobalMax;
    }


    private void AsSetSelectStamp(DateTime stamp, bool onPlay)
    {
      // Seeks on a pool thread. SetSelectStamp waits up to 200 ms for the lock and posts its own
      // repaint.
      Task.Run(() => SetSelectStamp(stamp, onPlay));
    }

    #endregion



    private void timer_player_Tick(object sender, EventArgs e)
    {
      // Copies the clock to the calendar only when it has changed since the last tick.
      if (lastTime != TimePlayer)
      {
        lastTime = TimePlayer;
        pCalendar1.Stamp = lastTime;
      }
    }

    private void SetNewSpeed(double speed)
    {

      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();

      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
          devNode.SetNewSpeed(speed);
      }
    }

    /// <summary>
    /// Returns whether a reset happened; Pause uses that result to re-seek the cameras at normal
    /// speed.
    /// </summary>
    private bool ResetSpeedIfFast()
    {
      if (localSpeed > 1.0)
      {
        ResetSpeed();
        return true;
      }
      return false;
    }

    private void ResetSpeed()
    {
      // The speed is reset through the slider control rather than by writing localSpeed here.
      speedControl1.Reset();
    }

    /// <summary>
    /// The slider's event is the only place localSpeed changes.
    /// </summary>
    private void speedControl1_NewSpeed(double speed)
    {
      localSpeed = speed;
      SetNewSpeed(speed);
    }

    #region TimeGraph
    private void ctrlNPicture_prev_MouseDown(object sender, MouseEventArgs e)
    {
      TimerGrafPrevDay();
    }

    private void nButton_next_MouseDown(object sender, MouseEventArgs e)
    {
      TimerGrafNextDay();
    }

    void SetNewTimeSharing(int shar)
    {
      if (shar > 24)
        return;

      if (shar < 0)
        return;

      // Example: 6 h window gives "Zoom x 4". Values outside 0..24 are ignored; 0 itself is not
      // excluded.
      double zoom = 24.0 / shar;

      label_TimeSharing.Text = "Zoom x " + zoom.ToString("F0");

      // Clamps the current start so the new window still ends by 24. Example: start 20 with a new
      // 6 h window gives 18.
      startHour = GetMinStartHour(startHour, shar);

      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
        {
          devNode.StartHour = startHour;
          devNode.TimeSharing = shar;
        }
      }

      if (hourControl1 != null)
      {
        hourControl1.StartHour = startHour;
        hourControl1.TimeSharing = shar;
      }

      treeGridView1.Invalidate();
      hourControl1.Invalidate();
    }

    private void ZoomScalePlus()
    {
      // Zoom in narrows the window, and past index 7 it stays at 1 h.
      tabTimeSharingIndex++;
      if (tabTimeSharingIndex >= TabTimeSharing.Length)
        tabTimeSharingIndex = (TabTimeSharing.Length - 1);

      SetNewTimeSharing(TabTimeSharing[tabTimeSharingIndex]);
      // Recentres on the clock's hour. Example: clock at 14:xx with a 4 h window gives start 12.
      int hour = TimePlayer.Hour - Convert.ToInt32(TabTimeSharing[tabTimeSharingIndex] / 2);
      UseNewStartHour(hour);
    }

    private void ZoomScaleMinus()
    {
      // Zoom out widens the window and stops at index 0, the whole day.
      tabTimeSharingIndex--;
      if (tabTimeSharingIndex <= 0)
        tabTimeSharingIndex = 0;

      SetNewTimeSharing(TabTimeSharing[tabTimeSharingIndex]);
      // For the full day the result is negative before noon and is ignored; from noon on it is
      // clamped to 0.
      int hour = TimePlayer.Hour - Convert.ToInt32(TabTimeSharing[tabTimeSharingIndex] / 2);
      UseNewStartHour(hour);
    }

    private void ctrlNPicture_plus_MouseDown(object sender, MouseEventArgs e)
    {
      ZoomScalePlus();
    }

    private void ctrlNPicture_minus_MouseDown(object sender, MouseEventArgs e)
    {
      ZoomScaleMinus();
    }

    #endregion

    #region player

    /// <summary>
    /// Sends one state together with the current direction to every device node.
    /// </summary>
    void SetVideoState(ECameraState state)
    {
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
          devNode.SetVideoState(state, isForward);
      }
    }
    void SetPlaybackDirection(bool forward)
    {
      isForward = forward;
      // The direction is stored, then pushed straight to the camera nodes rather than through the
      // device nodes.
      GetCameraNodes().ForEach(c => c.SetPlaybackDirection(forward));
    }
    /// <summary>
    /// Rebuilds the tree and starts the calendar timer only when at least one camera is present.
    /// </summary>
    void ReloadEverythig()
    {
      int cameraCount = RebuildDevices();

      if (cameraCount <= 0)
      {
        // With no cameras every clock source stops: the calendar timer, the alert timer and the
        // worker.
        timer_player.Stop();
        this.timer1.Stop();
        ThrAbort();
      }
      else
        timer_player.Start();

      // Clears the marks drawn on the nodes; the stamps stored in PlaybackVariables are kept
      // unless RefreshList found no nodes.
      SetStartExportStamp(System.DateTime.MinValue);
      SetStopExportStamp(System.DateTime.MinValue);
      treeGridView1.PerformLayout();
    }

    private void ctrlNPicture_pause_StateChanged(object sender, CtrlNPicture.CtrlNPictureEventArgs e)
    {
      // Pauses only when the button reaches its selected state.
      if (e.State == CtrlNPicture.ctrlState.selected)
        Pause();
    }
    private void ctrlNPicture_play_Click(object sender, EventArgs e)
    {
      PlayForward();
    }

    private void ctrlNPicture1_Click(object sender, EventArgs e)
    {
      PlayReverse();
    }

    #endregion

    #region ExportStatemps


    /// <summary>
    /// Kept in PlaybackVariables, so the export windows and the integrity check read the same marks
    /// as this control.
    /// </summary>
    private DateTime StartExportStamp
    {
      set
      {

        PlaybackVariables.StartStamp = value;
      }
      get
      {
        return PlaybackVariables.StartStamp;
      }
    }

    private DateTime StopExportStamp
    {
      set
      {

        PlaybackVariables.StopStamp = value;
      }
      get
      {
        return PlaybackVariables.StopStamp;
      }
    }

    private void nToolStripMenuItem_StartExportStamp_Click(object sender, EventArgs e)
    {
      // The mark takes the time of the last mouse-down. SetupExport then adds the cameras if both
      // marks now form a valid range.
      StartExportStamp = lastMouseDown_dt;
      SetStartExportStamp(StartExportStamp);
      treeGridView1.Invalidate();

      SetupExport();
    }

    private void nToolStripMenuItem_StopExportStamp_Click(object sender, EventArgs e)
    {
      StopExportStamp = lastMouseDown_dt;
      SetStopExportStamp(StopExportStamp);
      treeGridView1.Invalidate();

      SetupExport();
    }

    #endregion

    /// <summary>
    /// Uses a camera's pending frame, falling back to the last shown frame when no pending one
    /// exists. Only stamps at or after timeMin are considered; MaxValue means none was found.
    /// </summary>
    private DateTime GetFirstTimestamp(DateTime timeMin)
    {
      DateTime timeNext = DateTime.MaxValue;

      // Collects the virtual camera of every camera row under every device.
      List<IVirtualCamera> lstCameras = this.treeGridView1.Nodes
                                          .SelectMany(d => d.Nodes)
                                          .Select(c => ((CameraNode)c).Camera)
                                          .ToList();

      lstCameras.ForEach(c =>
      {
        DateTime t = c.GetSharedItemStamp();

        if (t == DateTime.MinValue || t == DateTime.MaxValue)
        {
          t = c.LastSharedItemStamp;
        }

        if (t != DateTime.MinValue)
        {
          if (t < timeNext && t >= timeMin)
            timeNext = t;
        }
      });
      return timeNext;
    }

    /// <summary>
    /// Waits for the cameras one by one, but the timeout counts from the start, so the total wait
    /// is capped at the timeout and not multiplied by the camera count.
    /// </summary>
    private bool WaitToInitialize(int timeout)
    {
      DateTime t = DateTime.Now;

      List<IVirtualCamera> lstCameras = this.treeGridView1.Nodes
                                          .SelectMany(d => d.Nodes)
                                          .Select(c => ((CameraNode)c).Camera)
                                          .ToList();
      foreach (IVirtualCamera vCam in lstCameras)
      {
        while (!vCam.Initialized)
        {
          if (Quasaren.Common.Static.Time.IsTimeout(timeout / 1000.0, t)) //timeout reached but it is OK
            return false;
          Thread.Sleep(1);
        }
      }
      return true;
    }

    /// <summary>
    /// Check if there is a frame after timeMin.
    /// If there are none after timeMin it waits for timeout and returns false
    /// </summary>
    private bool WaitForNextFrame(int timeout, DateTime timeMin)
    {
      DateTime t = DateTime.Now;

      List<IVirtualCamera> lstCameras = this.treeGridView1.Nodes
                                          .SelectMany(d => d.Nodes)
                                          .Select(c => ((CameraNode)c).Camera)
                                          .ToList();
      bool wait;
      // When a next recording exists and Time.IsTimeout, given BufforStep, that time and timeMin,
      // returns true, the method returns false at once without polling.
      DateTime time = GetMinTime(timeMin);
      if (time < DateTime.MaxValue && Quasaren.Common.Static.Time.IsTimeout(BufforStep, time, timeMin))
        return false;

      do
      {
        wait = true;
        foreach (IVirtualCamera vCam in lstCameras)
        {
          //Check if stream is bigger than selected timeMin
          if (vCam.LastSharedItemStamp >= timeMin || vCam.GetSharedItemStamp()>= timeMin)
          {
            wait = false;
            break;
          }
        }

        //This sterile loop is here only to use timeout for that step 
        if (Quasaren.Common.Static.Time.IsTimeout(timeout / 1000.0, t)) //timeout reached but it is OK
          return false;

        // Polls every millisecond until a camera has a frame at or after timeMin or the timeout
        // passes.
        Thread.Sleep(1);
      } while (wait);

      return true;
    }
    /// <summary>
    /// Succeeds when any camera has a shown or pending frame at or before timeMax; MinValue stamps
    /// do not count.
    /// </summary>
    private bool WaitForPrevFrame(int timeout, DateTime timeMax)
    {
      DateTime t = DateTime.Now;

      List<IVirtualCamera> lstCameras = this.treeGridView1.Nodes
                                          .SelectMany(d => d.Nodes)
                                          .Select(c => ((CameraNode)c).Camera)
                                          .ToList();

      bool wait;

      do
      {
        wait = true;
        // Check each camera if has next segment in reverse to timeMax defined
        foreach (IVirtualCamera vCam in lstCameras)
        {
          DateTime tLast = vCam.LastSharedItemStamp;
          DateTime tShared = vCam.GetSharedItemStamp();

          if (tLast > DateTime.MinValue && tLast <= timeMax ||
              tShared > DateTime.MinValue && tShared <= timeMax)
          {
            wait = false;
            break;
          }
        }

        if (Quasaren.Common.Static.Time.IsTimeout(timeout / 1000.0, t))
        {
          return false;
        }

        Thread.Sleep(1);
      } while (wait);

      return true;

    }

    /// <summary>
    /// Each device node offers a candidate for minStamp, and the camera with the earliest pending
    /// frame wins. The result is null when no device offers one.
    /// </summary>
    private CameraNode GetCameraMinFrame(DateTime minStamp)
    {
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
      CameraNode result = null;

      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
        {
          CameraNode camNode = devNode.GetCameraMinFrame(minStamp);
          if (camNode != null)
          {
            if (result != null)
            {
              if (camNode.Camera.GetSharedItemStamp() < result.Camera.GetSharedItemStamp())
                result = camNode;
            }
            else
              result = camNode;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Mirror of the minimum search: the camera with the latest pending frame at or before maxStamp
    /// wins.
    /// </summary>
    private CameraNode GetCameraMaxFrame(DateTime maxStamp)
    {
      IEnumerator<TreeGridNode> enumerator = treeGridView1.Nodes.GetEnumerator();
      CameraNode result = null;

      while (enumerator.MoveNext())
      {
        DeviceNode devNode = enumerator.Current as DeviceNode;
        if (devNode != null)
        {
          CameraNode camNode = devNode.GetCameraMaxFrame(maxStamp);
          if (camNode != null)
          {
            if (result != null)
            {
              if (camNode.Camera.GetSharedItemStamp() > result.Camera.GetSharedItemStamp())
                result = camNode;
            }
            else
              result = camNode;
          }
        }
      }

      return result;
    }

    private void ctrlNPicture_stepNextOnlyOneFrame_MouseDown(object sender, MouseEventArgs e)
    {
      NextFrame();
    }

    private void ctrlNPicture_StepBackOnlyOneFrame_MouseDown(object sender, MouseEventArgs e)
    {
      PrevFrame();
    }

    private void monthCalendar_1_DayGotFocus(object sender, Pabo.Calendar.DayEventArgs e)
    {
    }

    private void monthCalendar_1_DayRender(object sender, Pabo.Calendar.DayRenderEventArgs e)
    {
    }

    private void treeGridView1_MouseEnter(object sender, EventArgs e)
    {
      try
      {
        ActiveControl = treeGridView1;
      }
      catch
      { }
    }

    private void treeGridView1_MouseLeave(object sender, EventArgs e)
    {
      // Leaving the grid always ends preview mode, even in the middle of a drag.
      VirtualCamera.PreviewMode = false;
    }

    private void hourControl1_MouseEnter(object sender, EventArgs e)
    {
    }

    private void hourControl1_MouseLeave(object sender, EventArgs e)
    {
    }

    private void treeGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      if (treeGridView1 == null)
        return;

      if (treeGridView1.Columns.Count < 3)
        return;

      hourControl1.Width = treeGridView1.Columns[1].Width + 1;
      hourControl1.Invalidate();
    }

    /// <summary>
    /// This is a playback starting point. It activates camera synchronization by setting their own timestamps.
    /// </summary>
    public void SetPlaybackStartStamp(DateTime stampStart, bool play = true)
    {
      // MinValue is the unset marker and is ignored.
      if (stampStart == DateTime.MinValue)
        return;


      // The clock thread is stopped before the seek so it cannot advance time in the middle, and
      // it is restarted at the end only when playing.
      if (play)
        ThrAbort();

      try
      {
        // A start on a day other than today loads that day first and waits up to 5 s for the
        // cameras to switch to it.
        if (stampStart.Day != System.DateTime.Now.Day ||
            stampStart.Month != System.DateTime.Now.Month ||
            stampStart.Year != System.DateTime.Now.Year)
        {
          SelectDay(stampStart);
          WaitWhileDataLoading(5000);

        }
      }
      catch
      { }

      DateTime timeToSet = stampStart;

      lastMouseDown_dt = timeToSet;
      // Seeks every camera to the requested time, then resets the zoom to the whole day.
      SetSelectStamp(timeToSet, true);

      tabTimeSharingIndex = 0;
      SetNewTimeSharing(24);

      if (play)
      {
        SetVideoState(ECameraState.Play);
        CameraState = ECameraState.Play;
      }
      else
      {
        SetVideoState(ECameraState.Pause);
        CameraState = ECameraState.Pause;
      }

      // If the first recording begins after the requested time, the clock moves to it. Example:
      // start 08:00:00 with the first recording at 08:12:30 sets the clock to 08:12:30.
      DateTime firstTimeMin = GetMinTime(timeToSet);
      if ((firstTimeMin != DateTime.MinValue) && (firstTimeMin != DateTime.MaxValue))
        timeToSet = firstTimeMin;

      // Only the clock and calendar move here; the cameras stay where the earlier seek put them.
      TimePlayer = timeToSet;
      SelectedInCalendar = timeToSet;

      if (play)
        ThrStart();

    }



    void SelectCamera(object obj)
    {
      // Walks every grid row; the first camera row whose base camera equals obj becomes the only
      // selected row.
      for (int i = 0; i < treeGridView1.Rows.Count; i++)
      {
        if (treeGridView1.Rows[i] is CameraNode)
        {
          CameraNode camNode = (CameraNode)treeGridView1.Rows[i];
          if (camNode.Camera.BaseCamera == obj)
          {
            treeGridView1.ClearSelection();
            camNode.Selected = true;

            return;
          }
        }
      }
    }

    #region ISelectedElement

    public void SelectObject(object sender, object obj)
    {
      // Selections this control raised itself are ignored.
      if (sender == this)
        return;

      SelectCamera(obj);
    }

    public bool IsDisposedObject
    {
      get { return IsDisposed; }
    }



    #endregion

    private void nToolStripMenuItem_FastExport_Click(object sender, EventArgs e)
    {
      Root.Windows.ShowAviExport();
    }

    private void pCalendar1_SelectDate(object sender, DateTime stamp)
    {
      // The pause comes first, and the lock then keeps the worker out while the day and
      // timeLastTimePlayer change together. The worker's next pass therefore sees no day change
      // and does not move the graph again.
      Pause();
      lock (this)
      {
        SelectDay(stamp);

        timeLastTimePlayer = TimePlayer;
      }
      tabTimeSharingIndex = 0;
      SetNewTimeSharing(24);
    }

    /// <summary>
    /// The lock is re-entrant, so callers that already hold it, such as the worker, pass straight
    /// through. The seek comes first, then the clock, calendar and player line are set to the same
    /// time.
    /// </summary>
    private void SelectDay(DateTime stamp)
    {
      lock (this)
      {
        DateTime t = stamp;

        SetSelectStamp(t, true);

        TimePlayer = t;
        SelectedInCalendar = TimePlayer;

        SetPlayerLine(t);
      }
    }

    /// <summary>
    /// AvaiableDays is sorted in place. The first day later than the clock is taken; if it fails to
    /// load within 5 s the result is false even though the day is already selected.
    /// </summary>
    bool SelectNextAvailableDay()
    {
      List<DateTimeAndCount> dateList = pCalendar1.AvaiableDays;
      dateList.Sort();

      for (int i = 0; i < dateList.Count; i++)
      {
        if (dateList[i].Stamp > TimePlayer)
        {
          SelectDay(dateList[i].Stamp);

          if (!WaitWhileDataLoading(5000))
            return false;

          return true; // selected
        }
      }

      return false;

    }
    bool SelectPrevAvailableDay()
    {
      List<DateTimeAndCount> dateList = pCalendar1.AvaiableDays;
      dateList.Sort();

      // Scans from the newest day down, so the nearest earlier day is chosen.
      for (int i = dateList.Count - 1; i >= 0; i--)
      {
        if (dateList[i].Stamp < TimePlayer)
        {
          SelectDay(dateList[i].Stamp);

          if (!WaitWhileDataLoading(5000))
            return false;

          return true;
        }
      }

      return false;

    }

    /// <summary>
    /// Polls every 500 ms until every playback camera reports the day of TimePlayer, or until the
    /// timeout. Exceptions during the check are swallowed and the poll retries.
    /// </summary>
    bool WaitWhileDataLoading(int timeout)
    {
      DateTime t = DateTime.Now;

      while (true)
      {
        try
        {
          bool differ = false;
          foreach (IVirtualCamera vCam in Root.PlaybackContainer)
          {
            Day camDay = vCam.CurrentDay;
            // A camera with no current day counts as still loading.
            if (camDay == null || !Date.EqualsToDays(camDay.DayStamp, TimePlayer))
            {
              differ = true;
              break;
            }
          }

          if (!differ)
            break;

          // The timeout is checked only after a failed comparison, so a match on the first poll
          // returns true at once.
          if (t.AddMilliseconds(timeout) < DateTime.Now)
            return false;
        }
        catch
        {}

        Thread.Sleep(500);
      }

      return true;
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
      treeGridView1.Invalidate();

      if (no_alert > 3 && panel_info.Visible)
        panel_info.Visible = false;

      // Alternates the alert text between yellow and red on each one-second tick.
      if (label_alert.ForeColor == Color.Yellow)
        label_alert.ForeColor = Color.Red;
      else
        label_alert.ForeColor = Color.Yellow;

      if (no_alert < 100)
        no_alert++; //usunięcie zdarzenia powrotu do stanu normalnego
    }

    private DateTime CalculateSelectedTime(Point location)
    {
      double dbl;
      DateTime stamp;

      try
      {
        // Subtracts the device column so that 0 is the left edge of the data column.
        dbl = GetLocationPercent(location.X - Column1Width);
        stamp = CalculateSelectedTime(dbl);
      }
      catch
      {
        return DateTime.MinValue;
      }

      return stamp;
    }

    /// <summary>
    /// Maps a fraction of the graph width to a time on the selected day. Example: start hour 6,
    /// window 6 h and 0.25 give hours 7.5, so 07:30:00. Seconds come from what remains after the
    /// whole minutes: 7.51 h gives 30 min and 0.01 h, so 36 s.
    /// </summary>
    private DateTime CalculateSelectedTime(double percent)
    {
      int h, m, s;
      h = 0;
      m = 0;
      s = 0;

      try
      {
        if (percent > 1)
          percent = 1;
        else if (percent < 0)
          percent = 0;

        double widthCol1 = treeGridView1.Columns[1].Width - 2;

        double percentX = percent;
        int timeSharing = TabTimeSharing[tabTimeSharingIndex];
        double hoursVal = percentX * timeSharing;
        double hours = startHour + hoursVal;

        h = (int)hours;

        double minRest = hours - h;

        m = (int)(60 * minRest);

        double hourRest = Convert.ToDouble(m) / 60;

        double secRest = minRest - hourRest;

        s = (int)(3600 * secRest);

        if (s < 0)
          s = 0;

        if (s > 59)
          s = 59;

        // A fraction of 1 on the last window reaches hour 24, which DateTime cannot hold, so it is
        // pinned to 23:59:59.
        if (h > 23)
        {
          h = 23;
          m = 59;
          s = 59;
        }

        // The date part always comes from SelectedInCalendar, so a click can never leave the
        // selected day.
        DateTime stamp = new DateTime(SelectedInCalendar.Year,
                                    SelectedInCalendar.Month,
                                    SelectedInCalendar.Day,
                                    h, m, s);
        return stamp;
      }
      catch
      {
        return DateTime.MinValue;
      }
    }

    /// <summary>
    /// Inverse of CalculateSelectedTime: 0..1 inside the visible window, 1 past its right edge, 0
    /// before its left edge or on failure.
    /// </summary>
    private double CalculateCursorPosition(DateTime time)
    {
      try
      {
        double position = 0;
        double widthCol1 = treeGridView1.Columns[1].Width - 2;
        int timeSharing = TabTimeSharing[tabTimeSharingIndex];
        int startHour = this.startHour;
        // Example: start 6 with a 6 h window gives 11 as the last hour.
        int lastHourOnGraph = this.startHour + timeSharing - 1;

        if (time.Hour <= lastHourOnGraph && time.Hour >= startHour)
        {
          // Example: start hour 6, window 6 h and time 07:30:00 give (1 + 0.5) / 6 = 0.25.
          position = ((time.Hour - startHour) + (time.Minute / 60.0) + (time.Second / 3600.0)) / timeSharing;

          return position;
        }
        else if (time.Hour > lastHourOnGraph)
          return 1;
      }
      catch
      { }

      return 0;
    }

    private double GetLocationPercent(int location)
    {
      try
      {
        // Example: a column width of 602 gives a scale of 600, and x 150 gives 0.25.
        double width = treeGridView1.Columns[1].Width - 2;
        double locVal = location;
        double percent = locVal / width;

        return percent;
      }
      catch
      {
        return 0;
      }
    }

    private int GetLastHourOnGraph()
    {
      // Example: start 16 with an 8 h window gives 23.
      return startHour + TabTimeSharing[tabTimeSharingIndex] - 1;
    }

    private bool IsLastHourOnGraph(int hour)
    {
      if (hour == GetLastHourOnGraph())
        return true;
      else
        return false;
    }

    private bool IsFirstHourOnGraph(int hour)
    {
      if (startHour == hour)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Runs on each menu opening, so both items follow the cameras currently in the tree.
    /// </summary>
    private void UpdateContextMenu()
    {
      if (CheckIsNvr7kPlayback() == true)
        recordExportDATToolStripMenuItem.Visible = true;
      else
        recordExportDATToolStripMenuItem.Visible = false;

      if (CheckIfPAKHasToBeBlocked() == true)
        recordExportToolStripMenuItem.Enabled = false;
      else
        recordExportToolStripMenuItem.Enabled = true;
    }

    #region Setting Speed
    public void SetLastCameraState()
    {
      // Only the two play states resume; a saved Pause or Stop does nothing.
      switch (lastCameraState)
      {
        case ECameraState.Play:
          PlayForward();
          break;
        case ECameraState.PlayBackward:
          PlayReverse();
          break;
      }
    }

    #endregion SetSpeed

    #region Events

    /// <summary>
    /// Both export windows share the same three handlers, so a range, start or finish from either
    /// one is handled the same way.
    /// </summary>
    public void AttachEvents()
    {
      AviBackup_GUI.Controls.AviBackup.ExportRangeChangedEvent += new EventHandler(AviBackup_ExportRangeChangedEvent);
      AviBackup_GUI.Controls.AviBackup.ExportStartedEvent += new EventHandler(AviBackup_ExportStartedEvent);
      AviBackup_GUI.Controls.AviBackup.ExportFinishedEvent += new EventHandler(AviBackup_ExportFinishedEvent);

      RecordBackup_GUI.Controls.RecordBackup.ExportRangeChangedEvent += new EventHandler(AviBackup_ExportRangeChangedEvent);
      RecordBackup_GUI.Controls.RecordBackup.ExportStartedEvent += new EventHandler(AviBackup_ExportStartedEvent);
      RecordBackup_GUI.Controls.RecordBackup.ExportFinishedEvent += new EventHandler(AviBackup_ExportFinishedEvent);
    }

    public void DetachEvents()
    {
      AviBackup_GUI.Controls.AviBackup.ExportRangeChangedEvent -= AviBackup_ExportRangeChangedEvent;
      AviBackup_GUI.Controls.AviBackup.ExportStartedEvent -= AviBackup_ExportStartedEvent;
      AviBackup_GUI.Controls.AviBackup.ExportFinishedEvent -= AviBackup_ExportFinishedEvent;

      RecordBackup_GUI.Controls.RecordBackup.ExportRangeChangedEvent -= AviBackup_ExportRangeChangedEvent;
      RecordBackup_GUI.Controls.RecordBackup.ExportStartedEvent -= AviBackup_ExportStartedEvent;
      RecordBackup_GUI.Controls.RecordBackup.ExportFinishedEvent -= AviBackup_ExportFinishedEvent;
    }

    private void treeGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.ColumnIndex == 2 && e.Button == MouseButtons.Left)
      {
        // if row is a camera
        if (treeGridView1.Rows[e.RowIndex] is CameraNode)
        {
          var camNode = (CameraNode)treeGridView1.Rows[e.RowIndex];
          selectedCamera = camNode.Camera.BaseCamera;


          if (camNode.Camera is PlaybackChannel)
          {

          }
          else
          {

          }
        }

        if (selectedCamera != null)
        {
          nToolStripMenuItem_ExportTo_AVI.Enabled = selectedCamera.Record.IsOpen;
          recordExportToolStripMenuItem.Enabled = selectedCamera.Record.IsOpen;
        }
        else
        {
          nToolStripMenuItem_ExportTo_AVI.Enabled = false;
          recordExportToolStripMenuItem.Enabled = false;
        }
      }
    }

    private void treeGridView1_MouseMove(object sender, MouseEventArgs e)
    {
      // Only moves to the right of the device column affect the graph.
      if (e.X > ColumnDevices.Width)
      {
        if (e.Button == MouseButtons.Left) // Przeciąganie konkretnej pozycji mojszy
        {
          // Preview mode starts only when the drag lasts more than 1 s past the mouse-down time.
          if (Time.IsTimeout(1, lastMouseDown_dt))
            VirtualCamera.PreviewMode = true;

          // While the left button is held, every move seeks to the cursor.
          double percent = GetLocationPercent(e.Location.X - Column1Width);
          TimerGrafMove(percent);
        }

        treeGridView1.Invalidate();
        ptOnLastmouseMove = e.Location;
      }
    }

    private void DrawMousePosition(Graphics graphics, Rectangle cellBounds, Point pt)
    {
      // Draws a semi-transparent black vertical line at the cursor.
      using (Pen pen = new Pen(Color.FromArgb(100, Color.Black)))
      {
        graphics.DrawLine(pen, new PointF(pt.X, cellBounds.Y), new PointF(pt.X, (float)(cellBounds.Y + cellBounds.Height - 1)));
      }
    }

    private void treeGridView1_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.X > ColumnDevices.Width)
      {
        if (e.Button == MouseButtons.Left)
        {
          VirtualCamera.PreviewMode = false;
          // Gives the cameras time to leave preview mode before the final seek.
          Thread.Sleep(200);
          this.Cursor = Cursors.WaitCursor;
          // Final seek at the release point, then playback resumes in the direction that was saved
          // when mouse-down paused it.
          double pos = GetLocationPercent(e.Location.X - Column1Width);

          TimerGrafMove(pos);

          switch (lastCameraState)
          {
            case ECameraState.Play:
              PlayForward();
              break;
            case ECameraState.PlayBackward:
              PlayReverse();
              break;
          }

          this.Cursor = Cursors.Arrow;
        }
      }
    }

    private void treeGridView1_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.X > ColumnDevices.Width) // kliknięcie poza bieżącym urzadzeniem
      {
        // Any button sets lastMouseDown_dt, so a right click places the time that the mark menu
        // items will use.
        DateTime lastTime_dt = CalculateSelectedTime(e.Location);
        if (lastTime_dt == DateTime.MinValue)
          return;

        lastMouseDown_dt = lastTime_dt;

        if (e.Button == MouseButtons.Left)
        {
          this.Cursor = Cursors.WaitCursor;

          // Pausing without a speed reset keeps the chosen speed for when playback resumes on
          // mouse-up.
          Pause(false);
          double percentX = GetLocationPercent(e.Location.X - Column1Width);
          TimerGrafMove(percentX);

          this.Cursor = Cursors.Arrow;
          treeGridView1.Invalidate();
        }
      }
    }

    private void treeGridView1_MouseWheel(object sender, MouseEventArgs e)
    {
      // Ctrl+wheel zooms around the hour under the cursor. Shift+wheel scrubs by 0.5 % of the
      // window per notch and pauses only on the first notch. Any other wheel or key-up resumes
      // what was playing before.
      if (IsKeyPressed(Keys.ControlKey) == true)
      {
        // Zoom
        double hour = GetMouseHour(e);

        TimeGrafZoom(e.Delta, hour);
      }
      else if (IsKeyPressed(Keys.ShiftKey) == true)
      {
        if (!wheelPlaybackPreview)
          Pause(false);
        wheelPlaybackPreview = true;

        // Example: 0.5 % of an 8 h window is 2.4 minutes per notch.
        if (e.Delta > 0)
          TimerGrafMoveRight(0.5);
        else
          TimerGrafMoveLeft(0.5);
      }
      else
        StopWheelPlaybackPreview();
    }

    private void treeGridView1_KeyUp(object sender, KeyEventArgs e)
    {
      StopWheelPlaybackPreview();
    }

    private void StopWheelPlaybackPreview()
    {
      if (wheelPlaybackPreview)
      {
        switch (lastCameraState)
        {
          case ECameraState.Play:
            PlayForward();
            break;
          case ECameraState.PlayBackward:
            PlayReverse();
            break;
        }
      }

      wheelPlaybackPreview = false;
      return;
    }

    internal void ChangeFillMode()
    {
      // Toggles a fill mode shared by all cells, shows the S label while it is on, and rebuilds
      // the fill.
      PlayerCell.UseFillFromFile = !PlayerCell.UseFillFromFile;
      labelScan.Visible = PlayerCell.UseFillFromFile;
      AsyncRefreshFillDay();
    }

    #endregion

    #region timeGraph

    /// <param name="val">Positive value - time zooms in, negative value - zooms out</param>
    private bool TimeGrafZoom(int val, double centralHour)
    {
      // Offset of the central hour from the window start, before zooming.
      double centralPosition = centralHour - startHour;
      double oldZoom = TabTimeSharing[tabTimeSharingIndex];

      if (val < 0) //zoom out
      {
        tabTimeSharingIndex--;
        if (tabTimeSharingIndex <= 0)
          tabTimeSharingIndex = 0;
      }
      else if (val > 0) //zoom in
      {
        tabTimeSharingIndex++;
        if (tabTimeSharingIndex >= TabTimeSharing.Length)
          tabTimeSharingIndex = (TabTimeSharing.Length - 1);
      }
      else
        return false;

      double newZoom = TabTimeSharing[tabTimeSharingIndex];
      // Scales that offset to the new window. Example: start 8, 8 h window and central hour 12
      // give offset 4; zooming to 6 h gives 3, so the new start is 9 and hour 12 stays at the same
      // fraction of the width.
      int diffPosition = (int)(centralPosition * newZoom / oldZoom);

      SetNewTimeSharing(TabTimeSharing[tabTimeSharingIndex]);

      if ((centralHour >= 0) & (centralHour < 24))
      {
        double newStartHour = centralHour - diffPosition;

        // A negative start keeps the old start; UseNewStartHour also clamps so the window ends by
        // 24.
        if (newStartHour >= 0)
          UseNewStartHour((int)newStartHour);
      }
      return true;
    }

    /// <summary>
    /// Saves the state before pausing, so later code (mouse-up, wheel release, SetLastCameraState)
    /// can resume in the same direction.
    /// </summary>
    private bool Pause(bool resetSpeed)
    {

      bool speedReseted = false;

      // Pause(false) keeps a fast speed; the public Pause() passes true.
      if (resetSpeed)
        speedReseted = ResetSpeedIfFast();

      // Forced full video is on while paused and cleared again by PlayForward and NextFrame.
      VirtualCamera.ForceFullVideo = true;

      // When the player is already paused this stores Pause, so a later resume does nothing.
      lastCameraState = CameraState;

      SetVideoState(ECameraState.Pause);
      CameraState = ECameraState.Pause;

      // A speed above 1 is reset on pause. The cameras are then re-seeked to the current time so
      // they resync at normal speed.
      if (speedReseted)
        SetSelectStamp(TimePlayer, false);

      return true;
    }

    /// <summary>
    /// Pressing Play while already playing only drops a fast speed back to normal. Cameras are
    /// paused first, the clock thread is ensured, and they are given up to 5 s to initialise before
    /// all are switched to Play together.
    /// </summary>
    public bool PlayForward()
    {
      if (CameraState == ECameraState.Play)
        ResetSpeedIfFast();

      VirtualCamera.ForceFullVideo = false;

      lastCameraState = CameraState;
      SetVideoState(ECameraState.Pause);

      isForward = true;
      // Starts the clock only if no worker exists; an existing worker idles while paused and
      // continues once the state changes.
      ThrStart();
      timer_player.Start();

      // The result is ignored: after 5 s the cameras are switched to Play anyway.
      WaitToInitialize(5000);

      SetVideoState(ECameraState.Play);
      CameraState = ECameraState.Play;

      return true;
    }

    /// <summary>
    /// Reverse play does not wait for camera initialisation the way PlayForward does.
    /// </summary>
    public bool PlayReverse()
    {
      if (CameraState == ECameraState.PlayBackward)
        ResetSpeedIfFast();

      lastCameraState = CameraState;
      SetVideoState(ECameraState.Pause);

      isForward = false;
      ThrStart();
      timer_player.Start();

      SetVideoState(ECameraState.PlayBackward);
      CameraState = ECameraState.PlayBackward;

      return true;
    }

    void PauseForward()
    {
      SetPlaybackDirection(true);
      Pause();
    }

    void PauseBackward()
    {
      SetPlaybackDirection(false);
      Pause();
    }

    public bool Pause()
    {
      return Pause(true);
    }

    /// <summary>
    /// Steps one frame forward and leaves playback paused in the forward direction. Coming from
    /// reverse, the step starts 1 ms after the newest frame already shown; otherwise it takes the
    /// earliest pending frame across the cameras.
    /// </summary>
    public bool NextFrame()
    {
      // The direction is read before PauseForward changes it.
      bool curForward = isForward;
      PauseForward();

      VirtualCamera.ForceFullVideo = false;

      DateTime dt;
      // Get diffrent stamp depending on actual direction
      if (!curForward)
        dt = this.GetLastFrameTimeMax().AddMilliseconds(1);
      else
        dt = this.GetNextFrameTime();

      // When no camera has a pending frame, GetNextFrameTime gives MaxValue, which the TimePlayer
      // setter drops, so the clock keeps its value.
      TimePlayer = dt;
      SetMinMaxPlayerStamp(TimePlayer);
      pCalendar1.Stamp = TimePlayer;

      return true;
    }

    /// <summary>
    /// Mirror of NextFrame: coming from forward, the step starts 1 ms before the oldest frame
    /// already shown; otherwise it takes the latest pending frame.
    /// </summary>
    public bool PrevFrame()
    {
      bool curForward = isForward;
      PauseBackward();

      DateTime dt;
      // Get diffrent stamp depending on actual direction
      if (curForward)
        dt = this.GetLastFrameTimeMin().AddMilliseconds(-1);
      else
        dt = this.GetPrevFrameTime();

      // When no camera has a pending frame, GetPrevFrameTime gives MinValue, which the TimePlayer
      // setter drops.
      TimePlayer = dt;
      SetMinMaxPlayerStamp(TimePlayer);
      pCalendar1.Stamp = TimePlayer;

      return true;
    }

    public bool SpeedSet(int speed)
    {
      speedControl1.SpeedSet(speed);
      return true;
    }

    public bool SpeedReset()
    {
      ResetSpeed();
      return true;
    }

    public bool SpeedUp()
    {
      return speedControl1.SpeedUp();
    }

    public bool SpeedDown()
    {
      return speedControl1.SlowDown();
    }


    public double Speed
    {
      get { return localSpeed; }
    }

    double playerCursorPosition = 0.0;
    bool overwritePlayback = false;

    public double PlayerCursorPosition
    {
      get { return playerCursorPosition; }
      set { playerCursorPosition = value; }
    }

    public bool TimerGrafMove(double percent)
    {
      lock (this)
      {
        DateTime t = System.DateTime.Now;
        // CalculateSelectedTime clamps a fraction outside 0..1, so the seek stays inside the
        // visible window.
        DateTime lastTime = CalculateSelectedTime(percent);
        if (lastTime == DateTime.MinValue)
          return false;

        lastMouseDown_dt = lastTime;
        // IsPlaying tells the nodes whether to keep playing after the seek.
        SetSelectStamp(lastTime, this.IsPlaying);
        SelectedInCalendar = TimePlayer;
        return true;
      }
    }

    public bool TimerGrafMoveRight(double valuePercentage)
    {
      double position = CalculateCursorPosition(TimePlayer);

      // Example: cursor at 0.5 and a step of 0.5 % give 0.505.
      return TimerGrafMove(position + (valuePercentage / 100));
    }

    public bool TimerGrafMoveLeft(double valuePercentage)
    {
      double position = CalculateCursorPosition(TimePlayer);

      return TimerGrafMove(position - (valuePercentage / 100));
    }

    /// <summary>
    /// Moving time graph by one hour
    /// </summary>
    /// <returns>True - is next or prev day, False - day is the same.</returns>
    bool TimerGrafNext()
    {
      lock (this)
      {
        bool result = false;
        // Example: with an 8 h window, start 16 becomes 17; 17 + 8 is past 24, so the start wraps
        // to 0 and a day change is reported.
        startHour++;
        if (startHour + TabTimeSharing[tabTimeSharingIndex] > 24)
        {
          startHour = 0;
          result = true; // indicates that day should changed
        }

        UseNewStartHour(startHour);

        return result;
      }
    }

    /// <summary>
    /// Moving to the next day
    /// </summary>
    public bool TimerGrafNextDay()
    {
      lock (this)
      {
        // The day only changes when the hourly scroll wrapped, so repeated presses first walk the
        // window to the end of the day. A day the user may not view leaves the time unchanged.
        if (TimerGrafNext())
        {
          try
          {
            Pause();
            DateTime t = TimePlayer;
            t = t.AddDays(1);

            if (IsAllowDate(t))
            {
              SelectDay(Date.ClipToDay(t));
              timeLastTimePlayer = TimePlayer;
            }
          }
          catch
          { }
        }
      }
      return true;
    }

    /// <summary>
    /// Moving time graph by one hour backwards
    /// </summary>
    /// <returns>True - change of day, false - the same day.</returns>
    public bool TimerGrafPrev()
    {
      lock (this)
      {
        bool result = false;
        startHour--;
        if (startHour < 0)
        {
          // Example: with an 8 h window, -1 wraps to 16, the last window of the day.
          startHour = 24 - TabTimeSharing[tabTimeSharingIndex];
          result = true;
        }

        UseNewStartHour(startHour);

        return result;
      }
    }

    /// <summary>
    /// Moving time graph one day back.
    /// </summary>
    public bool TimerGrafPrevDay()
    {
      lock (this)
      {
        if (TimerGrafPrev())
        {
          try
          {
            Pause();
            DateTime t = TimePlayer;
            t = t.AddDays(-1);

            if (IsAllowDate(t))
            {
              SelectDay(Date.ClipToDay(t));
              timeLastTimePlayer = TimePlayer;
            }
          }
          catch
          { }
        }
      }
      return true;
    }

    /// <summary>
    /// Zoom in
    /// </summary>
    public bool TimerGrafZoomIn()
    {
      // Zooms around the clock's whole hour, not its exact minute.
      int centralPosition = TimePlayer.Hour;
      return TimeGrafZoom(1, centralPosition);
    }

    public bool TimerGrafZoomOut()
    {
      int centralPosition = TimePlayer.Hour;
      return TimeGrafZoom(-1, centralPosition);
    }

    #endregion

    #region IPlayer

    public DateTime CurrentTime
    {
      get { return TimePlayer; }
    }

    public ECameraState State
    {
      get { return CameraState; }
    }

    public bool OverwritePlayback
    {
      get { return overwritePlayback; }
      set
      {
        // The value is stored even if pushing it to a camera fails. The exception is logged, and
        // the cameras after the failing one are not updated.
        overwritePlayback = value;
        try
        {
          List<CameraNode> lstCamera = GetCameraNodes();
          foreach (CameraNode node in lstCamera)
            node.Camera.OverwriteMode = value;
        }
        catch (Exception ex)
        {
          Root.LogException(ex);
        }
      }
    }
    #endregion IPlayer

    private void nToolStripMenuItemRefresh_Click(object sender, EventArgs e)
    {
      AsyncRefreshFillDay();
    }

    bool PtzOn { get; set; }
    #region Status

    public ECameraState CameraState
    {
      get { return this.cameraState; }
      set
      {
        // lastCameraState changes only on a real change, so setting the same state twice keeps the
        // earlier state available for resuming.
        if (value != cameraState)
        {
          lastCameraState = cameraState;
          cameraState = value;
        }
      }
    }

    public bool PreviewMode
    {
      get { return VirtualCamera.PreviewMode; }
      set { VirtualCamera.PreviewMode = value; }
    }

    public bool IsForwardDirection
    {
      get { return isForward; }
    }

    PlayState Quasaren.Common.Interfaces.IPlayer.State
    {
      get
      {
        // Stop and any other state map to Empty.
        switch (State)
        {
          case Quasaren.Common.Enums.Devices.ECameraState.Play:
            return PlayState.Forward;
          case Quasaren.Common.Enums.Devices.ECameraState.Pause:
            return PlayState.Pause;
          case Quasaren.Common.Enums.Devices.ECameraState.PlayBackward:
            return PlayState.Backward;
          default:
            return PlayState.Empty;
        }
      }
    }
    #endregion Status

    public bool IsPtzOn()
    {
      return PtzOn;
    }
    public bool PtzToggle(bool On)
    {
      PtzOn = On;
      return true;
    }

    public void DeactivatePlayerNavigator()
    {

    }

    public class LabelEnabled : Label
    {
      public LabelEnabled() : base() { }

      protected override void OnPaint(PaintEventArgs e)
      {
        TextRenderer.DrawText(e.Graphics, this.Text.ToString(), this.Font, this.ClientRectangle, this.ForeColor);
      }
    }

    public bool TimerGrafZoomPlusButton()
    {
      ZoomScalePlus();

      return true;
    }

    public bool TimerGrafZoomMinusButton()
    {
      ZoomScaleMinus();

      return true;
    }

    private void checkBox_skip_CheckedChanged(object sender, EventArgs e)
    {

    }

    private void UpdateExportStamp(DateTime _newStamp, bool _startStamp)
    {
      if (_startStamp)
        this.SetStartExportStamp(_newStamp);
      else
        this.SetStopExportStamp(_newStamp);

      this.treeGridView1.Invalidate();
    }

    private void btnAddTime_StateChanged(object sender, CtrlNPicture.CtrlNPictureEventArgs e)
    {
      if (e.State == CtrlNPicture.ctrlState.selected)
      {
        // Pauses in the forward direction, then seeks 1 s ahead with the on-play flag set.
        this.PauseForward();
        try
        {
          DateTime stampToSet = TimePlayer.AddSeconds(1);

          SetSelectStamp(stampToSet, true);
        }
        catch
        { }
      }
    }

    private void btnSubstractTime_StateChanged(object sender, CtrlNPicture.CtrlNPictureEventArgs e)
    {
      if (e.State == CtrlNPicture.ctrlState.selected)
      {
        this.PauseBackward();
        try
        {
          // The clock and calendar are set again after the seek, also when the seek gave up
          // waiting for the lock.
          DateTime stampToSet = TimePlayer.AddSeconds(-1);

          SetSelectStamp(stampToSet, true);
          TimePlayer = stampToSet;
          SelectedInCalendar = stampToSet;
        }
        catch
        { }
      }
    }

    private void pCalendar1_OpenCalendar(object sender, EventArgs e)
    {
      // Reads the recorded days on the UI thread when the calendar opens, unlike the background
      // read in BuildNodes.
      UpdateListOfDays();
    }

    protected override void OnForeColorChanged(EventArgs e)
    {
      base.OnForeColorChanged(e);
    }

    private void recordExportToolStripMenuItem_Click(object sender, EventArgs e)
    {

      Root.Windows.ShowRecordExport();
    }

    private void recordExportDATToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Root.Windows.ShowDatExport();
    }

    #region IntegrityCheck
    private void checkIntegrityOfRecordsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // A start mark with no end checks up to now. The check runs only for a non-empty range with
      // start before stop.
      if (StartExportStamp != System.DateTime.MinValue && StopExportStamp == System.DateTime.MinValue)
        StopExportStamp = System.DateTime.Now;



      if (StartExportStamp == System.DateTime.MinValue || StopExportStamp == System.DateTime.MinValue)
      {
        NMessageBox.ShowF(Common.Static.StaticTexts.text_SetStartTime);
      }
      else
      {
        if (StartExportStamp < StopExportStamp)
        {
          // Shows a modal dialog that gets the current camera nodes and the range.
          IntegrityFrm2 formIntegrity = new IntegrityFrm2(GetCameraNodes(), StartExportStamp, StopExportStamp);
          formIntegrity.StartPosition = FormStartPosition.CenterScreen;

          formIntegrity.ShowDialog();
        }
      }
    }
    #endregion

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Set after base.OnLoad, so the Load handler has already run.
      _loaded = true;
    }
    public bool Initialize(DateTime timeStart)
    {
      // Selects the day and seeks the cameras without starting the worker.
      SelectDay(timeStart);
      return true;
    }

    private void nContextMenu1_Opening(object sender, CancelEventArgs e)
    {
      UpdateContextMenu();
    }

    /// <summary>
    /// The worker is joined before disposal so it never touches disposed controls. Handlers are
    /// removed from the static export events, which would otherwise keep this control alive.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      ThrAbort();

      if (disposing && (components != null))
      {
        // The static handlers are removed only when disposing from code, together with the
        // component container.
        DetachEvents();
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private System.ComponentModel.IContainer components = null;

    private TreeGridView treeGridView1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Timer timer_player;
    private SpeedControl3 speedControl1;
    private Pabo.Calendar.DateItem dateItem1;
    private System.Windows.Forms.Panel panel5;
    private CtrlNPictureExtended ctrlNPicture_pause;
    private CtrlNPictureExtended ctrlNPicture_play;
    private NContextMenu nContextMenu1;
    private NToolStripMenuItem nToolStripMenuItem_StartExportStamp;
    private NToolStripMenuItem nToolStripMenuItem_StopExportStamp;
    private System.Windows.Forms.Panel panel7;
    private CtrlNPicture ctrlNPicture_prev;
    private CtrlNPicture nButton_next;
    private System.Windows.Forms.Panel panel6;
    private CtrlNPictureExtended ctrlNPicture_stepNextOnlyOneFrame;
    private NToolStripSeparator nToolStripSeparator1;
    private NToolStripMenuItem nToolStripMenuItem_ExportTo_AVI;
    private System.Windows.Forms.Timer timerRefresh;
    private System.Windows.Forms.Label label_TimeSharing;
    private CtrlNPicture ctrlNPicture_minus;
    private CtrlNPicture ctrlNPicture_plus;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel4;
    private HourControl hourControl1;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.CheckBox checkBox_skip;
    private NToolStripMenuItem nToolStripMenuItem_FastExport;
    private PCalendar pCalendar1;
    private System.Windows.Forms.Panel panel_butonsRev;
    private CtrlNPictureExtended ctrlNPicture_StepBackOnlyOneFrame;
    private CtrlNPictureExtended ctrlNPicture1;
    private System.Windows.Forms.Panel panel_info;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.Label label_alert;
    private System.Windows.Forms.Label labelScan;
    private NToolStripMenuItem nToolStripMenuItemRefresh;
    private CtrlNPicture btnAddTime;
    private CtrlNPicture btnSubstractTime;
    private TreeGridColumn ColumnDevices;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData;
    internal LabelEnabled labelNoCameraInPlayback;
    private NToolStripMenuItem recordExportToolStripMenuItem;
    private System.Windows.Forms.Label labelSpeed;
    private System.Windows.Forms.ToolStripMenuItem checkIntegrityOfRecordsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem recordExportDATToolStripMenuItem;

    /// <summary>
    /// Builds the layout: a top bar with the calendar, play controls and speed slider, the hour
    /// header with the zoom buttons above the tree grid, and an alert strip at the bottom.
    /// timerRefresh starts enabled at 10 s, timer1 ticks every second and timer_player keeps its
    /// default interval.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreePlayerDevices));
      System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
      System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
      System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
      System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
      System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
      System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.panel_butonsRev = new System.Windows.Forms.Panel();
      this.btnSubstractTime = new CtrlNPicture();
      this.ctrlNPicture_StepBackOnlyOneFrame = new CtrlNPictureExtended();
      this.ctrlNPicture1 = new CtrlNPictureExtended();
      this.checkBox_skip = new System.Windows.Forms.CheckBox();
      this.ctrlNPicture_prev = new CtrlNPicture();
      this.btnAddTime = new CtrlNPicture();
      this.speedControl1 = new SpeedControl3();
      this.ctrlNPicture_stepNextOnlyOneFrame = new CtrlNPictureExtended();
      this.nButton_next = new CtrlNPicture();
      this.ctrlNPicture_pause = new CtrlNPictureExtended();
      this.ctrlNPicture_play = new CtrlNPictureExtended();
      this.labelSpeed = new System.Windows.Forms.Label();
      this.panel6 = new System.Windows.Forms.Panel();
      this.pCalendar1 = new PCalendar();
      this.label_TimeSharing = new System.Windows.Forms.Label();
      this.ctrlNPicture_minus = new CtrlNPicture();
      this.ctrlNPicture_plus = new CtrlNPicture();
      this.dateItem1 = new Pabo.Calendar.DateItem();
      this.timer_player = new System.Windows.Forms.Timer(this.components);
      this.nContextMenu1 = new NContextMenu(this.components);
      this.nToolStripMenuItem_StartExportStamp = new NToolStripMenuItem();
      this.nToolStripMenuItem_StopExportStamp = new NToolStripMenuItem();
      this.nToolStripSeparator1 = new NToolStripSeparator();
      this.nToolStripMenuItem_ExportTo_AVI = new NToolStripMenuItem();
      this.nToolStripMenuItem_FastExport = new NToolStripMenuItem();
      this.recordExportToolStripMenuItem = new NToolStripMenuItem();
      this.recordExportDATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.nToolStripMenuItemRefresh = new NToolStripMenuItem();
      this.checkIntegrityOfRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.timerRefresh = new System.Windows.Forms.Timer(this.components);
      this.panel3 = new System.Windows.Forms.Panel();
      this.labelNoCameraInPlayback = new LabelEnabled();
      this.treeGridView1 = new TreeGridView();
      this.ColumnDevices = new TreeGridColumn();
      this.ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panel4 = new System.Windows.Forms.Panel();
      this.hourControl1 = new HourControl();
      this.panel9 = new System.Windows.Forms.Panel();
      this.labelScan = new System.Windows.Forms.Label();
      this.panel_info = new System.Windows.Forms.Panel();
      this.label_alert = new System.Windows.Forms.Label();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.panel1.SuspendLayout();
      this.panel5.SuspendLayout();
      this.panel7.SuspendLayout();
      this.panel_butonsRev.SuspendLayout();
      this.panel6.SuspendLayout();
      this.nContextMenu1.SuspendLayout();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
      this.panel4.SuspendLayout();
      this.panel9.SuspendLayout();
      this.panel_info.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panel5);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel1.MinimumSize = new System.Drawing.Size(730, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(820, 22);
      this.panel1.TabIndex = 3;
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.panel7);
      this.panel5.Controls.Add(this.panel6);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel5.Location = new System.Drawing.Point(0, 0);
      this.panel5.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(820, 22);
      this.panel5.TabIndex = 9;
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.panel_butonsRev);
      this.panel7.Controls.Add(this.checkBox_skip);
      this.panel7.Controls.Add(this.ctrlNPicture_prev);
      this.panel7.Controls.Add(this.btnAddTime);
      this.panel7.Controls.Add(this.speedControl1);
      this.panel7.Controls.Add(this.ctrlNPicture_stepNextOnlyOneFrame);
      this.panel7.Controls.Add(this.nButton_next);
      this.panel7.Controls.Add(this.ctrlNPicture_pause);
      this.panel7.Controls.Add(this.ctrlNPicture_play);
      this.panel7.Controls.Add(this.labelSpeed);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel7.Location = new System.Drawing.Point(152, 0);
      this.panel7.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(668, 22);
      this.panel7.TabIndex = 1;
      // 
      // panel_butonsRev
      // 
      this.panel_butonsRev.Controls.Add(this.btnSubstractTime);
      this.panel_butonsRev.Controls.Add(this.ctrlNPicture_StepBackOnlyOneFrame);
      this.panel_butonsRev.Controls.Add(this.ctrlNPicture1);
      this.panel_butonsRev.Location = new System.Drawing.Point(75, 0);
      this.panel_butonsRev.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel_butonsRev.Name = "panel_butonsRev";
      this.panel_butonsRev.Size = new System.Drawing.Size(84, 22);
      this.panel_butonsRev.TabIndex = 50;
      // 
      // btnSubstractTime
      // 
      this.btnSubstractTime.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.btnSubstractTime.HideText = false;
      this.btnSubstractTime.Location = new System.Drawing.Point(1, -1);
      this.btnSubstractTime.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.btnSubstractTime.Name = "btnSubstractTime";
      this.btnSubstractTime.Size = new System.Drawing.Size(26, 22);
      this.btnSubstractTime.Status = CtrlNPicture.ctrlState.enabled;
      this.btnSubstractTime.TabIndex = 26;
      this.btnSubstractTime.Text = "-1s";
      this.btnSubstractTime.ToolTipString = "";
      this.btnSubstractTime.StateChanged += new CtrlNPicture.CtrlNPictureEventHandler(this.btnSubstractTime_StateChanged);
      // 
      // ctrlNPicture_StepBackOnlyOneFrame
      // 
      this.ctrlNPicture_StepBackOnlyOneFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ctrlNPicture_StepBackOnlyOneFrame.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture_StepBackOnlyOneFrame.HideText = false;
      this.ctrlNPicture_StepBackOnlyOneFrame.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_StepBackOnlyOneFrame.ImageDisabledSet")));
      this.ctrlNPicture_StepBackOnlyOneFrame.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_StepBackOnlyOneFrame.ImageEnabledSet")));
      this.ctrlNPicture_StepBackOnlyOneFrame.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_StepBackOnlyOneFrame.ImageOverSet")));
      this.ctrlNPicture_StepBackOnlyOneFrame.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_StepBackOnlyOneFrame.ImageSelectedSet")));
      this.ctrlNPicture_StepBackOnlyOneFrame.Location = new System.Drawing.Point(33, 0);
      this.ctrlNPicture_StepBackOnlyOneFrame.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture_StepBackOnlyOneFrame.Name = "ctrlNPicture_StepBackOnlyOneFrame";
      this.ctrlNPicture_StepBackOnlyOneFrame.Size = new System.Drawing.Size(20, 21);
      this.ctrlNPicture_StepBackOnlyOneFrame.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture_StepBackOnlyOneFrame.TabIndex = 40;
      this.ctrlNPicture_StepBackOnlyOneFrame.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
      this.ctrlNPicture_StepBackOnlyOneFrame.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
      this.ctrlNPicture_StepBackOnlyOneFrame.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
      this.ctrlNPicture_StepBackOnlyOneFrame.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
      this.ctrlNPicture_StepBackOnlyOneFrame.ToolTipString = "";
      this.ctrlNPicture_StepBackOnlyOneFrame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlNPicture_StepBackOnlyOneFrame_MouseDown);
      // 
      // ctrlNPicture1
      // 
      this.ctrlNPicture1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ctrlNPicture1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture1.HideText = false;
      this.ctrlNPicture1.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture1.ImageDisabledSet")));
      this.ctrlNPicture1.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture1.ImageEnabledSet")));
      this.ctrlNPicture1.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture1.ImageOverSet")));
      this.ctrlNPicture1.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture1.ImageSelectedSet")));
      this.ctrlNPicture1.Location = new System.Drawing.Point(60, 0);
      this.ctrlNPicture1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture1.Name = "ctrlNPicture1";
      this.ctrlNPicture1.Size = new System.Drawing.Size(20, 21);
      this.ctrlNPicture1.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture1.TabIndex = 39;
      this.ctrlNPicture1.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
      this.ctrlNPicture1.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
      this.ctrlNPicture1.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
      this.ctrlNPicture1.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
      this.ctrlNPicture1.ToolTipString = "";
      this.ctrlNPicture1.Click += new System.EventHandler(this.ctrlNPicture1_Click);
      // 
      // checkBox_skip
      // 
      this.checkBox_skip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.checkBox_skip.AutoSize = true;
      this.checkBox_skip.Location = new System.Drawing.Point(560, 4);
      this.checkBox_skip.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.checkBox_skip.Name = "checkBox_skip";
      this.checkBox_skip.Size = new System.Drawing.Size(45, 17);
      this.checkBox_skip.TabIndex = 46;
      this.checkBox_skip.Text = "Skip";
      this.checkBox_skip.UseVisualStyleBackColor = true;
      this.checkBox_skip.Visible = false;
      this.checkBox_skip.CheckedChanged += new System.EventHandler(this.checkBox_skip_CheckedChanged);
      // 
      // ctrlNPicture_prev
      // 
      this.ctrlNPicture_prev.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture_prev.Dock = System.Windows.Forms.DockStyle.Left;
      this.ctrlNPicture_prev.HideText = false;
      this.ctrlNPicture_prev.Location = new System.Drawing.Point(0, 0);
      this.ctrlNPicture_prev.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture_prev.Name = "ctrlNPicture_prev";
      this.ctrlNPicture_prev.Size = new System.Drawing.Size(56, 22);
      this.ctrlNPicture_prev.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture_prev.TabIndex = 24;
      this.ctrlNPicture_prev.Text = "<<";
      this.ctrlNPicture_prev.ToolTipString = "";
      this.ctrlNPicture_prev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlNPicture_prev_MouseDown);
      // 
      // btnAddTime
      // 
      this.btnAddTime.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.btnAddTime.HideText = false;
      this.btnAddTime.Location = new System.Drawing.Point(241, -1);
      this.btnAddTime.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.btnAddTime.Name = "btnAddTime";
      this.btnAddTime.Size = new System.Drawing.Size(26, 22);
      this.btnAddTime.Status = CtrlNPicture.ctrlState.enabled;
      this.btnAddTime.TabIndex = 26;
      this.btnAddTime.Text = "+1s";
      this.btnAddTime.ToolTipString = "";
      this.btnAddTime.StateChanged += new CtrlNPicture.CtrlNPictureEventHandler(this.btnAddTime_StateChanged);
      // 
      // speedControl1
      // 
      this.speedControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.speedControl1.Location = new System.Drawing.Point(285, 2);
      this.speedControl1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.speedControl1.Name = "speedControl1";
      this.speedControl1.Size = new System.Drawing.Size(250, 17);
      this.speedControl1.TabIndex = 5;
      this.speedControl1.NewSpeed += new SpeedControl3.DelegateNewSpeed(this.speedControl1_NewSpeed);
      // 
      // ctrlNPicture_stepNextOnlyOneFrame
      // 
      this.ctrlNPicture_stepNextOnlyOneFrame.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture_stepNextOnlyOneFrame.HideText = false;
      this.ctrlNPicture_stepNextOnlyOneFrame.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_stepNextOnlyOneFrame.ImageDisabledSet")));
      this.ctrlNPicture_stepNextOnlyOneFrame.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_stepNextOnlyOneFrame.ImageEnabledSet")));
      this.ctrlNPicture_stepNextOnlyOneFrame.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_stepNextOnlyOneFrame.ImageOverSet")));
      this.ctrlNPicture_stepNextOnlyOneFrame.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_stepNextOnlyOneFrame.ImageSelectedSet")));
      this.ctrlNPicture_stepNextOnlyOneFrame.Location = new System.Drawing.Point(215, 0);
      this.ctrlNPicture_stepNextOnlyOneFrame.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture_stepNextOnlyOneFrame.Name = "ctrlNPicture_stepNextOnlyOneFrame";
      this.ctrlNPicture_stepNextOnlyOneFrame.Size = new System.Drawing.Size(20, 21);
      this.ctrlNPicture_stepNextOnlyOneFrame.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture_stepNextOnlyOneFrame.TabIndex = 37;
      this.ctrlNPicture_stepNextOnlyOneFrame.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
      this.ctrlNPicture_stepNextOnlyOneFrame.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
      this.ctrlNPicture_stepNextOnlyOneFrame.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
      this.ctrlNPicture_stepNextOnlyOneFrame.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
      this.ctrlNPicture_stepNextOnlyOneFrame.ToolTipString = "";
      this.ctrlNPicture_stepNextOnlyOneFrame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlNPicture_stepNextOnlyOneFrame_MouseDown);
      // 
      // nButton_next
      // 
      this.nButton_next.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.nButton_next.Dock = System.Windows.Forms.DockStyle.Right;
      this.nButton_next.HideText = false;
      this.nButton_next.Location = new System.Drawing.Point(612, 0);
      this.nButton_next.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.nButton_next.Name = "nButton_next";
      this.nButton_next.Size = new System.Drawing.Size(56, 22);
      this.nButton_next.Status = CtrlNPicture.ctrlState.enabled;
      this.nButton_next.TabIndex = 23;
      this.nButton_next.Text = ">>";
      this.nButton_next.ToolTipString = "";
      this.nButton_next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_next_MouseDown);
      // 
      // ctrlNPicture_pause
      // 
      this.ctrlNPicture_pause.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture_pause.HideText = false;
      this.ctrlNPicture_pause.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_pause.ImageDisabledSet")));
      this.ctrlNPicture_pause.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_pause.ImageEnabledSet")));
      this.ctrlNPicture_pause.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_pause.ImageOverSet")));
      this.ctrlNPicture_pause.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_pause.ImageSelectedSet")));
      this.ctrlNPicture_pause.Location = new System.Drawing.Point(161, 0);
      this.ctrlNPicture_pause.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture_pause.Name = "ctrlNPicture_pause";
      this.ctrlNPicture_pause.Size = new System.Drawing.Size(20, 21);
      this.ctrlNPicture_pause.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture_pause.TabIndex = 25;
      this.ctrlNPicture_pause.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
      this.ctrlNPicture_pause.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
      this.ctrlNPicture_pause.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
      this.ctrlNPicture_pause.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
      this.ctrlNPicture_pause.ToolTipString = "";
      this.ctrlNPicture_pause.StateChanged += new CtrlNPicture.CtrlNPictureEventHandler(this.ctrlNPicture_pause_StateChanged);
      // 
      // ctrlNPicture_play
      // 
      this.ctrlNPicture_play.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture_play.HideText = false;
      this.ctrlNPicture_play.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_play.ImageDisabledSet")));
      this.ctrlNPicture_play.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_play.ImageEnabledSet")));
      this.ctrlNPicture_play.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_play.ImageOverSet")));
      this.ctrlNPicture_play.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("ctrlNPicture_play.ImageSelectedSet")));
      this.ctrlNPicture_play.Location = new System.Drawing.Point(188, 0);
      this.ctrlNPicture_play.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture_play.Name = "ctrlNPicture_play";
      this.ctrlNPicture_play.Size = new System.Drawing.Size(20, 21);
      this.ctrlNPicture_play.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture_play.TabIndex = 24;
      this.ctrlNPicture_play.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
      this.ctrlNPicture_play.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
      this.ctrlNPicture_play.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
      this.ctrlNPicture_play.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
      this.ctrlNPicture_play.ToolTipString = "";
      this.ctrlNPicture_play.Click += new System.EventHandler(this.ctrlNPicture_play_Click);
      // 
      // labelSpeed
      // 
      this.labelSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelSpeed.Location = new System.Drawing.Point(190, 4);
      this.labelSpeed.Name = "labelSpeed";
      this.labelSpeed.Size = new System.Drawing.Size(90, 13);
      this.labelSpeed.TabIndex = 51;
      this.labelSpeed.Text = "Speed";
      this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.pCalendar1);
      this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel6.Location = new System.Drawing.Point(0, 0);
      this.panel6.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(152, 22);
      this.panel6.TabIndex = 0;
      // 
      // pCalendar1
      // 
      this.pCalendar1.AvaiableDays = new System.Collections.Generic.List<DateTimeAndCount>();
      this.pCalendar1.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.pCalendar1.Location = new System.Drawing.Point(0, 2);
      this.pCalendar1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.pCalendar1.Name = "pCalendar1";
      this.pCalendar1.Size = new System.Drawing.Size(152, 17);
      this.pCalendar1.Stamp = new System.DateTime(2010, 6, 22, 7, 41, 1, 13);
      this.pCalendar1.TabIndex = 1;
      this.pCalendar1.TabStop = false;
      this.pCalendar1.SelectDate += new PCalendar.DelegateSelectDate(this.pCalendar1_SelectDate);
      this.pCalendar1.OpenCalendar += new System.EventHandler(this.pCalendar1_OpenCalendar);
      // 
      // label_TimeSharing
      // 
      this.label_TimeSharing.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label_TimeSharing.Location = new System.Drawing.Point(63, 2);
      this.label_TimeSharing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label_TimeSharing.Name = "label_TimeSharing";
      this.label_TimeSharing.Size = new System.Drawing.Size(62, 22);
      this.label_TimeSharing.TabIndex = 28;
      this.label_TimeSharing.Text = "Scale : ";
      this.label_TimeSharing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ctrlNPicture_minus
      // 
      this.ctrlNPicture_minus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture_minus.HideText = false;
      this.ctrlNPicture_minus.Location = new System.Drawing.Point(35, 2);
      this.ctrlNPicture_minus.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture_minus.Name = "ctrlNPicture_minus";
      this.ctrlNPicture_minus.Size = new System.Drawing.Size(22, 22);
      this.ctrlNPicture_minus.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture_minus.TabIndex = 27;
      this.ctrlNPicture_minus.Text = " -";
      this.ctrlNPicture_minus.ToolTipString = "";
      this.ctrlNPicture_minus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlNPicture_minus_MouseDown);
      // 
      // ctrlNPicture_plus
      // 
      this.ctrlNPicture_plus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.ctrlNPicture_plus.HideText = false;
      this.ctrlNPicture_plus.Location = new System.Drawing.Point(6, 2);
      this.ctrlNPicture_plus.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.ctrlNPicture_plus.Name = "ctrlNPicture_plus";
      this.ctrlNPicture_plus.Size = new System.Drawing.Size(23, 22);
      this.ctrlNPicture_plus.Status = CtrlNPicture.ctrlState.enabled;
      this.ctrlNPicture_plus.TabIndex = 26;
      this.ctrlNPicture_plus.Text = "+";
      this.ctrlNPicture_plus.ToolTipString = "";
      this.ctrlNPicture_plus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlNPicture_plus_MouseDown);
      // 
      // dateItem1
      // 
      this.dateItem1.BackColor1 = System.Drawing.Color.Red;
      this.dateItem1.BackColor2 = System.Drawing.Color.DarkOrange;
      this.dateItem1.BackgroundImage = null;
      this.dateItem1.BoldedDate = false;
      this.dateItem1.Date = new System.DateTime(2009, 3, 18, 0, 0, 0, 0);
      this.dateItem1.DateColor = System.Drawing.Color.White;
      this.dateItem1.Enabled = true;
      this.dateItem1.GradientMode = Pabo.Calendar.mcGradientMode.ForwardDiagonal;
      this.dateItem1.Image = null;
      this.dateItem1.ImageListIndex = -1;
      this.dateItem1.Pattern = Pabo.Calendar.mcDayInfoRecurrence.None;
      this.dateItem1.Range = new System.DateTime(2009, 3, 18, 0, 0, 0, 0);
      this.dateItem1.Tag = null;
      this.dateItem1.Text = "";
      this.dateItem1.TextColor = System.Drawing.Color.Black;
      this.dateItem1.Weekend = false;
      // 
      // timer_player
      // 
      this.timer_player.Tick += new System.EventHandler(this.timer_player_Tick);
      // 
      // nContextMenu1
      // 
      this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItem_StartExportStamp,
            this.nToolStripMenuItem_StopExportStamp,
            this.nToolStripSeparator1,
            this.nToolStripMenuItem_ExportTo_AVI,
            this.nToolStripMenuItem_FastExport,
            this.recordExportToolStripMenuItem,
            this.recordExportDATToolStripMenuItem,
            this.nToolStripMenuItemRefresh,
            this.checkIntegrityOfRecordsToolStripMenuItem});
      this.nContextMenu1.Name = "nContextMenu1";
      this.nContextMenu1.Size = new System.Drawing.Size(222, 208);
      this.nContextMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.nContextMenu1_Opening);
      // 
      // nToolStripMenuItem_StartExportStamp
      // 
      this.nToolStripMenuItem_StartExportStamp.Border1 = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StartExportStamp.Border2 = System.Drawing.Color.White;
      this.nToolStripMenuItem_StartExportStamp.BorderAngle = 110F;
      this.nToolStripMenuItem_StartExportStamp.Name = "nToolStripMenuItem_StartExportStamp";
      this.nToolStripMenuItem_StartExportStamp.OffAngle = 110F;
      this.nToolStripMenuItem_StartExportStamp.OffAngleFont = 90F;
      this.nToolStripMenuItem_StartExportStamp.OffEnabledFirstColorFont = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StartExportStamp.OffEnabledSecondColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_StartExportStamp.OffEnableFirstColor = System.Drawing.Color.DarkGray;
      this.nToolStripMenuItem_StartExportStamp.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
      this.nToolStripMenuItem_StartExportStamp.OffFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StartExportStamp.OffFirstColorFont = System.Drawing.Color.Gray;
      this.nToolStripMenuItem_StartExportStamp.OffSecondColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StartExportStamp.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
      this.nToolStripMenuItem_StartExportStamp.OnAngle = 110F;
      this.nToolStripMenuItem_StartExportStamp.OnAngleFont = 90F;
      this.nToolStripMenuItem_StartExportStamp.OnFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StartExportStamp.OnFirstColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_StartExportStamp.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
      this.nToolStripMenuItem_StartExportStamp.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
      stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
      stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
      stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
      this.nToolStripMenuItem_StartExportStamp.SF = stringFormat1;
      this.nToolStripMenuItem_StartExportStamp.Size = new System.Drawing.Size(221, 22);
      this.nToolStripMenuItem_StartExportStamp.StaryImagePositionX = 5;
      this.nToolStripMenuItem_StartExportStamp.StaryShutCatPositionX = 120;
      this.nToolStripMenuItem_StartExportStamp.StaryTextPositionX = 25;
      this.nToolStripMenuItem_StartExportStamp.Text = "Start export stamp";
      this.nToolStripMenuItem_StartExportStamp.TextOff = "Start export stamp";
      this.nToolStripMenuItem_StartExportStamp.TextOn = "Start export stamp";
      this.nToolStripMenuItem_StartExportStamp.Click += new System.EventHandler(this.nToolStripMenuItem_StartExportStamp_Click);
      // 
      // nToolStripMenuItem_StopExportStamp
      // 
      this.nToolStripMenuItem_StopExportStamp.Border1 = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StopExportStamp.Border2 = System.Drawing.Color.White;
      this.nToolStripMenuItem_StopExportStamp.BorderAngle = 110F;
      this.nToolStripMenuItem_StopExportStamp.Name = "nToolStripMenuItem_StopExportStamp";
      this.nToolStripMenuItem_StopExportStamp.OffAngle = 110F;
      this.nToolStripMenuItem_StopExportStamp.OffAngleFont = 90F;
      this.nToolStripMenuItem_StopExportStamp.OffEnabledFirstColorFont = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StopExportStamp.OffEnabledSecondColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_StopExportStamp.OffEnableFirstColor = System.Drawing.Color.DarkGray;
      this.nToolStripMenuItem_StopExportStamp.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
      this.nToolStripMenuItem_StopExportStamp.OffFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StopExportStamp.OffFirstColorFont = System.Drawing.Color.Gray;
      this.nToolStripMenuItem_StopExportStamp.OffSecondColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StopExportStamp.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
      this.nToolStripMenuItem_StopExportStamp.OnAngle = 110F;
      this.nToolStripMenuItem_StopExportStamp.OnAngleFont = 90F;
      this.nToolStripMenuItem_StopExportStamp.OnFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_StopExportStamp.OnFirstColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_StopExportStamp.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
      this.nToolStripMenuItem_StopExportStamp.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
      stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
      stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
      stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
      this.nToolStripMenuItem_StopExportStamp.SF = stringFormat2;
      this.nToolStripMenuItem_StopExportStamp.Size = new System.Drawing.Size(221, 22);
      this.nToolStripMenuItem_StopExportStamp.StaryImagePositionX = 5;
      this.nToolStripMenuItem_StopExportStamp.StaryShutCatPositionX = 120;
      this.nToolStripMenuItem_StopExportStamp.StaryTextPositionX = 25;
      this.nToolStripMenuItem_StopExportStamp.Text = "Stop export stamp";
      this.nToolStripMenuItem_StopExportStamp.TextOff = "Stop export stamp";
      this.nToolStripMenuItem_StopExportStamp.TextOn = "Stop export stamp";
      this.nToolStripMenuItem_StopExportStamp.Click += new System.EventHandler(this.nToolStripMenuItem_StopExportStamp_Click);
      // 
      // nToolStripSeparator1
      // 
      this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
      this.nToolStripSeparator1.ForeColor = System.Drawing.Color.White;
      this.nToolStripSeparator1.Name = "nToolStripSeparator1";
      this.nToolStripSeparator1.Size = new System.Drawing.Size(218, 6);
      // 
      // nToolStripMenuItem_ExportTo_AVI
      // 
      this.nToolStripMenuItem_ExportTo_AVI.Border1 = System.Drawing.Color.Black;
      this.nToolStripMenuItem_ExportTo_AVI.Border2 = System.Drawing.Color.White;
      this.nToolStripMenuItem_ExportTo_AVI.BorderAngle = 110F;
      this.nToolStripMenuItem_ExportTo_AVI.Enabled = false;
      this.nToolStripMenuItem_ExportTo_AVI.Name = "nToolStripMenuItem_ExportTo_AVI";
      this.nToolStripMenuItem_ExportTo_AVI.OffAngle = 110F;
      this.nToolStripMenuItem_ExportTo_AVI.OffAngleFont = 90F;
      this.nToolStripMenuItem_ExportTo_AVI.OffEnabledFirstColorFont = System.Drawing.Color.Black;
      this.nToolStripMenuItem_ExportTo_AVI.OffEnabledSecondColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_ExportTo_AVI.OffEnableFirstColor = System.Drawing.Color.DarkGray;
      this.nToolStripMenuItem_ExportTo_AVI.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
      this.nToolStripMenuItem_ExportTo_AVI.OffFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_ExportTo_AVI.OffFirstColorFont = System.Drawing.Color.Gray;
      this.nToolStripMenuItem_ExportTo_AVI.OffSecondColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_ExportTo_AVI.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
      this.nToolStripMenuItem_ExportTo_AVI.OnAngle = 110F;
      this.nToolStripMenuItem_ExportTo_AVI.OnAngleFont = 90F;
      this.nToolStripMenuItem_ExportTo_AVI.OnFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_ExportTo_AVI.OnFirstColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_ExportTo_AVI.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
      this.nToolStripMenuItem_ExportTo_AVI.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
      stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
      stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
      stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
      this.nToolStripMenuItem_ExportTo_AVI.SF = stringFormat3;
      this.nToolStripMenuItem_ExportTo_AVI.Size = new System.Drawing.Size(221, 22);
      this.nToolStripMenuItem_ExportTo_AVI.StaryImagePositionX = 5;
      this.nToolStripMenuItem_ExportTo_AVI.StaryShutCatPositionX = 120;
      this.nToolStripMenuItem_ExportTo_AVI.StaryTextPositionX = 25;
      this.nToolStripMenuItem_ExportTo_AVI.Text = "Transcode and export to AVI";
      this.nToolStripMenuItem_ExportTo_AVI.TextOff = "Transcode and export to AVI";
      this.nToolStripMenuItem_ExportTo_AVI.TextOn = "Transcode and export to AVI";
      this.nToolStripMenuItem_ExportTo_AVI.Visible = false;
      // 
      // nToolStripMenuItem_FastExport
      // 
      this.nToolStripMenuItem_FastExport.Border1 = System.Drawing.Color.Black;
      this.nToolStripMenuItem_FastExport.Border2 = System.Drawing.Color.White;
      this.nToolStripMenuItem_FastExport.BorderAngle = 110F;
      this.nToolStripMenuItem_FastExport.Name = "nToolStripMenuItem_FastExport";
      this.nToolStripMenuItem_FastExport.OffAngle = 110F;
      this.nToolStripMenuItem_FastExport.OffAngleFont = 90F;
      this.nToolStripMenuItem_FastExport.OffEnabledFirstColorFont = System.Drawing.Color.Black;
      this.nToolStripMenuItem_FastExport.OffEnabledSecondColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_FastExport.OffEnableFirstColor = System.Drawing.Color.DarkGray;
      this.nToolStripMenuItem_FastExport.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
      this.nToolStripMenuItem_FastExport.OffFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_FastExport.OffFirstColorFont = System.Drawing.Color.Gray;
      this.nToolStripMenuItem_FastExport.OffSecondColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_FastExport.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
      this.nToolStripMenuItem_FastExport.OnAngle = 110F;
      this.nToolStripMenuItem_FastExport.OnAngleFont = 90F;
      this.nToolStripMenuItem_FastExport.OnFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItem_FastExport.OnFirstColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItem_FastExport.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
      this.nToolStripMenuItem_FastExport.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
      stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
      stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
      stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
      this.nToolStripMenuItem_FastExport.SF = stringFormat4;
      this.nToolStripMenuItem_FastExport.Size = new System.Drawing.Size(221, 22);
      this.nToolStripMenuItem_FastExport.StaryImagePositionX = 5;
      this.nToolStripMenuItem_FastExport.StaryShutCatPositionX = 120;
      this.nToolStripMenuItem_FastExport.StaryTextPositionX = 25;
      this.nToolStripMenuItem_FastExport.Text = "Record Export (AVI)";
      this.nToolStripMenuItem_FastExport.TextOff = "Record Export (AVI)";
      this.nToolStripMenuItem_FastExport.TextOn = "Record Export (AVI)";
      this.nToolStripMenuItem_FastExport.Click += new System.EventHandler(this.nToolStripMenuItem_FastExport_Click);
      // 
      // recordExportToolStripMenuItem
      // 
      this.recordExportToolStripMenuItem.Border1 = System.Drawing.Color.Black;
      this.recordExportToolStripMenuItem.Border2 = System.Drawing.Color.White;
      this.recordExportToolStripMenuItem.BorderAngle = 110F;
      this.recordExportToolStripMenuItem.Name = "recordExportToolStripMenuItem";
      this.recordExportToolStripMenuItem.OffAngle = 110F;
      this.recordExportToolStripMenuItem.OffAngleFont = 90F;
      this.recordExportToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
      this.recordExportToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
      this.recordExportToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
      this.recordExportToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
      this.recordExportToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
      this.recordExportToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
      this.recordExportToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
      this.recordExportToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
      this.recordExportToolStripMenuItem.OnAngle = 110F;
      this.recordExportToolStripMenuItem.OnAngleFont = 90F;
      this.recordExportToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
      this.recordExportToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
      this.recordExportToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
      this.recordExportToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
      stringFormat5.Alignment = System.Drawing.StringAlignment.Far;
      stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      stringFormat5.LineAlignment = System.Drawing.StringAlignment.Center;
      stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
      this.recordExportToolStripMenuItem.SF = stringFormat5;
      this.recordExportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
      this.recordExportToolStripMenuItem.StaryImagePositionX = 5;
      this.recordExportToolStripMenuItem.StaryShutCatPositionX = 120;
      this.recordExportToolStripMenuItem.StaryTextPositionX = 25;
      this.recordExportToolStripMenuItem.Text = "Record Export (QUASAREN)";
      this.recordExportToolStripMenuItem.TextOff = "Record Export (QUASAREN)";
      this.recordExportToolStripMenuItem.TextOn = "Record Export (QUASAREN)";
      this.recordExportToolStripMenuItem.Click += new System.EventHandler(this.recordExportToolStripMenuItem_Click);
      // 
      // recordExportDATToolStripMenuItem
      // 
      this.recordExportDATToolStripMenuItem.Name = "recordExportDATToolStripMenuItem";
      this.recordExportDATToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
      this.recordExportDATToolStripMenuItem.Text = "Record Export (DAT)";
      this.recordExportDATToolStripMenuItem.Click += new System.EventHandler(this.recordExportDATToolStripMenuItem_Click);
      // 
      // nToolStripMenuItemRefresh
      // 
      this.nToolStripMenuItemRefresh.Border1 = System.Drawing.Color.Black;
      this.nToolStripMenuItemRefresh.Border2 = System.Drawing.Color.White;
      this.nToolStripMenuItemRefresh.BorderAngle = 110F;
      this.nToolStripMenuItemRefresh.Name = "nToolStripMenuItemRefresh";
      this.nToolStripMenuItemRefresh.OffAngle = 110F;
      this.nToolStripMenuItemRefresh.OffAngleFont = 90F;
      this.nToolStripMenuItemRefresh.OffEnabledFirstColorFont = System.Drawing.Color.Black;
      this.nToolStripMenuItemRefresh.OffEnabledSecondColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItemRefresh.OffEnableFirstColor = System.Drawing.Color.DarkGray;
      this.nToolStripMenuItemRefresh.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
      this.nToolStripMenuItemRefresh.OffFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItemRefresh.OffFirstColorFont = System.Drawing.Color.Gray;
      this.nToolStripMenuItemRefresh.OffSecondColor = System.Drawing.Color.Black;
      this.nToolStripMenuItemRefresh.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
      this.nToolStripMenuItemRefresh.OnAngle = 110F;
      this.nToolStripMenuItemRefresh.OnAngleFont = 90F;
      this.nToolStripMenuItemRefresh.OnFirstColor = System.Drawing.Color.Black;
      this.nToolStripMenuItemRefresh.OnFirstColorFont = System.Drawing.Color.White;
      this.nToolStripMenuItemRefresh.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
      this.nToolStripMenuItemRefresh.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
      stringFormat6.Alignment = System.Drawing.StringAlignment.Far;
      stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
      stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
      this.nToolStripMenuItemRefresh.SF = stringFormat6;
      this.nToolStripMenuItemRefresh.Size = new System.Drawing.Size(221, 22);
      this.nToolStripMenuItemRefresh.StaryImagePositionX = 5;
      this.nToolStripMenuItemRefresh.StaryShutCatPositionX = 120;
      this.nToolStripMenuItemRefresh.StaryTextPositionX = 25;
      this.nToolStripMenuItemRefresh.Text = "Refresh";
      this.nToolStripMenuItemRefresh.TextOff = "Refresh";
      this.nToolStripMenuItemRefresh.TextOn = "Refresh";
      this.nToolStripMenuItemRefresh.Click += new System.EventHandler(this.nToolStripMenuItemRefresh_Click);
      // 
      // checkIntegrityOfRecordsToolStripMenuItem
      // 
      this.checkIntegrityOfRecordsToolStripMenuItem.Name = "checkIntegrityOfRecordsToolStripMenuItem";
      this.checkIntegrityOfRecordsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
      this.checkIntegrityOfRecordsToolStripMenuItem.Text = StaticTexts.text_checkingIntegrityOfRecords;
      this.checkIntegrityOfRecordsToolStripMenuItem.Click += new System.EventHandler(this.checkIntegrityOfRecordsToolStripMenuItem_Click);
      // 
      // timerRefresh
      // 
      this.timerRefresh.Enabled = true;
      this.timerRefresh.Interval = 10000;
      this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.labelNoCameraInPlayback);
      this.panel3.Controls.Add(this.treeGridView1);
      this.panel3.Controls.Add(this.panel4);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
      this.panel3.Location = new System.Drawing.Point(0, 22);
      this.panel3.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel3.MinimumSize = new System.Drawing.Size(820, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(820, 78);
      this.panel3.TabIndex = 5;
      // 
      // labelNoCameraInPlayback
      // 
      this.labelNoCameraInPlayback.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelNoCameraInPlayback.BackColor = System.Drawing.Color.GhostWhite;
      this.labelNoCameraInPlayback.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labelNoCameraInPlayback.ForeColor = System.Drawing.Color.Red;
      this.labelNoCameraInPlayback.Location = new System.Drawing.Point(27, 41);
      this.labelNoCameraInPlayback.Name = "labelNoCameraInPlayback";
      this.labelNoCameraInPlayback.Size = new System.Drawing.Size(738, 33);
      this.labelNoCameraInPlayback.TabIndex = 3;
      this.labelNoCameraInPlayback.Text = "No camera in playback mode";
      this.labelNoCameraInPlayback.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // treeGridView1
      // 
      this.treeGridView1.AllowAllNodesSelection = false;
      this.treeGridView1.AllowSelectObjectInApp = true;
      this.treeGridView1.AllowUserToAddRows = false;
      this.treeGridView1.AllowUserToDeleteRows = false;
      this.treeGridView1.AllowUserToResizeColumns = false;
      this.treeGridView1.AllowUserToResizeRows = false;
      this.treeGridView1.BackgroundColor = System.Drawing.Color.GhostWhite;
      this.treeGridView1.BorderStyleChild = null;
      this.treeGridView1.BorderStyleRoot = null;
      this.treeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.treeGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.treeGridView1.ColumnHeadersHeight = 17;
      this.treeGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.treeGridView1.ColumnHeadersVisible = false;
      this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDevices,
            this.ColumnData});
      this.treeGridView1.ContextMenuStrip = this.nContextMenu1;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
      this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
      this.treeGridView1.EnableHeadersVisualStyles = false;
      this.treeGridView1.GridColor = System.Drawing.Color.Black;
      this.treeGridView1.Location = new System.Drawing.Point(0, 25);
      this.treeGridView1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.treeGridView1.MinimumSize = new System.Drawing.Size(730, 9);
      this.treeGridView1.Name = "treeGridView1";
      this.treeGridView1.OnDrag = false;
      this.treeGridView1.RowHeadersVisible = false;
      this.treeGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.treeGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.treeGridView1.ShowFormHint = true;
      this.treeGridView1.Size = new System.Drawing.Size(820, 53);
      this.treeGridView1.TabIndex = 1;
      this.treeGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView1_CellMouseUp);
      this.treeGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.treeGridView1_ColumnWidthChanged);
      this.treeGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.treeGridView1_Paint);
      this.treeGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeGridView1_KeyUp);
      this.treeGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeGridView1_MouseDown);
      this.treeGridView1.MouseEnter += new System.EventHandler(this.treeGridView1_MouseEnter);
      this.treeGridView1.MouseLeave += new System.EventHandler(this.treeGridView1_MouseLeave);
      this.treeGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeGridView1_MouseMove);
      this.treeGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeGridView1_MouseUp);
      // 
      // ColumnDevices
      // 
      this.ColumnDevices.DefaultNodeImage = null;
      this.ColumnDevices.HeaderText = "Column1";
      this.ColumnDevices.Name = "ColumnDevices";
      this.ColumnDevices.ReadOnly = true;
      this.ColumnDevices.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.ColumnDevices.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.ColumnDevices.Width = 150;
      // 
      // ColumnData
      // 
      this.ColumnData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.ColumnData.HeaderText = "Column3";
      this.ColumnData.Name = "ColumnData";
      this.ColumnData.ReadOnly = true;
      this.ColumnData.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.ColumnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.hourControl1);
      this.panel4.Controls.Add(this.panel9);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(0, 0);
      this.panel4.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel4.MinimumSize = new System.Drawing.Size(730, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(820, 25);
      this.panel4.TabIndex = 2;
      // 
      // hourControl1
      // 
      this.hourControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.hourControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.hourControl1.Location = new System.Drawing.Point(151, 0);
      this.hourControl1.Margin = new System.Windows.Forms.Padding(0);
      this.hourControl1.Name = "hourControl1";
      this.hourControl1.Size = new System.Drawing.Size(669, 25);
      this.hourControl1.StartHour = 0;
      this.hourControl1.TabIndex = 0;
      this.hourControl1.TimeSharing = 24;
      // 
      // panel9
      // 
      this.panel9.Controls.Add(this.labelScan);
      this.panel9.Controls.Add(this.label_TimeSharing);
      this.panel9.Controls.Add(this.ctrlNPicture_plus);
      this.panel9.Controls.Add(this.ctrlNPicture_minus);
      this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel9.Location = new System.Drawing.Point(0, 0);
      this.panel9.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(151, 25);
      this.panel9.TabIndex = 1;
      // 
      // labelScan
      // 
      this.labelScan.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.labelScan.Location = new System.Drawing.Point(129, 4);
      this.labelScan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelScan.Name = "labelScan";
      this.labelScan.Size = new System.Drawing.Size(18, 21);
      this.labelScan.TabIndex = 28;
      this.labelScan.Text = "S";
      this.labelScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelScan.Visible = false;
      // 
      // panel_info
      // 
      this.panel_info.Controls.Add(this.label_alert);
      this.panel_info.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_info.Location = new System.Drawing.Point(0, 100);
      this.panel_info.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.panel_info.Name = "panel_info";
      this.panel_info.Size = new System.Drawing.Size(820, 9);
      this.panel_info.TabIndex = 6;
      this.panel_info.Visible = false;
      // 
      // label_alert
      // 
      this.label_alert.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.label_alert.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label_alert.ForeColor = System.Drawing.Color.Yellow;
      this.label_alert.Location = new System.Drawing.Point(0, 0);
      this.label_alert.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label_alert.Name = "label_alert";
      this.label_alert.Size = new System.Drawing.Size(820, 9);
      this.label_alert.TabIndex = 0;
      this.label_alert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // timer1
      // 
      this.timer1.Interval = 1000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // TreePlayerDevices
      // 
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel_info);
      this.Controls.Add(this.panel1);
      this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.MinimumSize = new System.Drawing.Size(820, 70);
      this.Name = "TreePlayerDevices";
      this.Size = new System.Drawing.Size(820, 109);
      this.panel1.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.panel7.PerformLayout();
      this.panel_butonsRev.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.nContextMenu1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
      this.panel4.ResumeLayout(false);
      this.panel9.ResumeLayout(false);
      this.panel_info.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
