/*
 * Hosts one video control in a dockable form that shows a single camera in a 1x1 layout and
 * switches between its docked or floating placement and full screen. The control's full-screen
 * event drives the VideoMode property. Entering full screen first saves the parent's border style,
 * window state and dock state, plus the pane's position in a shared float window, so that leaving
 * full screen can put them back. OnResize re-enters full screen when a maximized full-screen float
 * window is restored, and OnLoad starts the video once and pushes the camera given to SetCamera.
 * ShowVideo opens a floating form and attaches a camera from a background task once the control
 * reports it is initialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.Controls;
using Quasaren.Video;

using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics.CodeAnalysis;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using System.Threading.Tasks;
using System.Threading;

namespace Quasaren.Forms
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    //-----------------------------------------------
    public class FormVideoWindow : DockContent
    {
        private FormBorderStyle formStyle;
        /// <summary>
        /// Border of the parent float window before full screen; for a non-float parent
        /// SizableToolWindow is stored instead, set aside for the return to Window mode.
        /// </summary>
        private FormBorderStyle prevBorder;
        /// <summary>
        /// Dock state before full screen, put back on the return to Window when the parent is a
        /// float window.
        /// </summary>
        private DockState prevDockState;
        /// <summary>
        /// Set only when the pane shared a float window with other panes before full screen; while
        /// it is set and not disposed, returning to Window docks the pane back into it.
        /// </summary>
        private FloatWindow fromFloat;
        /// <summary>
        /// Alignment and proportion of the pane inside that shared float window, read when entering
        /// full screen and passed to DockTo on the way back.
        /// </summary>
        private DockAlignment dockInFloatAlign;
        private double dockInFloatProportion;
        /// <summary>
        /// Parent's window state at the previous resize; a change away from Maximized while in full
        /// screen is what triggers RestoreFullscreen.
        /// </summary>
        private FormWindowState lastWindowState;
        
        /// <summary>
        /// Guards OnLoad so the video is started at most once, even if OnLoad runs again.
        /// </summary>
        private bool isInitVideo = false;

        private NContextMenu nContextMenu1;
        private NToolStripMenuItem nToolStripMenuItem1;
        private NToolStripSeparator nToolStripSeparator1;
        protected VideoPtzControl1 videoPtzControl1;

        private DisplayMode videoMode = DisplayMode.Window;

        public FormVideoWindow()
	    {
            InitializeComponent();
            nToolStripMenuItem1.OffSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem1.OnSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.LightGray;
	        // InitializeComponent has already set MaxStreams to 64, so this overrides it and
	        // limits the form to one stream.
	        videoPtzControl1.MaxStreams = 1;
	        videoPtzControl1.videoFullScreenChanged += new VideoPtzControl1.VideoPtzEventHandler(videoPtzControl1_videoFullScreenChanged);
	        videoPtzControl1.CameraChanged += new VideoPtzControl1.VideoPtzEventHandler(videoPtzControl1_CameraChanged);
            videoPtzControl1.VideoInitialized += new EventHandler(videoPtzControl1_VideoInitialized);

            // Starts with a single-cell layout; ShowVideo later replaces it with a 1x1 layout that
            // carries the camera.
            WindowParams window = new WindowParams(Common.Enums.Division.divi1x1);
            videoPtzControl1.DivisionSet(window);
	    }

        public bool IsInitialized => videoPtzControl1.DsPanelInitialized;

        /// <summary>
        /// The form is shown floating at once, while the camera is attached from a worker thread
        /// that polls IsInitialized every 10 ms and stops waiting after about 6 seconds, then
        /// builds a 1x1 layout with the camera in slot 0. For example, if the control never
        /// initializes, the loop breaks after 6 seconds and DivisionSet is still attempted.
        /// </summary>
        public static void ShowVideo(DockPanel dockPanel, ICamera cam)
        {
            FormVideoWindow form = new FormVideoWindow();
            form.Show(dockPanel, DockState.Float);

            Task.Run(() =>
            {
                try
                {
                    var start = DateTime.Now;
                    while (!form.IsInitialized)
                    {
                        if (start.AddSeconds(6) < DateTime.Now)
                            break;
                        Thread.Sleep(10);
                    }

                    WindowParams window = new WindowParams(Common.Enums.Division.divi1x1);
                    window.Cameras[0].Icamera = cam;
                    // The assignment is marshalled to the UI thread; exceptions are swallowed, so a
                    // failed assignment leaves the window without a camera.
                    form.Invoke(new MethodInvoker(() => form.videoPtzControl1.DivisionSet(window)));
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Получение/Установка состояния видео окна.
        /// </summary>
        [Browsable(false)]
	    public DisplayMode VideoMode
	    {
		    get 
            {
                return videoMode; 
            }
		    // Only a real change acts: setting the current mode again does nothing, which is why
		    // RestoreFullscreen toggles to Window and back.
		    set
		    {
                var videoMode0 = this.videoMode;
			    videoMode = value;
                if (videoMode0 != videoMode)
                { 
                    switch (videoMode)
                    {
                        case DisplayMode.Window:
                            if (fromFloat != null && !fromFloat.IsDisposed)
                            {
                                // The window came from a float window shared with other panes, so
                                // its pane is docked back there with the saved alignment.
                                Pane.DockTo(fromFloat, fromFloat.NestedPanes[0], dockInFloatAlign, dockInFloatProportion);
                            }
                            else if (ParentForm is FloatWindow)
                            {
                                ((FloatWindow)ParentForm).FormBorderStyle = prevBorder;
                                // The float window's border has just been reset; window state and
                                // dock state come back from the values InitToFullscreen stored.
                                ParentForm.WindowState = prevWinState;
                                this.DockState = prevDockState;
                            }
                            // Cleared on every return to Window, so a later full screen from a
                            // single-pane float window cannot dock into a stale window.
                            fromFloat = null;
                            break;

                        case DisplayMode.FullScreen:
                            // State is saved before the parent's border and size change below, so
                            // the return path gets the values from before full screen.
                            InitToFullscreen();
                            if (ParentForm is FloatWindow)
                                ((FloatWindow)ParentForm).FormBorderStyle = FormBorderStyle.None;
                            // A parent that is already maximized is first set to Normal, so the
                            // following assignments make a real change to Maximized under the new
                            // borderless style.
                            if (prevWinState == FormWindowState.Maximized)
                                ParentForm.WindowState = FormWindowState.Normal;
                            ParentForm.WindowState = FormWindowState.Maximized;
                            ParentForm.WindowState = FormWindowState.Maximized;
                            BringToFront();
                            break;
                    }
                }
		    }
	    }

        /// <summary>
        /// Records what Window mode needs to undo full screen and makes sure the form floats,
        /// because full screen is done by maximizing its parent form.
        /// </summary>
        private void InitToFullscreen()
        {
            formStyle = FormBorderStyle;
            if (ParentForm != null)
            {
                if (ParentForm is FloatWindow)
                    prevBorder = ParentForm.FormBorderStyle;
                else
                    prevBorder = FormBorderStyle.SizableToolWindow;
                prevWinState = ParentForm.WindowState;
            }
	        prevDockState = DockState;
            // Only a floating pane whose float window holds more than one nested pane is recorded
            // for docking back; the factory is then asked for a separate float window for it.
            if (IsFloat)
                if (ParentForm is FloatWindow)
                    if (((FloatWindow)ParentForm).NestedPanes.Count > 1)
                    {
                        fromFloat = (FloatWindow)ParentForm;
                        dockInFloatAlign = Pane.NestedDockingStatus.DisplayingAlignment;
                        dockInFloatProportion = Pane.NestedDockingStatus.DisplayingProportion;
                        this.DockPanel.FloatWindowFactory.CreateFloatWindow(this.DockPanel, this.FloatPane, this.DisplayRectangle);
                    }
            // A docked form is switched to Float so it has a float window of its own to make
            // borderless and maximize.
            if (!IsFloat)
                DockState = DockState.Float;
        }

        /// <summary>
        /// Обработчик события изменения на полноэкранный режим.
        /// </summary>
        private void videoPtzControl1_videoFullScreenChanged(object sender, VideoPtzControl1.VideoPtzEventArgs e)
        {
            // The control reports both directions, and each maps onto VideoMode, whose setter
            // ignores repeats.
            if (e.IsFullScreen)
                VideoMode = DisplayMode.FullScreen;
            else
                VideoMode = DisplayMode.Window;
        }

        /// <summary>
        /// Обработчик события изменения камеры.
        /// </summary>
        protected virtual void videoPtzControl1_CameraChanged(object sender, VideoPtzControl1.VideoPtzEventArgs e)
        {
            // The caption becomes "name, device" of the camera, or "Video" when the event carries
            // no camera.
            if (e.Icamera is not null)
            {
                TabText = Text = $"{e.Icamera.Name}, {e.Icamera.Device}";
            }
            else
            {
                TabText = Text = "Video";
            }
            // OSD is switched off again after each camera change, as it also is after
            // initialization, load and resize.
            DisapleOsd();
        }

        /// <summary>
        /// Обработчик события инициализации видеопанели.
        /// </summary>
        protected virtual void videoPtzControl1_VideoInitialized(object sender, EventArgs e)
        {
            DisapleOsd();
        }

        // OnShow And OnLoad
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // isInitVideo is set before the checks. If the root object or the control is missing
            // on the first load, the video is not started on a later load either.
            if (!isInitVideo)
            {
                isInitVideo = true;

                if (Root.BaseQuasarenRoot != null)
                if (videoPtzControl1 != null)
                {
                    videoPtzControl1.Run(false, 1);
                    // The OSD is disabled before Start, and UpdateCamera then pushes any camera
                    // given through SetCamera before the form loaded.
                    if (videoPtzControl1.DsPanel != null)
                    {
                        DisapleOsd();
                        videoPtzControl1.DsPanel.Start();
                    }
                    UpdateCamera();
                }
            }
            Invalidate();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The stored camera is cleared first, then the control's cameras are set back to live
            // and the control is stopped, all before the base class raises Closing.
            camera = null;
            videoPtzControl1.SetAllCamerasAsLive();
            videoPtzControl1.Stop(true);
            base.OnClosing(e);
        }

        // Без этого обработчика перестают показываться окна, ссылающиеся на один видеопоток
        protected override void OnDockStateChanged(EventArgs e)
        {
            base.OnDockStateChanged(e);
            // Each visible dock change re-points the panel at the control's current handle and
            // resets it. This is skipped while the form is hidden or the control is disposed, and
            // any error is shown as a message instead of escaping the event.
            if (!this.IsHidden)
            {
                try
                {
                    if (videoPtzControl1 != null)
                    {
                        if (videoPtzControl1.DsPanel == null)
                        {
                        }
                        else
                        {
                            if ((videoPtzControl1.IsDisposed == false))
                            {
                                videoPtzControl1.DsPanel.SetVideoHandle(videoPtzControl1.Handle);
                                videoPtzControl1.DsPanel.Reset();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Common.Static.Messager.MsgShow(ex.ToString(), Common.Static.MessageType.ERROR);
                }
            }
        }

        // Горячие клавиши.
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // KeyPreview is on, so keys released anywhere in the form reach this override and are
            // forwarded to the control.
            base.OnKeyUp(e);
            videoPtzControl1.WhenKeyUp(e);
        }

        FormWindowState prevWinState = FormWindowState.Normal;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            DisapleOsd();
            if (ParentForm != null)
            {
                // Re-entering full screen needs all of these: not already restoring, a
                // float-window parent, full-screen mode, and a parent that was Maximized at the
                // last resize but is not now. For example, restoring a maximized full-screen
                // window to Normal schedules RestoreFullscreen, and BeginInvoke defers it until
                // this resize has finished.
                if (!bRestoring)
                    if (ParentForm is FloatWindow)
                        if (videoMode == DisplayMode.FullScreen)
                            if (lastWindowState == FormWindowState.Maximized)
                                if ((lastWindowState != ParentForm.WindowState))
                                {
                                    BeginInvoke(new MethodInvoker(RestoreFullscreen));
                                }
                // Recorded on every resize; with no parent the state counts as Maximized.
                lastWindowState = ParentForm.WindowState;
            }
            else
                lastWindowState = FormWindowState.Maximized;
        }

        private void RestoreFullscreen()
        {
            // bRestoring keeps the resizes caused by this toggle from scheduling another restore.
            // Going to Window first puts back the saved border and state, then FullScreen saves
            // them again and maximizes.
            bRestoring = true;
            VideoMode = DisplayMode.Window;
            VideoMode = DisplayMode.FullScreen;
            bRestoring = false;
        }

        private int contentIndex = 0;

        private bool bRestoring = false;

        /// <summary>
        /// Метод для отключения OSD панели.
        /// </summary>
        protected virtual void DisapleOsd()
        {
            // Skipped when the control or its panel does not exist yet; otherwise the panel's OSD
            // is turned off both for load and for all overlays.
            if (videoPtzControl1 != null)
            {
                if (videoPtzControl1.DsPanel != null)
                {
                    videoPtzControl1.DsPanel.DisableOsdOnLoad = true;
                    videoPtzControl1.DsPanel.OsdAll = false;
                }
            }
        }

        /// <summary>
        /// Установка камеры для проигрывания
        /// </summary>
        public void SetCamera(ICamera cam)
        {
            // The camera is kept in a field, so a call made before OnLoad is applied when the form
            // loads; after that it is pushed at once.
            camera = cam;
            UpdateCamera();
        }

        /// <summary>
        /// Обновление видеопотока
        /// </summary>
        private void UpdateCamera()
        {
            // Only slot 0 is used, and only when it exists and holds a different camera, so
            // assigning the same camera again does not call CameraChange; a null camera replaces
            // whatever slot 0 holds.
            if (videoPtzControl1.WindowActive.Cameras.Count > 0)
                if (videoPtzControl1.WindowActive.Cameras[0].Icamera != camera)
                {
                    videoPtzControl1.SetICamera(0, camera);
                    videoPtzControl1.CameraChange(0);
                }
        }

        private ICamera camera = null;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The context menu holds only the separator, the video control fills the form, and
        /// KeyPreview sends key events to the form before its controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            StringFormat stringFormat1 = new StringFormat();
            this.nContextMenu1 = new NContextMenu(this.components);
            this.nToolStripSeparator1 = new NToolStripSeparator();
            this.nToolStripMenuItem1 = new NToolStripMenuItem();
            this.videoPtzControl1 = new VideoPtzControl1();
            this.nContextMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new ToolStripItem[] {
            this.nToolStripSeparator1});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new Size(61, 10);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.BackColor = Color.Black;
            this.nToolStripSeparator1.ForeColor = Color.White;
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new Size(57, 6);
            // 
            // nToolStripMenuItem1
            // 
            this.nToolStripMenuItem1.Border1 = Color.Black;
            this.nToolStripMenuItem1.Border2 = Color.White;
            this.nToolStripMenuItem1.BorderAngle = 110F;
            this.nToolStripMenuItem1.Name = "nToolStripMenuItem1";
            this.nToolStripMenuItem1.OffAngle = 110F;
            this.nToolStripMenuItem1.OffAngleFont = 90F;
            this.nToolStripMenuItem1.OffEnabledFirstColorFont = Color.Black;
            this.nToolStripMenuItem1.OffEnabledSecondColorFont = Color.White;
            this.nToolStripMenuItem1.OffEnableFirstColor = Color.DarkGray;
            this.nToolStripMenuItem1.OffEnableSecondColor = Color.WhiteSmoke;
            this.nToolStripMenuItem1.OffFirstColor = Color.Black;
            this.nToolStripMenuItem1.OffFirstColorFont = Color.Gray;
            this.nToolStripMenuItem1.OffSecondColor = Color.Black;
            this.nToolStripMenuItem1.OffSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem1.OnAngle = 110F;
            this.nToolStripMenuItem1.OnAngleFont = 90F;
            this.nToolStripMenuItem1.OnFirstColor = Color.Black;
            this.nToolStripMenuItem1.OnFirstColorFont = Color.White;
            this.nToolStripMenuItem1.OnSecondColor = Color.FromArgb(244, 149, 43);
            this.nToolStripMenuItem1.OnSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat1.Alignment = StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = StringAlignment.Center;
            stringFormat1.Trimming = StringTrimming.Character;
            this.nToolStripMenuItem1.SF = stringFormat1;
            this.nToolStripMenuItem1.Size = new Size(32, 19);
            this.nToolStripMenuItem1.StaryImagePositionX = 5;
            this.nToolStripMenuItem1.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem1.StaryTextPositionX = 25;
            this.nToolStripMenuItem1.Text = "nToolStripMenuItem1";
            this.nToolStripMenuItem1.TextOff = "nToolStripMenuItem1";
            this.nToolStripMenuItem1.TextOn = "nToolStripMenuItem1";
            // 
            // videoPtzControl1
            // 
            this.videoPtzControl1.AllowDrop = true;
            this.videoPtzControl1.BackColor = Color.Black;
            this.videoPtzControl1.Dock = DockStyle.Fill;
            this.videoPtzControl1.DsPanel = null;
            this.videoPtzControl1.ForcePrimary = false;
            this.videoPtzControl1.ForeColor = Color.White;
            this.videoPtzControl1.FullscreenToolbar = false;
            this.videoPtzControl1.IsPlaybackActive = true;
            this.videoPtzControl1.LastNumCameraActive = -1;
            this.videoPtzControl1.Location = new Point(0, 0);
            this.videoPtzControl1.MaxStreams = 64;
            this.videoPtzControl1.Name = "videoPtzControl1";
            this.videoPtzControl1.NumCameraActive = -1;
            this.videoPtzControl1.NumCameraFocused = -1;
            this.videoPtzControl1.PaintRectanglesEnable = true;
            this.videoPtzControl1.ShowCotextMenu = true;
            this.videoPtzControl1.Size = new Size(323, 242);
            this.videoPtzControl1.TabIndex = 1;
            this.videoPtzControl1.VideoWindowName = "Video";
            this.videoPtzControl1.WindowsState = VideoWindowState.ShowLive;
            // 
            // FormVideoWindow
            // 
            // DockPanelSuite 3.1.1 has no per-window auto-hide button (the older docking library's AutoHideButton); its caption shows none.
            // AutoHideButton = false;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(323, 242);
            this.Controls.Add(this.videoPtzControl1);
            this.Size = new Size(339, 280);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.KeyPreview = true;
            this.Name = "FormVideoWindow";
            this.Text = "Video";
            this.nContextMenu1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
