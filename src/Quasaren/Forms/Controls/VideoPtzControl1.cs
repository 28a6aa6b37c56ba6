/*
 * Shows a grid of camera slots described by a WindowParams layout and switches the active slot
 * between live view, playback and off. The constructor localizes the menu texts and adds the
 * instance to the static VideoWindows list, whose first entry is marked as the primary window. Run
 * creates the NVideoPanel on the control's handle and keeps it as iVideoPtzControl1, which Live
 * and TurnOffCamera use to push slot changes to the video kernel. Live, Playback, PlaybackRemote
 * and TurnOffCamera all index windowActive.Cameras with numCameraActive, so a valid slot must be
 * selected through NumCameraActive first. The FormVideo methods move onto the UI thread and
 * forward to the parent form when it is a FormVideoPtzController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Controller.Interfaces;
using Quasaren.Devices;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Video;
using Quasaren.Video.DShowVideoPanel;
using Quasaren.Vss.Enums;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Controls
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    public partial class VideoPtzControl1 : UserControl, IVideoScreen, ISelectedElement, IControllerVideoWindow, IControllerDigitalZoom, IControllerOSD, IControllerPlayer
    {
        #region Classes, structures, delegates, events, variables and functions

        #region Variables

        /// <summary>
        /// Starts as the default caption and is replaced by the constructor that takes a name or by
        /// the VideoWindowName setter.
        /// </summary>
        private string videoWindowName = "Video controller";

        /// <summary>
        /// Playback and PlaybackRemote show a permission-denied message and return false while this
        /// is false.
        /// </summary>
        private bool isPlaybackActive = true;	// playback is allowed
        private bool bFullscreenToolbar = false; // show toolbar in full screen
        private bool bIsFullScreen = false;
        /// <summary>
        /// Only read by Run when it creates the panel, so a change made after the first Run does
        /// not affect the existing panel.
        /// </summary>
        private int maxStreams = 100;
        /// <summary>
        /// Run sets this in its finally block, so it becomes true even when creating the panel
        /// failed.
        /// </summary>
        private bool isRun = false;
        /// <summary>
        /// Read by RegisterVideoWindow, which moves a forced window to index 0 of VideoWindows
        /// instead of appending it.
        /// </summary>
        private bool bForceAsPrimary = false;
        /// <summary>
        /// The PtzEnabled setter starts the wheel handling when this becomes true and stops it when
        /// it becomes false.
        /// </summary>
        private bool ptzEnabled = false;		// wheel&mouse control is enabled - only one controller CAN have ptz enabled!!
        private VideoWindowState windowsState = VideoWindowState.ShowLive;	// for displaying recorder live or archive when local player

        private CameraDragBox draggedCamera = null;		// camera that was drag started on this control
        private int draggedCameraNum;

        private Mouse mouse = new Mouse();          // Stores state of the mouse attached to this control
        private Joystick joystick = new Joystick(); // Stores state of the joystick

        /// <summary>
        /// Null until Run assigns the panel. While it is null, Live skips the kernel update and
        /// TurnOffCamera does nothing at all.
        /// </summary>
        private IVideoPtzControl iVideoPtzControl1 = null;	// this interface will allow to control all post stuff
        private bool bPtzClick = false;
        private DateTime timestampClick =  DateTime.MinValue;
        private System.Drawing.Point mouseDown = new System.Drawing.Point();
        private PointF zoomLocationMouseDown = new PointF(0, 0);
        private bool bMouseMove = false;

        // settings of window that are currently in use, incomplete
        private WindowParams lastLoadUserWindowParams = null;

        /// <summary>
        /// The constructor sets a 4x4 layout. The WindowActive getter recreates one if the field is
        /// null, but members that read the field directly, such as DivisionNum, Live and
        /// TurnOffCamera, need it to be set.
        /// </summary>
        private WindowParams windowActive = null;
        private WindowParams windowParamFullWindow = null;  // For fullwindow temporary, do not store cams changed here!

        // Zoom in divided window
        private bool bZoomEnabled = false;
        /// <summary>
        /// Rectangles are fractions of the window as x, y, width, height. Here 0.7 + 0.3 = 1.0 on
        /// both axes, so the preview ends exactly at the bottom right corner.
        /// </summary>
        private RectangleF rectZoomPreview = new RectangleF(0.7f, 0.7f, 0.3f, 0.3f); // preview in right down corner
        /// <summary>
        /// 0.25 + 0.5 = 0.75 on each axis, so the default zoom zone is the middle half of the
        /// picture, with equal margins on all sides.
        /// </summary>
        private RectangleF rectZoom = new RectangleF(0.25f, 0.25f, 0.5f, 0.5f);      // center of window by default
        private bool zoomOnPreview = false;         // If true, user wants to zoom, he is selecting new zone on preview
        private bool stopZoom = false;              // If true and player was zoomed on several cameras, he will be set back to standard 16 divison.
        private bool zoomInit = false;              // Flag set when initialization is done
        private DateTime stopZoomTime = System.DateTime.Now;


        NVideoPanel dsPanel = null;
        private bool dsPanelInitialized = false;

        private bool showCotextMenu = true;

        private Color cameraActiveColor = Color.Blue;
        private Color cameraNotActiveColor = Color.Gray;
        private Color cameraAlarmColor = Color.Red;
        private float colorStep = 100f;

        // PTZ commands and wheel
        private PtzCommand lastPtzCommand;
        private DateTime timeLastPtzCommand;
        /// <summary>
        /// Win32 message ids written in decimal: WM_ERASEBKGND is 0x14 and WM_PAINT is 0x0F.
        /// </summary>
        protected const int WM_ERASEBKGND = 20;
        protected const int WM_PAINT = 15;
        private DateTime timeLastWheel;
        [NonSerialized]
        private Thread thPtzWheel;
        [NonSerialized]
        private bool wheelRun;
        private int timePtzWheel = 0;
        private object lockPtzWheel = new object();

        private System.Windows.Forms.Timer timerLogger;

        private int oldX = 0;
        private int oldY = 0;
        private int oldZ = 0;

        [NonSerialized]
        private System.Threading.Timer initDsPanelTimer = null;

        private string num = "000";

        // Texts
        private string text_logPTZon = "PTZ on";
        private string text_logPTZoff = "PTZ off";
        private string text_LogDivisionChanged = "Division changed: ";
        private string text_Playback_Off = "Playback off";
        private string text_Playback_On = "Playback on";
        private string text_nToolStripMenuItem_Live = "Live";
        private string text_nToolStripMenuItem_Playback = "Playback";
        private string text_nToolStripMenuItem_Fullwindow = "Fullwindow";
        private string text_nToolStripMenuItem_BackToSplit = "Back to split";
        private string text_nToolStripMenuItem_GetCamera = "Move camera";
        private string text_nToolStripMenuItem_turnOffCamera = "Turn off camera";
        private string text_nToolStripMenuItem_BackToWindow = "Back to window";
        private string text_nToolStripMenuItemVideoConfig = "Disply configuration";
        private string text_LogLiveChanged = "Live division changed";
        private string text_nToolStripMenuItem_configureDevice = "Configure device";
        private string text_ToolStripMenuItem_configureVideo = "Configure video";
        private string text_LogDivisionPrev = "Division prev";
        private string text_LogDivisionNext = "Division next";

        // Controls
        private IContainer components = null;
        private NContextMenu nContextMenu1;
        private NToolStripMenuItem nToolStripMenuItem_Live;
        private NToolStripMenuItem nToolStripMenuItem_Playback;
        private NToolStripSeparator nToolStripSeparator1;
        private NToolStripMenuItem nToolStripMenuItem_Fullwindow;
        private NToolStripMenuItem nToolStripMenuItem_BackToSplit;
        private NToolStripMenuItem nToolStripMenuItem_GetCamera;
        private NToolStripMenuItem nToolStripMenuItem_turnOffCamera;
        private NToolStripMenuItem nToolStripMenuItem_Fullscreen;
        private NToolStripMenuItem nToolStripMenuItem_BackToWindow;
        private NToolStripMenuItem nToolStripMenuItemVideoConfig;
        private NToolStripSeparator nToolStripSeparator2;
        private NToolStripSeparator nToolStripSeparator3;
        private NToolStripMenuItem nToolStripMenuItem_configureDevice;
        private NToolStripMenuItem nToolStripMenuItem_configureVideo;
        private NToolStripMenuItem nToolStripMenuItem_playbackChangeStream;
        private NToolStripMenuItem nToolStripMenuItem_playbackChangeStreamForAll;
        private NToolStripMenuItem nToolStripMenuItemZoom;
        private NToolStripMenuItem nToolStripMenuItemRemoveAll;
        private NToolStripMenuItem nToolStripMenuItemHotspot;

        private int numCameraFocused = -1;		// Tells which camera has the focus in the view
        /// <summary>
        /// Unlike NumCameraActive, setting the focused slot raises no event.
        /// </summary>
        [Browsable(false)]
        public int NumCameraFocused
        {
            get { return numCameraFocused; }
            set
            {
                numCameraFocused = value;
            }
        }

        private int lastNumCameraActive = -1;
        [Browsable(false)]
        public int LastNumCameraActive
        {
            get { return lastNumCameraActive; }
            set
            {
                lastNumCameraActive = value;
            }
        }
        private int numCameraActive = -1;
        [Browsable(false)]
        public int NumCameraActive
        {
            get { return numCameraActive; }
            set
            {
                // The field is stored before the event is built. Any value of 0 or more must be a
                // valid index into windowActive.Cameras, or the list indexer throws with the field
                // already changed. A value of -1 raises VideoPtzCameraChanged with a null camera.
                // A value of 2 raises it with the camera in slot 2.
                VideoPtzEventArgs e = null;
                numCameraActive = value;
                if (value >= 0)
                    e = new VideoPtzEventArgs(windowActive.Cameras[numCameraActive].Icamera);
                else
                    e = new VideoPtzEventArgs(null);

                OnVideoPtzCameraChanged(this, e);
            }
        }

        /// <summary>
        /// Returns true when the given camera is in any slot of this control's current layout, not
        /// only in the active slot. The check compares references, because == on an interface type
        /// does not call any overloaded equality.
        /// </summary>
        public bool IsCameraActive(ICamera cameraToCheck)
        {
            foreach (CamParams cp in windowActive.Cameras)
            {
                ICamera camera = cp.Icamera; // do not store ICamera but a pointer to the interface!
                if (cameraToCheck == camera)
                    return true;
            }

            return false;
        }

        public String VideoWindowName
        {
            set
            {
                videoWindowName = value;
            }
            get { return videoWindowName; }
        }

        public bool IsPlaybackActive
        {
            set
            {
                isPlaybackActive = value;
            }
            get { return isPlaybackActive; }
        }

        /// <summary>
        /// The OSD is updated before the wheel handling starts or stops, so the on-screen state
        /// follows the new flag right away.
        /// </summary>
        public bool PtzEnabled
        {
            set
            {
                ptzEnabled = value;
                UpdateVideoStateOSD();
                if (value == false) StopPtzWheel(); else StartPtzWheel();
            }
            get { return ptzEnabled; }
        }

        /// <summary>
        /// Checks if the player is running in full screen.
        /// </summary>
        public bool IsFullScreen
        {
            get
            {
                return bIsFullScreen;
            }
            set
            {
                bIsFullScreen = value;
            }
        }


        public bool FullscreenToolbar
        {
            get
            {
                return bFullscreenToolbar;
            }
            set
            {
                bFullscreenToolbar = value;
            }
        }


        /// <summary>
        /// When we open controller under ticker interface, Set this property to true! so that the controller will always be on the first position of register windows (console special window, e-map, process, notifications).
        /// After changing, in UI thread call UpdatePrimaryWindow();
        /// </summary>        
        [Browsable(false)]
        public bool ForcePrimary
        {
            set
            {
                bForceAsPrimary = value;
            }
            get
            {
                return bForceAsPrimary;
            }
        }

        [Browsable(false)] 
        public VideoWindowState WindowsState
        {
            set { windowsState = value; }
            get { return windowsState; }
        }


        [Browsable(false)] public int MaxStreams
        {
            set { maxStreams = value; }
            get { return maxStreams; }
        }

        /// <summary>
        /// Returns a new Joystick on each call, not the joystick field that the constructor
        /// subscribes to.
        /// </summary>
        private Joystick GetJoystick()
        {
            Joystick j = new Joystick();

            return j;
        }

        [Browsable(false)]
        [DefaultValue(null)] public WindowParams WindowActive
        {
            get
            {
                // Creating the default 4x4 layout lazily means callers of the property never get
                // null, even after WindowActive or SelectDivision was given null.
                if (windowActive == null)
                {
                    windowActive = new WindowParams(Division.divi4x4);
                }
                return windowActive; 
            }
            set { windowActive = value; }
        }

        public WindowParams WindowParamFullWindow
        {
            get {return windowParamFullWindow;}
            set {windowParamFullWindow = value;}
        }

        public bool ShowCotextMenu
        {
            get { return showCotextMenu; }
            set { showCotextMenu = value; }
        }

        /// <summary>
        /// Reads the field rather than WindowActive, so it throws instead of falling back to a
        /// default layout when windowActive is null.
        /// </summary>
        public int DivisionNum
        {
            get { return (int)this.windowActive.Division1; }
        }

        [Browsable(false)]
        public NVideoPanel DsPanel
        {
            get { return dsPanel; }
            set { dsPanel = value; }
        }

        public bool DsPanelInitialized
        {
            get { return dsPanelInitialized; }
        }
        #endregion

        #region Interfaces

        #region IVideoScreen
        public event System.EventHandler ContextMenuRebuild;
        public event VideoPtzEventHandler videoFullScreenChanged;
        #endregion
        #region IControllerVideoPtz

        public float CursorX
        {
            get { return cursorX; }
            set { cursorX = value; }
        }
        public float CursorY
        {
            get { return cursorY; }
            set { cursorY = value; }
        }
        float cursorX = 0.1f;
        float cursorY = 0.1f;

        public ContextMenuStrip MenuContext
        {
            get { return nContextMenu1; }
        }

        /// <summary>
        /// Calls new camera when camera is chanded by single click.
        /// </summary>
        public event VideoPtzEventHandler VideoPtzCameraChanged;
        public event VideoPtzEventHandler CameraChanged;
        public event EventHandler VideoInitialized;

        #endregion
        #region IControllerDigitalZoom

        public event DigitalZoomEventHandler DigitalZoomChanged;
        #endregion
        #region IControllerDivision
        /// <summary>
        /// Events that needs to be handled bu external code in controller - interface implementations (IControllerDivision)
        /// </summary>
        public event DivisionChangedEventHandler DivisionChanged;
        public event CameraChangedEventHandler CameraVidChanged;
        #endregion
        #region IControllerPlayer
        public event PlaybackEventHandler PlaybackChanged;
        #endregion
        #region IControllerManual
        public event PtzEventHandler PtzChanged;

        #endregion
        #endregion

        #region OSD
        
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread. It
        /// fires every 1000 ms once enabled, and the constructor leaves it disabled.
        /// </summary>
        System.Timers.Timer timerOSD = new System.Timers.Timer(1000);
        Graphics graph = null;
        IntPtr windowHandle = IntPtr.Zero;
        string lastDivisionName = "";
        bool paintRectanglesEnable = true;
        DateTime timePaintSec = DateTime.Now;
        #endregion

        #region System event
        public VideoPtzControl1()
        {
            //Localize the control.
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
            // Strings are translated before InitializeComponent, and the translated text fields
            // are copied onto the menu items further down.
            InitializeComponent();
            InitializeControlsColors();
            joystick.Changed += new ChangedJoystickEventHandler(joystick_Changed);
            timerOSD.Enabled = false;
            timerOSD.Elapsed += new System.Timers.ElapsedEventHandler(timerOSD_Elapsed);
            SetTexts();

            // Everything up to registration runs in one try with an empty catch, so a failure
            // while setting a menu text also skips RegisterVideoWindow and the decoder log.
            try
            {
                // Gives the field-based members a layout from the start, so they do not depend on
                // the lazy WindowActive getter.
                windowActive = new WindowParams(Division.divi4x4);

                nToolStripMenuItem_Live.Text = text_nToolStripMenuItem_Live; 
                nToolStripMenuItem_Playback.Text = text_nToolStripMenuItem_Playback; 
                nToolStripMenuItem_Fullwindow.Text = text_nToolStripMenuItem_Fullwindow; 
                nToolStripMenuItem_BackToSplit.Text = text_nToolStripMenuItem_BackToSplit; 
                nToolStripMenuItem_GetCamera.Text = text_nToolStripMenuItem_GetCamera; 
                nToolStripMenuItem_turnOffCamera.Text = text_nToolStripMenuItem_turnOffCamera;
                nToolStripMenuItem_Fullscreen.Text = StaticTexts.text_Fullscreen;
                nToolStripMenuItem_BackToWindow.Text = text_nToolStripMenuItem_BackToWindow;
                nToolStripMenuItemVideoConfig.Text = text_nToolStripMenuItemVideoConfig;
                nToolStripMenuItem_configureDevice.Text = text_nToolStripMenuItem_configureDevice;
                nToolStripMenuItem_configureVideo.Text = text_ToolStripMenuItem_configureVideo;
                nToolStripMenuItemZoom.Text = StaticTexts.text_zoom;


                nToolStripMenuItemHotspot.Text = StaticTexts.text_ShowOnHotspot;


                // ForcePrimary is still false here, so the window is appended and becomes primary
                // only when the list was empty. A window that must be first has to be registered
                // again after ForcePrimary is set.
                bool isPrimary = RegisterVideoWindow(this);
                VideoSetup.LogDecoderConfig();
            }catch{}

        }

        /// <summary>
        /// Menu items show their second font in Silver when off and LightGray when on.
        /// </summary>
        private void InitializeControlsColors()
        {
            this.nToolStripMenuItem_Live.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_Live.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_Playback.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_Playback.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_playbackChangeStream.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_playbackChangeStream.OnSecondColorFont = BasePalette.LightGray;

            this.nToolStripMenuItem_GetCamera.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_GetCamera.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_Fullwindow.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_Fullwindow.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_turnOffCamera.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_turnOffCamera.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_Fullscreen.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_Fullscreen.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_BackToSplit.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_BackToSplit.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_BackToWindow.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_BackToWindow.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_configureDevice.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_configureDevice.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItem_configureVideo.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItem_configureVideo.OnSecondColorFont = BasePalette.LightGray;

            this.nToolStripMenuItemZoom.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItemZoom.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItemVideoConfig.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItemVideoConfig.OnSecondColorFont = BasePalette.LightGray;
            this.nToolStripMenuItemRemoveAll.OffSecondColorFont = BasePalette.Silver;
            this.nToolStripMenuItemRemoveAll.OnSecondColorFont = BasePalette.LightGray;
        }

        /// <summary>
        /// Chains to the default constructor, so registration in VideoWindows happens before the
        /// name is assigned.
        /// </summary>
        public VideoPtzControl1(string name) : this()
        {
            videoWindowName = name;
        }

        public ReturnCode Run(bool loadConfig)
        {
            // Uses 64 as the window set size when the caller gives none.
            return Run(loadConfig, 64);
        }

        /// <summary>
        /// Can be called more than once. The panel and its Initialized and InitializationFailed
        /// handlers are created only on the first call, so later calls do not subscribe the
        /// handlers again. Reading this.Handle forces the control's window handle to be created if
        /// it does not exist yet. Any exception gives ReturnCode.Fail.
        /// </summary>
        public ReturnCode Run(bool loadConfig, int windowSetSize)
        {
            try
            {
                if (dsPanel == null)
                {
                    dsPanel = new NVideoPanel(this.Handle, "main", maxStreams);
                    dsPanel.Initialized += new EventHandler(dsPanel_Initialized);
                    dsPanel.InitializationFailed += new EventHandler(DsPanel_InitializationFailed);
                }
                // Assigned on every call, including when the panel already existed.
                iVideoPtzControl1 = dsPanel;

                return ReturnCode.Ok;
            }
            catch (Exception )
            {
                return ReturnCode.Fail;
            }
            finally
            {
                isRun = true;
            }
        }

        public ReturnCode Stop(bool isOrigin)
        {
            try
            {
                return ReturnCode.Ok;
            }
            catch
            {
                return ReturnCode.Fail;
            }
        }
        #endregion

        #region Register and UnRegister Video Windows

        ///////////////////////////////////////////////////////////////////////////////
        // Register and UnRegister Video Windows
        // Keep in mind that any window can dissapear anytime! - set all needed variables to null
        // When registering window that is forced primary, register it again with flag false!
        ///////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Registrs video window in shared container
        /// </summary>
        /// <param name="wnd">Window to register</param>
        /// <returns>true if registration is primary. A different UnRegisterVideoWindow should be called on each RegisterVideoWindow</returns>
        public static bool RegisterVideoWindow(VideoPtzControl1 wnd)
        {
            // Returns false for a null window. A forced window is removed and inserted again at 0,
            // so it is never listed twice. Any other window is appended once. Example: list [A, B]
            // and forced C gives [C, A, B] and true. Unforced C gives [A, B, C] and false.
            lock (VideoWindows)
            {
                if (wnd == null) return false;

                // Check if window has a special forced primary
                if (wnd.ForcePrimary)
                {
                    VideoWindows.Remove(wnd);
                    VideoWindows.Insert(0, wnd);

                }
                else if (!VideoWindows.Contains(wnd))
                    VideoWindows.Add(wnd);

                // UpdatePrimaryWindow runs on both paths while the lock is still held, so the
                // primary flags always match the new order.
                if (VideoWindows.IndexOf(wnd) == 0)
                {
                    UpdatePrimaryWindow();
                    return true;
                }

                UpdatePrimaryWindow();
                return false;
            }
        }

        public static void UnregisterVideoWindow(VideoPtzControl1 wnd)
        {
            // Removing the first entry makes the next window primary. Removing a window that is
            // not in the list changes nothing, but the primary flags are still set again.
            lock (VideoWindows)
            {
                VideoWindows.Remove(wnd);
                UpdatePrimaryWindow();
            }
        }

        /// <summary>
        /// Updates who should get the alarm.
        /// </summary>
        public static bool UpdatePrimaryWindow()
        {
            // First, clear all
            for (int t = 0; t < VideoWindows.Count; t++)
            {
                // Takes no lock of its own, and both callers above hold the VideoWindows lock.
                // Clearing every flag before setting index 0 leaves exactly one primary window
                // when the list is not empty, and the method returns false when it is empty.
                VideoWindows[t].SetAsPrimaryWindow(false);
            }

            // Now set the first one if we have some
            if (VideoWindows.Count > 0) { VideoWindows[0].SetAsPrimaryWindow(true); return true; }
            else return false;
        }


        /// <summary>
        /// Returns true as soon as any registered window has this camera object in any slot of its
        /// layout. Reading WindowActive gives a window with a null layout a default 4x4 one as a
        /// side effect.
        /// </summary>
        public static bool IsCameraWatching(ICamera cam)
        {
            lock (VideoWindows)
            {
                foreach (VideoPtzControl1 win in VideoPtzControl1.VideoWindows)
                {
                    List<CamParams> cameras = win.WindowActive.Cameras;
                    foreach (CamParams cp in cameras)
                        if (cp.Icamera == cam)
                            return true;
                }
            }
            return false;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Zoom is offered only when a single camera fills the view: either the layout has exactly
        /// one camera or the control is in full window. An admin group always qualifies. Any other
        /// group qualifies only when its DigitalZoomCamList is set and does not contain the
        /// camera's QuasarenId. A null list therefore denies zoom to non-admin users.
        /// </summary>
        private bool IsZoomAvailable
        {
            get
            {
                try
                {
                    // The state test reduces to Unreachable, LiveUnsupportable or Online. For
                    // example, an Unreachable camera passes this check, while a camera in any
                    // other state fails it.
                    if (WindowActive.Cameras.Count == 1 || IsFullWindow == true)
                        if (CurrentCamera != null)
                            if (!(CurrentCamera.State != ECameraState.Unreachable && CurrentCamera.State != ECameraState.LiveUnsupportable) || CurrentCamera.State == ECameraState.Online)
                        {
                            ICamera camera = CurrentCamera;
                            if (camera == null)
                                return false;

                            if (Root.BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.Admin ||
                                ((Root.BaseQuasarenRoot.UserManager.CurrentGroup.DigitalZoomCamList != null) && ((Root.BaseQuasarenRoot.UserManager.CurrentGroup.DigitalZoomCamList.Contains(camera.QuasarenId) == false))))
                            {
                                return true;
                            }
                        }
                }
                catch (Exception) { }

                // Reached when a layout or camera check fails, when the group test fails, or when
                // an exception is thrown, for example because there is no current group.
                return false;
            }
        }
        #endregion

        #region Methods

        // Function to push active division/windows to the control. 
        public void SelectDivision(WindowParams winParams)
        {
            // Only replaces the layout reference. numCameraActive is not reset, so a slot index
            // that was valid in a 16-slot layout can be out of range after switching to a 4-slot
            // one.
            windowActive = winParams;
        }
        
        #region Function for calling functions on proper thread.

                #region Delegates

        public void ActivateWindow()
        {
            // Invoke blocks until Focus has run on the UI thread, so the caller returns only after
            // the window has been activated.
            if (InvokeRequired)
            {
                Invoke(new DelegateActivateWindow(ActivateWindow));
                return;
            }

            Focus();

        }

        #endregion


        // Function to call ptz state change on other objects that do not know what is happening here.
        public void PtzButtonClicked(bool enable)
        {
            // Only notifies subscribers. ptzEnabled and the wheel handling are left as they are.
            if (PtzChanged != null)
                PtzChanged(this, new PtzEventArgs(enable));
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        public bool Panic()
        {
            // Sets the global panic state and returns its result.
            return Root.SetPanic(true);
        }

        public bool LayoutLoad(int num)
        {
            return true;
        }
        
        public bool Live()
        {
            try
            {
                // First, check if it is still possible to watch this camera
                ICamera pCamera = VirtualCamera.GetCamera(windowActive.Cameras[numCameraActive].Icamera);
                windowActive.Cameras[numCameraActive].Icamera = pCamera;       // replace camera as necessary 
                CamParams params_ = windowActive.Cameras[numCameraActive];

                // When Run has not been called yet, the kernel is not updated, but the event, the
                // log entry and CameraChange still run.
                if (iVideoPtzControl1 != null)
                    iVideoPtzControl1.CameraChanged(numCameraActive, ref params_);
                this.OnCameraChanged(new VideoPtzControl1.VideoPtzEventArgs(params_.Icamera, numCameraActive));

                // A PlaybackOff entry is logged only when the camera is a CameraChannel, because
                // the entry needs its Device.
                CameraChannel pChannel = pCamera as CameraChannel;              // when no valid camera is available in vcp...
                if (pChannel != null)
                {
                    // Playback off
                    Root.LogSystemObject.AddLogDevice(LogType.PlaybackOff, Priority.Low, DevTypes.Camera,
                                                      Confirm.LowPriority, Root.BaseQuasarenRoot.CurrentLogin, 
                                                      pChannel.Device,pChannel, text_Playback_Off);
                }
                if (Root.Windows.Player != null)
                {
                    Root.Windows.Player.RefreshPlayer();
                }

                // If numCameraActive is -1 or out of range, the first index above throws and the
                // method returns false before reaching this point.
                CameraChange(numCameraActive);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region "GUI from the form"
        public bool FormVideoSetPlayback()
        {
            // When called off the UI thread, the call is marshalled with Invoke and the original
            // call returns true without running the body itself. Every FormVideo method below uses
            // this pattern and returns true whether or not the parent is a FormVideoPtzController.
            if (InvokeRequired)
            {
                Invoke(new DelegateFormVideoSetPlayback(FormVideoSetPlayback));
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                // In playback, the Live and PlaybackRemote buttons are enabled.
                fvp.SetButtons(FormVideoPtzController.ButtonsEnabled.Live | FormVideoPtzController.ButtonsEnabled.PlaybackRemote);
            }
            return true;
        }


        #endregion
        public bool FormVideoSetPtz(bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateFormVideoSetPtz(FormVideoSetPtz), new object[] { enable });
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                fvp.SetPtz(enable);
            }
            return true;
        }

        #endregion
        #region "GUI from the form"
        public bool FormVideoSetLive()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateFormVideoSetLive(FormVideoSetLive));
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                // In live view, both playback buttons are enabled.
                fvp.SetButtons(FormVideoPtzController.ButtonsEnabled.PlaybackLocal | FormVideoPtzController.ButtonsEnabled.PlaybackRemote);
            }
            return true;
        }

        public bool FormVideoSetDivision(int num)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateFormVideoSetDivision(FormVideoSetDivision), new object[] { num });
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                fvp.SetDivisionSet(num);
            }
            return true;
        }

        public bool FormVideoDivisionNextNum(int num)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateFormVideoDivisionNextNum(FormVideoDivisionNextNum), new object[] { num });
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                // The running sequence is stopped before the division is stepped.
                // FormVideoDivisionNext does the same, but FormVideoDivisionPrev does not.
                fvp.StopSequence();
                fvp.SetDivisionNext(num);
            }
            return true;
        }

        public bool FormVideoDivisionNext()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateFormVideoDivisionNext(FormVideoDivisionNext));
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                fvp.StopSequence();
                fvp.SetDivisionNext();
            }
            return true;
        }

        public bool FormVideoDivisionPrev()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateFormVideoDivisionPrev(FormVideoDivisionPrev));
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                fvp.SetDivisionPrev();
            }
            return true;
        }

        public bool FormVideoDivisionSetNext()
        {
            if (InvokeRequired)
            {
                // Reuses the DelegateFormVideoDivisionPrev type, which fits because both methods
                // take no arguments and return bool.
                Invoke(new DelegateFormVideoDivisionPrev(FormVideoDivisionSetNext));
                return true;
            }

            if (ParentForm as FormVideoPtzController != null)
            {
                FormVideoPtzController fvp = (FormVideoPtzController)ParentForm;
                fvp.SetNextDivisionSet();
            }
            return true;
        }
        #endregion
        
        public bool Playback()
        {
            try
            {
                // The permission check comes before the slot is read, so a denied user gets the
                // message even when no slot is selected.
                if (isPlaybackActive == false)
                {
                    NMessageBox.ShowF(StaticTexts.text_permissionDenied, StaticTexts.text_CaptionInformation);
                    return false;
                }

                // An empty slot returns true without building anything. A numCameraActive of -1
                // throws here, and the method returns false.
                if (windowActive.Cameras[numCameraActive].Icamera != null)
                {
                    ICamera pCamera = windowActive.Cameras[numCameraActive].Icamera;

                    // Create virtual camera
                    BuildVirtualCamera(windowActive.Cameras[numCameraActive]);
                    ShowPlayer();
                    RefreshPlayerNavigatorIfNotNull();
                }

                return true;
            }
            catch (Exception ) 
            {
                return false;
            }
        }

        public bool PlaybackRemote()
        {
            try
            {
                // Same steps and the same permission and slot rules as Playback.
                if (isPlaybackActive == false)
                {
                    NMessageBox.ShowF(StaticTexts.text_permissionDenied, StaticTexts.text_CaptionInformation);
                    return false;
                }

                if (windowActive.Cameras[numCameraActive].Icamera != null)
                {
                    ICamera pCamera = windowActive.Cameras[numCameraActive].Icamera;

                    // Create virtual camera
                    BuildVirtualCamera(windowActive.Cameras[numCameraActive]);
                    ShowPlayer();
                    RefreshPlayerNavigatorIfNotNull();
                }

                return true;
            }
            catch (Exception ) { return false; }
        }
        
        public void TurnOffCamera()
        {
            try
            {
                // Without a panel from Run the method does nothing, so the slot keeps its camera.
                if (iVideoPtzControl1 != null)
                {
                    // Locks the current layout object, so other code that locks the same
                    // WindowParams cannot change the slots while they are being cleared.
                    lock (windowActive)
                    {
                        // Release current camera
                        if (windowActive.Cameras[numCameraActive].Icamera != null)
                            windowActive.Cameras[numCameraActive].Icamera.IsWatching = false;
                        // Remove camera from the container
                        windowActive.Cameras[numCameraActive].Icamera = null;
                        // Ids of -1 mark the slot as empty, next to the null camera.
                        windowActive.Cameras[numCameraActive].DeviceId = -1;
                        windowActive.Cameras[numCameraActive].CameraId = -1;
                        // Recalculate watching again
                        SetCamerasWatching(ref windowActive, true);
                        // Update video kernel
                        CamParams paramsTemp = windowActive.Cameras[numCameraActive];
                        // The kernel, the CameraChanged event and the navigator are updated in
                        // that order, all with the now-empty slot.
                        iVideoPtzControl1.CameraChanged(numCameraActive, ref paramsTemp);
                        OnCameraChanged(new VideoPtzControl1.VideoPtzEventArgs(paramsTemp.Icamera, numCameraActive));
                        RefreshPlayerNavigatorIfNotNull();
                    }
                }

            }
            catch (Exception) { return; }
        }

        #endregion

        #endregion
    }
}
