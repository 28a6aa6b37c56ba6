using System;
using System.Threading;
using System.Windows.Forms;
using Quasaren.Video;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Controller.Enums;
using Quasaren.Controller.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using System.Collections.Generic;

namespace Quasaren.Forms.Controls
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// The IControllerVideoWindow, IControllerOSD and ISelectedElement members of the control:
    /// full window and full screen, the cursor (the selected window) moved by a controller, and
    /// the OSD text, which the video panel (iVideoPtzControl1) draws. Then the helpers the other
    /// halves call: the PTZ wheel thread, the command timeout, the panel's initialization events,
    /// the key-up that the holding form passes on, the state line of the OSD, the context menu's
    /// items and the hotspot (video window 2); and the handlers of the context menu that
    /// InitializeComponent (VideoPtzControl1.Designer.cs) wires.
    /// </summary>
    public partial class VideoPtzControl1 : UserControl, IVideoScreen, ISelectedElement, IControllerVideoWindow, IControllerDigitalZoom, IControllerOSD, IControllerPlayer
    {
        #region IControllerVideoWindow

        /// <summary>
        /// True while one camera of the active layout is shown over the whole window.
        /// </summary>
        public bool IsFullWindow
        {
            get { return WindowActive.IsFullWindow; }
        }

        /// <summary>
        /// Shows the active camera over the whole window. Without an active camera nothing changes.
        /// </summary>
        public bool WindowFull()
        {
            if (InvokeRequired)
                return (bool)Invoke(new Func<bool>(WindowFull));

            if (!isRun || numCameraActive < 0)
                return false;
            if (!IsFullWindow)
                ChangeFullWindow(true);
            return true;
        }

        /// <summary>
        /// Goes back from full window to the layout.
        /// </summary>
        public bool WindowSplit()
        {
            if (InvokeRequired)
                return (bool)Invoke(new Func<bool>(WindowSplit));

            if (!isRun)
                return false;
            if (IsFullWindow)
                ChangeFullWindow(false);
            return true;
        }

        /// <summary>
        /// Full screen is done by the form that holds the control: it follows videoFullScreenChanged.
        /// </summary>
        public bool ScreenFull()
        {
            if (InvokeRequired)
                return (bool)Invoke(new Func<bool>(ScreenFull));

            if (!bIsFullScreen)
            {
                bIsFullScreen = true;
                OnVideoFullScreenChanged(this, new VideoPtzEventArgs(true));
            }
            return true;
        }

        public bool ScreenWindowed()
        {
            if (InvokeRequired)
                return (bool)Invoke(new Func<bool>(ScreenWindowed));

            if (bIsFullScreen)
            {
                bIsFullScreen = false;
                OnVideoFullScreenChanged(this, new VideoPtzEventArgs(false));
            }
            return true;
        }

        /// <summary>
        /// Switches the wheel and mouse control of PTZ on or off.
        /// </summary>
        public bool MouseToggle()
        {
            PtzToggle(!ptzEnabled);
            return true;
        }

        /// <summary>
        /// Moves the cursor to the next window in the direction, from the centre of the active one.
        /// </summary>
        public IVideoParams SetCursorPositionPTZ(Directions direction)
        {
            if (InvokeRequired)
                return (IVideoParams)Invoke(new Func<Directions, IVideoParams>(SetCursorPositionPTZ), direction);

            int windowNum = WindowActive.GetNumAfterPrzesuniecie(direction, cursorX, cursorY);
            if (windowNum < 0)
                return CurrentCameraParams;
            return SetCursorPositionPTZ(windowNum);
        }

        public IVideoParams SetCursorPositionPTZ(int windowNum)
        {
            if (InvokeRequired)
                return (IVideoParams)Invoke(new Func<int, IVideoParams>(SetCursorPositionPTZ), windowNum);

            if (windowNum >= 0 && windowNum < WindowActive.Cameras.Count)
                SetCursorPosition(windowNum);
            return CurrentCameraParams;
        }

        public IVideoParams SetCursorPositionPTZ()
        {
            return SetCursorPositionPTZ(numCameraActive < 0 ? 0 : numCameraActive);
        }

        /// <summary>
        /// Selects the window that has the mouse focus, or keeps the active one.
        /// </summary>
        public IVideoParams SetCursorPosition()
        {
            return SetCursorPositionPTZ(numCameraFocused >= 0 ? numCameraFocused : numCameraActive);
        }

        /// <summary>
        /// Shows the camera of the given window alone (full window).
        /// </summary>
        public IVideoParams Division1x1OneCamera(int numCamera)
        {
            if (InvokeRequired)
                return (IVideoParams)Invoke(new Func<int, IVideoParams>(Division1x1OneCamera), numCamera);

            if (numCamera >= 0 && numCamera < WindowActive.Cameras.Count)
                ChangeFullWindow(true, numCamera);
            return CurrentCameraParams;
        }

        /// <summary>
        /// Shows the text on the video; timerOSD clears it again.
        /// </summary>
        public bool ShowText(string text)
        {
            if (iVideoPtzControl1 == null)
                return false;

            bool result = iVideoPtzControl1.ShowText(text);
            timerOSD.Stop();
            timerOSD.Start();
            return result;
        }

        private void ClearText()
        {
            if (iVideoPtzControl1 != null)
                iVideoPtzControl1.ShowText(String.Empty);
        }

        public bool EnableOsdText
        {
            get { return iVideoPtzControl1 != null && iVideoPtzControl1.EnableOsdText; }
            set { if (iVideoPtzControl1 != null) iVideoPtzControl1.EnableOsdText = value; }
        }

        public bool OsdCameraGeneral
        {
            get { return iVideoPtzControl1 != null && iVideoPtzControl1.OsdCameraGeneral; }
            set { if (iVideoPtzControl1 != null) iVideoPtzControl1.OsdCameraGeneral = value; }
        }

        public bool OsdCameraInfo
        {
            get { return iVideoPtzControl1 != null && iVideoPtzControl1.OsdCameraInfo; }
            set { if (iVideoPtzControl1 != null) iVideoPtzControl1.OsdCameraInfo = value; }
        }

        public bool OsdDiag
        {
            get { return iVideoPtzControl1 != null && iVideoPtzControl1.OsdDiag; }
            set { if (iVideoPtzControl1 != null) iVideoPtzControl1.OsdDiag = value; }
        }

        public bool OsdAll
        {
            get { return iVideoPtzControl1 != null && iVideoPtzControl1.OsdAll; }
            set { if (iVideoPtzControl1 != null) iVideoPtzControl1.OsdAll = value; }
        }

        #endregion

        #region IControllerOSD

        /// <summary>
        /// The number typed on the controller keypad, shown on the video.
        /// </summary>
        public bool SetNumeric(string num)
        {
            this.num = num;
            return ShowText(num);
        }

        /// <summary>
        /// The controller mode (PTZ, Window, Play), shown on the video.
        /// </summary>
        public bool SetMode(string mode)
        {
            return ShowText(mode);
        }

        #endregion

        #region ISelectedElement

        /// <summary>
        /// A camera selected elsewhere in the program is selected here too when this layout shows
        /// it. The selection is not sent back out.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            if (sender == this || IsDisposed)
                return;

            ICamera cam = obj as ICamera;
            if (cam == null || windowActive == null)
                return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action<object, object>(SelectObject), sender, obj);
                return;
            }

            SelectCamera(cam, false);
        }

        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }

        #endregion

        #region Helpers of the other halves

        /// <summary>
        /// True when more than the given number of seconds have passed since the time.
        /// </summary>
        private static bool IsTimeout(double seconds, DateTime since)
        {
            return (DateTime.Now - since).TotalSeconds > seconds;
        }

        /// <summary>
        /// The wheel sets the zoom (joystick Z) on each notch; this thread, running while PTZ is
        /// enabled, clears it 500 ms after the last notch, and the Z setter then sends the stop.
        /// </summary>
        private void StartPtzWheel()
        {
            if (thPtzWheel != null && thPtzWheel.IsAlive)
                return;

            wheelRun = true;
            thPtzWheel = new Thread(PtzWheelRun);
            thPtzWheel.IsBackground = true;
            thPtzWheel.Name = "PTZ wheel";
            thPtzWheel.Start();
        }

        private void StopPtzWheel()
        {
            wheelRun = false;
        }

        private void PtzWheelRun()
        {
            while (wheelRun)
            {
                Thread.Sleep(100);
                if (joystick.Z != 0 && timeLastWheel.AddMilliseconds(500) < DateTime.Now)
                {
                    lock (lockPtzWheel)
                    {
                        timePtzWheel = 0;
                        joystick.Z = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the video panel once it can show video.
        /// </summary>
        private void dsPanel_Initialized(object sender, EventArgs e)
        {
            dsPanelInitialized = true;
            if (VideoInitialized != null)
                VideoInitialized(this, e);
        }

        private void DsPanel_InitializationFailed(object sender, EventArgs e)
        {
            dsPanelInitialized = false;
        }

        /// <summary>
        /// The form that holds the control gets the key-up while it has the focus and passes it on.
        /// </summary>
        public void WhenKeyUp(KeyEventArgs e)
        {
            VideoPtzControl_KeyUp(this, e);
        }

        /// <summary>
        /// Puts the window's state (live or playback, PTZ on, digital zoom) on the State line of the
        /// general OSD, which the video panel draws.
        /// </summary>
        private void UpdateVideoStateOSD()
        {
            if (dsPanel == null)
                return;

            string state = windowsState == VideoWindowState.ShowLive ? StaticTexts.text_Live : StaticTexts.text_playback;
            if (ptzEnabled)
                state += ", " + text_logPTZon;
            if (bZoomEnabled)
                state += ", " + StaticTexts.text_zoom;
            dsPanel.Settings.OsdGeneral.LineVideoState.Text = state;
        }

        /// <summary>
        /// A double click switches between full window and the layout: a running sequence of the
        /// holding form is stopped first, so it does not switch the layout back.
        /// </summary>
        private void OnWindowFullSplitChange()
        {
            FormVideoPtzController fvp = ParentForm as FormVideoPtzController;
            if (fvp != null)
                fvp.StopSequence();
        }

        /// <summary>
        /// Shows the active window's camera alone in video window 2 (the log video window), as a
        /// camera of the map does; that window must be open.
        /// </summary>
        private void ShowHotspot()
        {
            ICamera camera = CurrentCamera;
            if (camera == null)
                return;
            if (!Root.Windows.IsVideoFormLog)
            {
                NMessageBox.ShowF(StaticTexts.text_openVideo2PanelFirst, StaticTexts.text_CaptionInformation);
                return;
            }
            Root.Windows.Video2Log.SetICamera(new List<ICamera> { camera });
        }

        /// <summary>
        /// Fills the context menu with the items that fit the clicked window: live or playback
        /// items by whether its camera plays back, full window or back to split, full screen or
        /// back to window, the layout items only in a layout of several windows. Then the holding
        /// form adds its own (ContextMenuRebuild). The record states are not shown in this menu.
        /// </summary>
        private void buildMenu(bool recordState, bool remoteRecordState, bool playback, bool fullWindow, bool fullScreen, bool divided, ICamera camera)
        {
            nContextMenu1.Items.Clear();
            if (camera != null)
            {
                if (playback)
                {
                    nContextMenu1.Items.Add(nToolStripMenuItem_Live);
                    nContextMenu1.Items.Add(nToolStripMenuItem_playbackChangeStream);
                    if (divided && !fullWindow)
                        nContextMenu1.Items.Add(nToolStripMenuItem_playbackChangeStreamForAll);
                }
                else if (isPlaybackActive)
                    nContextMenu1.Items.Add(nToolStripMenuItem_Playback);
                nContextMenu1.Items.Add(nToolStripSeparator1);
            }
            if (divided && !fullWindow)
            {
                if (camera != null)
                {
                    nContextMenu1.Items.Add(nToolStripMenuItem_GetCamera);
                    nContextMenu1.Items.Add(nToolStripMenuItem_Fullwindow);
                }
            }
            if (camera != null)
                nContextMenu1.Items.Add(nToolStripMenuItem_turnOffCamera);
            if (divided && !fullWindow)
                nContextMenu1.Items.Add(nToolStripMenuItemRemoveAll);
            nContextMenu1.Items.Add(fullScreen ? nToolStripMenuItem_BackToWindow : nToolStripMenuItem_Fullscreen);
            if (fullWindow)
                nContextMenu1.Items.Add(nToolStripMenuItem_BackToSplit);
            if (camera != null)
            {
                if (IsZoomAvailable || bZoomEnabled)
                {
                    nContextMenu1.Items.Add(nToolStripSeparator2);
                    nContextMenu1.Items.Add(nToolStripMenuItemZoom);
                }
                nContextMenu1.Items.Add(nToolStripMenuItemHotspot);
            }
            OnContextMenuRebuild(EventArgs.Empty);
        }

        #endregion
        #region Context menu

        private void nToolStripMenuItem_Live_Click(object sender, EventArgs e)
        {
            Live();
        }

        private void nToolStripMenuItem_Playback_Click(object sender, EventArgs e)
        {
            Playback();
        }

        /// <summary>
        /// Switches the active window's playback between the main and the division stream.
        /// </summary>
        private void nToolStripMenuItem_playbackChangeStream_Click(object sender, EventArgs e)
        {
            CamParams par = CurrentCameraParam;
            if (par != null && ChangePlaybackStream(par))
                CameraChange(numCameraActive);
        }

        /// <summary>
        /// Switches the active window's playback stream, then puts every other playback window on
        /// the same kind of stream.
        /// </summary>
        private void NToolStripMenuItem_playbackChangeStreamForAll_Click(object sender, EventArgs e)
        {
            CamParams par = CurrentCameraParam;
            if (par == null || !ChangePlaybackStream(par))
                return;
            CameraChange(numCameraActive);

            bool previewStream = ((IVirtualCamera)par.Icamera).IsDivisionStream;
            for (int i = 0; i < windowActive.Cameras.Count; i++)
            {
                if (i != numCameraActive && ChangePlaybackStream(windowActive.Cameras[i], previewStream))
                    CameraChange(i);
            }
        }

        /// <summary>
        /// Picks up the active window's camera; the next click on a window swaps the two
        /// (VideoPtzControl_MouseDown).
        /// </summary>
        private void nToolStripMenuItem_GetCamera_Click(object sender, EventArgs e)
        {
            ICamera camera = CurrentCamera;
            if (camera == null)
                return;
            draggedCamera = new CameraDragBox(camera);
            draggedCameraNum = numCameraActive;
        }

        private void nToolStripMenuItem_Fullwindow_Click(object sender, EventArgs e)
        {
            ChangeFullWindow(true);
        }

        private void nToolStripMenuItem_BackToSplit_Click(object sender, EventArgs e)
        {
            ChangeFullWindow(false);
        }

        private void nToolStripMenuItem_turnOffCamera_Click(object sender, EventArgs e)
        {
            TurnOffCamera();
        }

        private void nToolStripMenuItemRemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAllCameras();
        }

        private void nToolStripMenuItem_Fullscreen_Click(object sender, EventArgs e)
        {
            ScreenFull();
        }

        private void nToolStripMenuItem_BackToWindow_Click(object sender, EventArgs e)
        {
            ScreenWindowed();
        }

        private void nToolStripMenuItemZoom_Click(object sender, EventArgs e)
        {
            ZoomEnable(!bZoomEnabled);
        }

        private void nToolStripMenuItemHotspot_Click(object sender, EventArgs e)
        {
            ShowHotspot();
        }

        #endregion
    }
}
