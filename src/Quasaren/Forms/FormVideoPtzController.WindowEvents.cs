/*
 * Connects the form's buttons, menus, division lists, timers and window messages to the embedded
 * video control `videoPtzControl10` and its render panel. On load the control is run and the
 * per-user configuration is read. A pool thread then waits for the dock panel to become visible,
 * starts rendering and marshals the saved toolbar, fullscreen and window settings back to the UI
 * thread. Every layout change from a list, the prev/next buttons or the sequence timer goes
 * through `ChangeDivision`, which resets the cameras, keeps the live or playback state and
 * notifies all division lists. Fullscreen switching records the host window's border, state, size
 * and dock state in `InitToFullscreen`; the Normal branch of `VideoMode` restores them, and
 * `SaveConfiguration` writes them out.
 */
#region Using

using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Video;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

#endregion Using

namespace Quasaren.Forms
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    ///     Quasaren video control.
    ///     Displays the videocamera (video files).
    /// </summary>
    public abstract partial class FormVideoPtzController : DockContent, ISelectedElement, IVideoForm
    {
        #region Methods

        /// <summary>
        /// Fires whenever `Checked` changes, including when `RunVideoControl`, `RunVideoRender` or
        /// `ShowToolbar` set it from code, so the panel and the control's fullscreen-toolbar flag
        /// always follow the menu check.
        /// </summary>
        private void nToolStripMenuItem_ShowToolBar_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Visible = nToolStripMenuItem_ShowToolBar.Checked;
            VideoPtzControl10.FullscreenToolbar =  nToolStripMenuItem_ShowToolBar.Checked;
        }

        /// <summary>
        /// The `VideoMode` setter does nothing when the mode is unchanged, so a repeated event with
        /// the same fullscreen state only resets the switch.
        /// </summary>
        private void videoPtzControl10_videoFullScreenChanged(object sender, VideoPtzControl1.VideoPtzEventArgs e)
        {
            if (e.IsFullScreen)
            {
                VideoMode = DisplayMode.FullScreen;
                ctrlNSwitchFullscreen.StatusOnOff = CtrlNSwitch.switchState.On;
            }
            else
            {
                VideoMode = DisplayMode.Normal;      
                ctrlNSwitchFullscreen.StatusOnOff = CtrlNSwitch.switchState.Off;
            }
        }

        private void FormVideoPtz_Resize(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Queued from `WndProc` after the floating host window changes state while in fullscreen.
        /// If the maximized window no longer covers the screen, it drops to Normal, runs layout and
        /// pending messages, then maximizes again so the window manager recomputes the maximized
        /// bounds. `bRestoring` is cleared after the try block in every case, which lets `WndProc`
        /// queue the next restore.
        /// </summary>
        private void RestoreFullscreen()
        {
            try
            {
                // Skipped while `InitToFullscreen` is reshaping the window, because that method
                // sets the border, location and state itself.
                if (!bInitializeToFullScreen)
                    if (ParentForm != null)
                    {
                        if ((ParentForm is FloatWindow))
                            if (VideoMode == DisplayMode.FullScreen)
                            {
                                Screen screen = System.Windows.Forms.Screen.FromControl(this);
                                ParentForm.WindowState = FormWindowState.Maximized;

                                // Location plus client size is compared with the screen bounds.
                                // For example, on a 1920x1080 screen at the origin, a borderless
                                // maximized window gives (0,0,1920,1080) and no toggle happens.
                                Rectangle curSize = new Rectangle(ParentForm.Location, ParentForm.ClientSize);
                                if (!(curSize.Equals(screen.Bounds)))
                                {
                                    ParentForm.WindowState = FormWindowState.Normal;
                                    ParentForm.PerformLayout();
                                    Application.DoEvents();
                                    ParentForm.WindowState = FormWindowState.Maximized;
                                }
                            }
                    }
            }
            catch (Exception ex)
            {
            }

            bRestoring = false;
        }

        protected override void OnDockStateChanged(EventArgs e)
        {
            base.OnDockStateChanged(e);
        }

        private void FormVideoPtz_Load(object sender, EventArgs e)
        {
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// `RunVideoControl` runs first so the render panel exists. `LoadConfiguration` finishes
        /// synchronously before `RunVideoRender` starts on a pool thread and reads `config`.
        /// Handing `RunVideoRender` to `Task.Run` means load does not block during its wait of up
        /// to 10 seconds.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunVideoControl();

            LoadConfiguration();

            Task.Run(() => RunVideoRender());
        }

        /// <summary>
        /// The `isInitVideo` flag means the control is run and wired at most once per form. The
        /// `Invalidate` and PTZ cursor reset at the end run on every call.
        /// </summary>
        private void RunVideoControl()
        {
            if (!isInitVideo)
            {
                isInitVideo = true;
                if (Root.BaseQuasarenRoot != null)
                {
                    if (videoPtzControl10 != null)
                    {
                        videoPtzControl10.Run(LoadDivision);

                        // The buffer control is handed the same render panel, so both work on one
                        // panel instance.
                        ctrlVideoBuffer2.DsPanel = videoPtzControl10.DsPanel;
                        nToolStripMenuItem_ShowToolBar.Checked = VideoPtzControl10.FullscreenToolbar;

                        // The audio switch starts from the panel's current audio setting rather
                        // than from a default.
                        if (videoPtzControl10.DsPanel != null)
                            if (videoPtzControl10.DsPanel.AudioEnabled)
                                nButtonAudio.StatusOnOff = CtrlNSwitch.switchState.On;
                            else
                                nButtonAudio.StatusOnOff = CtrlNSwitch.switchState.Off;
                    }
                }
            }

            Invalidate();
            videoPtzControl10.SetCursorPositionPTZ(0);
        }

        /// <summary>
        /// Runs on a pool thread. It polls every 100 ms until the dock panel is visible, re-reading
        /// `DockPanel` on each pass because the property can change, and gives up after about 10
        /// seconds. Rendering then starts whether or not the panel became visible. The UI updates
        /// go through `BeginInvoke` because controls may only be touched on their own thread.
        /// </summary>
        private void RunVideoRender()
        {
            if (DockPanel != null)
            {
                DockPanel dock = DockPanel;
                DateTime start = DateTime.Now;
                while (dock != null && !dock.Visible)
                {
                    // About 100 sleeps of 100 ms reach the 10-second limit; the wait also ends if
                    // `DockPanel` turns null.
                    if ((DateTime.Now - start).TotalSeconds > 10)
                    {
                        break;
                    }

                    Thread.Sleep(100);
                    dock = DockPanel;
                }
            }

            if (videoPtzControl10.DsPanel != null)
            {
                videoPtzControl10.DsPanel.Start();
            }

            BeginInvoke((Action)delegate
            {
                // The window fields are assigned after `SetFullscreen`, so the saved values are
                // the ones in place afterwards. The Normal branch of `VideoMode` restores from
                // these fields.
                nToolStripMenuItem_ShowToolBar.Checked = config.FullscreenToolbar;
                SetFullscreen(config.FullScreen);
                floatWindowSize = config.WindowSize;
                prevWinState = config.WindowState;
                prevBorder = config.WindowBorder;
                prevDockState = config.WindowDockState;
            });
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Virtual cameras are released and the control is stopped before the base closing
            // logic runs.
            videoPtzControl10.CleanAllUsingVirtualCamera();
            videoPtzControl10.Stop(true);

            base.OnClosing(e);
        }

        /// <summary>
        /// After disposal the field is nulled, so the null checks on `videoPtzControl10` in this
        /// class skip the control from then on.
        /// </summary>
        private void FormVideoPtz_Closed(object sender, EventArgs e)
        {
            if (videoPtzControl10 != null)
            {
                videoPtzControl10.Dispose();
                videoPtzControl10 = null;
            }
        }

        #region Divisions events

        /// <summary>
        /// Every list handler ignores the sender and forwards the event args, which carry both the
        /// chosen layout and its set.
        /// </summary>
        private void ctrlNPictureDivisionList1_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }

        private void ctrlNPictureDivisionList_user4_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }
        private void ctrlNPictureDivisionList_user3_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }

        private void ctrlNPictureDivisionList_user2_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }
        private void ctrlNPictureDivisionList_user1_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }
        private void ctrlNPictureDivisionList_6x6_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }

        private void ctrlNPictureDivisionList_5x5_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }

        private void ctrlNPictureDivisionList_4x4_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }

        private void ctrlNPictureDivisionList_3x3_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }

        private void ctrlNPictureDivisionList_2x2_ChangedDivision(object sender, CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ChangeDivision(e);
        }

        #endregion Divisions events

        /// <summary>
        /// PTZ is switched off, and the current `WindowsState` is read before the camera reset. It
        /// is written back after `DivisionSet`, so `SetAllCamerasAfterChangingDivision` picks live
        /// or playback from the state the view had before the change. Channels are stopped only for
        /// a layout that has a name.
        /// </summary>
        private void ChangeDivision(CtrlNPictureDivisionList.ChangedDivisionEventArgs e)
        {
            ctrlNPictureExtended_PTZ.StatusOnOff = CtrlNSwitch.switchState.Off;
            videoPtzControl10.PtzEnabled = false;

            VideoWindowState isLive = videoPtzControl10.WindowsState;

            if (e.selectedWindowParams != null && e.selectedWindowParams.Name != null)
                videoPtzControl10.StopBelleMexDeviceChannels(e.selectedWindowParams.Name);

            videoPtzControl10.SetAllCamerasAsLive();

            videoPtzControl10.DivisionSet(e.selectedWindowParams);

            // The current set and layout are recorded here; `SetDivisionPrev` and
            // `SetDivisionNext` start their search from them.
            windowSetCurrent = e.selectedWindowSet;
            windowParamsCurrent = e.selectedWindowParams;

            videoPtzControl10.WindowsState = isLive;

            this.SetAllCamerasAfterChangingDivision();

            OnDivisionChanged(windowParamsCurrent, windowSetCurrent);
        }

        /// <summary>
        /// All ten lists (1x1 to 6x6 and user1 to user4) get the same selection, whichever list
        /// raised the change. The tab label is updated only when a layout is given.
        /// </summary>
        private void OnDivisionChanged(WindowParams selectedWindowPa, WindowSet selectedWindowSet)
        {
            ctrlNPictureDivisionList_1x1.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_2x2.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_3x3.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_4x4.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_5x5.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_6x6.OnDivisionChanged(selectedWindowPa, selectedWindowSet);

            ctrlNPictureDivisionList_user1.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_user2.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_user3.OnDivisionChanged(selectedWindowPa, selectedWindowSet);
            ctrlNPictureDivisionList_user4.OnDivisionChanged(selectedWindowPa, selectedWindowSet);

            if (selectedWindowPa != null)
                SetLabelDivision(selectedWindowPa.Name);
        }

        /// <summary>
        /// The base handles the message first. After that, only changes of the floating host's
        /// window state count, because `previousWindowState` is updated on every change.
        /// `RestoreFullscreen` is queued with `BeginInvoke` so it runs after the current message.
        /// `bRestoring` allows only one pending restore at a time.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            try
            {
                // Handle the max size form the task bar
                if ((ParentForm is FloatWindow))
                {
                    FormWindowState curWindowState = ParentForm.WindowState;

                    if (previousWindowState != curWindowState)
                    {
                        previousWindowState = curWindowState;
                        if (VideoMode == DisplayMode.FullScreen)
                        {
                            if (!bRestoring)
                            {
                                bRestoring = true;
                                BeginInvoke((Action)delegate
                                {
                                    RestoreFullscreen();
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Before floating, this records the floating window's border, state and size, or
        /// Sizable/Normal when hosted elsewhere, together with the dock state, so the Normal branch
        /// of `VideoMode` can put them back. `bInitializeToFullScreen` is set for the whole method
        /// so that `RestoreFullscreen` stays out.
        /// </summary>
        private void InitToFullscreen()
        {
            bInitializeToFullScreen = true;
            Screen curScreen = System.Windows.Forms.Screen.FromControl(this);
            formStyle = FormBorderStyle;

            if (ParentForm != null)
            {
                if (ParentForm is FloatWindow)
                {
                    prevBorder = ParentForm.FormBorderStyle;
                    prevWinState = ParentForm.WindowState;
                    floatWindowSize = ParentForm.Size;
                }
                else
                {
                    prevBorder = FormBorderStyle.Sizable;
                    prevWinState = FormWindowState.Normal;
                }
            }

            prevDockState = DockState;

            if (!IsFloat)
                DockState = DockState.Float;

            // The screen is read again after floating because the new float window may open on
            // another monitor. If it did, the window is moved to the top-left of the original
            // screen; for example, a second monitor whose bounds start at x=1920 gives location
            // (1920, 0).
            Screen fullScreen = System.Windows.Forms.Screen.FromControl(this);

            if (ParentForm is FloatWindow)
            {
                ParentForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                if (!curScreen.Bounds.Equals(fullScreen.Bounds))
                {
                    ParentForm.Location = new System.Drawing.Point(curScreen.Bounds.Left, curScreen.Bounds.Top);
                }

                // A maximized window drops to Normal here, so that the `VideoMode` setter's later
                // assignment of Maximized is a real state change applied to the borderless window.
                if (ParentForm.WindowState == FormWindowState.Maximized)
                    ParentForm.WindowState = FormWindowState.Normal;
            }

            bInitializeToFullScreen = false;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// The setter assigns the field first and acts only on a real change. Normal shows the
        /// toolbar panel and restores the recorded window settings; FullScreen makes the toolbar
        /// follow the menu check and maximizes a floating host.
        /// </summary>
        [Browsable(false)]
        public DisplayMode VideoMode
        {
            get
            {
                return videoMode;
            }
            set
            {
                DisplayMode prevMode = videoMode;
                videoMode = value;

                if (prevMode != value)
                {
                    switch (value)
                    {
                        case DisplayMode.Normal:
                            panel1.Visible = true;

                            if (ParentForm is FloatWindow)
                            {
                                ParentForm.FormBorderStyle = prevBorder;
                                ParentForm.WindowState = prevWinState;
                                // The size is empty (0x0) when it was never recorded, for example
                                // when fullscreen began from a docked state. In that case the
                                // current size is kept.
                                if (!floatWindowSize.IsEmpty)
                                {
                                    ParentForm.Height = floatWindowSize.Height;
                                    ParentForm.Width = floatWindowSize.Width;
                                }
                            }
                            DockState = prevDockState;
                            videoPtzControl10.MenuContext.Items.Remove(nToolStripMenuItem_ShowToolBar);
                            PerformLayout();
                            Activate();
                            break;

                        case DisplayMode.FullScreen:
                            panel1.Visible = nToolStripMenuItem_ShowToolBar.Checked;
                            // Layout is suspended around `InitToFullscreen`, so the border, dock
                            // and location changes lead to a single layout pass in `ResumeLayout`.
                            SuspendLayout();
                            InitToFullscreen();
                            ResumeLayout(true);

                            if (ParentForm is FloatWindow)
                                ParentForm.WindowState = FormWindowState.Maximized;

                            BringToFront();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The setter sets the check and the panel. When the check actually changes, the
        /// `CheckedChanged` handler also updates the control's fullscreen-toolbar flag.
        /// </summary>
        public bool ShowToolbar
        {
            get
            {
                return nToolStripMenuItem_ShowToolBar.Checked;
            }
            set
            {
                nToolStripMenuItem_ShowToolBar.Checked = value;
                this.panel1.Visible = value;
            }
        }
        #endregion Properties

        #region
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
        }

        #endregion

        /// <summary>
        /// Event raising is always permitted, whatever the base class would report.
        /// </summary>
        protected override bool CanRaiseEvents { get { return true; } }

        #region Divisions, sequence cameras events

        /// <summary>
        /// In full-window mode the step goes to the video control. Otherwise the current layout is
        /// found by reference in the current set, and the previous one is chosen, with index 0
        /// wrapping to the last. For example, with 4 layouts and the current at index 0, index 3 is
        /// chosen. If the current layout is not in the set, nothing changes.
        /// </summary>
        public void SetDivisionPrev()
        {
            try
            {

                if (VideoPtzControl10.IsFullWindow)
                {
                    VideoPtzControl10.ChangeFullWindowPrev();
                    return;
                }

                WindowParams selectedWindowPa = null;
                if (windowSetCurrent != null)
                {
                    for (int i = windowSetCurrent.WindowParamsList.Count - 1; i >= 0; i--)
                    {
                        if (windowSetCurrent.WindowParamsList[i] == windowParamsCurrent)
                        {
                            if (i == 0)
                            {
                                selectedWindowPa = windowSetCurrent.WindowParamsList[windowSetCurrent.WindowParamsList.Count - 1];
                            }
                            else
                            {
                                selectedWindowPa = windowSetCurrent.WindowParamsList[i - 1];
                            }
                            break;
                        }
                    }
                }

                if (selectedWindowPa != null)
                {
                    ChangeDivision(new CtrlNPictureDivisionList.ChangedDivisionEventArgs(selectedWindowPa, windowSetCurrent));

                    windowParamsCurrent = selectedWindowPa;
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Stepping by hand stops the automatic sequence first, so the timer does not move on right
        /// after the click.
        /// </summary>
        private void ctrlNPicture_prev_Click(object sender, EventArgs e)
        {
            StopSequence();
            SetDivisionPrev();
        }

        /// <summary>
        /// `num` is 1-based and expected to be at least 1: `num`=1 selects index 0. A `num` larger
        /// than the layout count returns early, but the `finally` still sends the current selection
        /// to all lists.
        /// </summary>
        public void SetDivisionNext(int num)
        {
            try
            {
                WindowParams selectedWindowPa = null;
                if (windowSetCurrent != null)
                {
                    if (windowSetCurrent.WindowParamsList.Count < num)
                    {
                        return;
                    }

                    selectedWindowPa = windowSetCurrent.WindowParamsList[num - 1];
                }

                if (selectedWindowPa != null)
                {
                    ChangeDivision(new CtrlNPictureDivisionList.ChangedDivisionEventArgs(selectedWindowPa, windowSetCurrent));
                    windowParamsCurrent = selectedWindowPa;
                }
            }
            finally
            {
                OnDivisionChanged(windowParamsCurrent, windowSetCurrent);
            }
        }

        /// <summary>
        /// Steps forward with wrap-around. For example, with 3 layouts and the current at index 2,
        /// index 0 is chosen. Both the next button and the sequence timer use this method.
        /// </summary>
        public void SetDivisionNext()
        {
            try
            {
                if (VideoPtzControl10.IsFullWindow)
                {
                    VideoPtzControl10.ChangeFullWindowNext();
                    return;
                }


                WindowParams selectedWindowPa = null;
                if (windowSetCurrent != null)
                {
                    for (int i = 0; i < windowSetCurrent.WindowParamsList.Count; i++)
                    {
                        if (windowSetCurrent.WindowParamsList[i] == windowParamsCurrent)
                        {
                            if (windowSetCurrent.WindowParamsList.Count - 1 > i)
                            {
                                selectedWindowPa = windowSetCurrent.WindowParamsList[i + 1];
                            }
                            else
                            {
                                i = 0;
                                selectedWindowPa = windowSetCurrent.WindowParamsList[i];
                            }
                            break;
                        }
                    }
                }

                if (selectedWindowPa != null)
                {
                    ChangeDivision(new CtrlNPictureDivisionList.ChangedDivisionEventArgs(selectedWindowPa, windowSetCurrent));
                    windowParamsCurrent = selectedWindowPa;
                }
            }
            finally
            {
            }
        }

        private void ctrlNPicture_next_Click(object sender, EventArgs e)
        {
            StopSequence();
            SetDivisionNext();
        }

        #endregion Divisions, sequence cameras events

        private void nToolStripMenuItemVideoConfig_Click(object sender, EventArgs e)
        {
            if (videoPtzControl10 != null)
                if (videoPtzControl10.DsPanel != null)
                {
                }
        }

        /// <summary>
        /// The switch controls panel audio and also shows or hides the volume control, even when no
        /// render panel exists.
        /// </summary>
        public void nButtonAudio_StateChanged(object sender, CtrlNSwitch.CtrlNSwitchEventArgs e)
        {
            bool enableAudio = e.State == CtrlNSwitch.switchState.On;
            if (videoPtzControl10.DsPanel != null)
                videoPtzControl10.DsPanel.AudioEnabled = enableAudio;
            ctrlAudioVol1.Visible = enableAudio;
        }

        #region IVideoForm Members

        /// <summary>
        /// Exposes the video control as the form's screen. Because this property is named `Screen`,
        /// this class refers to the WinForms `Screen` type by its full name.
        /// </summary>
        [Browsable(false)]
        public IVideoScreen Screen
        {
            get
            {
                return videoPtzControl10;
            }
        }

        /// <summary>
        /// Each button is enabled only when its flag is set. `PlaybackRemote` has no button here.
        /// For example, `Live` | `PlaybackRemote` enables Live and disables PlayBack.
        /// </summary>
        public void SetButtons(ButtonsEnabled buttons)
        {
            PictureBtn_Live.Enabled = (buttons & ButtonsEnabled.Live) == ButtonsEnabled.Live;
            PictureBtn_PlayBack.Enabled = (buttons & ButtonsEnabled.PlaybackLocal) == ButtonsEnabled.PlaybackLocal;
        }

        public void SetPtz(bool enabled)
        {
            if (enabled)
            {
                ctrlNPictureExtended_PTZ.StatusOnOff = CtrlNSwitch.switchState.On;
                videoPtzControl10.PtzEnabled = true;
            }
            else
            {
                ctrlNPictureExtended_PTZ.StatusOnOff = CtrlNSwitch.switchState.Off;
                videoPtzControl10.PtzEnabled = false;
            }
        }

        /// <summary>
        /// `Update` repaints the microphone button at once, instead of waiting for the next paint
        /// message.
        /// </summary>
        public void SetAudioButtonsEnabled(bool visibility)
        {
            nButtonMic.Enabled = visibility;
            nButtonMic.Update();
        }

        private void ctrlNPicture_Live_Click(object sender, EventArgs e)
        {
            SetAllCamerasAsLive();
        }

        private void ctrlNPicture_Playback_Click(object sender, EventArgs e)
        {
            SetAllCamerasAsPlayback();
        }

        /// <summary>
        /// Turning off the switch matters because the tick handler restarts the timer only while
        /// the switch is On.
        /// </summary>
        internal void StopSequence()
        {
            timer_Sequence.Enabled = false;
            ctrlNPicture_Sequence.StatusOnOff = CtrlNSwitch.switchState.Off;
        }

        /// <summary>
        /// Only the timer is enabled here. Unless the caller also turns the sequence switch On, the
        /// first tick advances one layout and does not restart the timer.
        /// </summary>
        internal void StartSequence()
        {
            timer_Sequence.Enabled = true;
        }

        /// <summary>
        /// Scans the cameras of the active window and returns true as soon as one has a camera
        /// object flagged as a sequence. Entries without a camera object are skipped.
        /// </summary>
        private bool isThereAnySequenceCamera()
        {
            foreach (var camParams in videoPtzControl10.WindowActive.Cameras)
            {
                if (camParams.Icamera != null && camParams.Icamera.IsSequence)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The timer is stopped during the step so a slow layout change cannot overlap the next
        /// tick. The interval is re-read on every tick, and a value of zero or below is replaced by
        /// 3000 ms and written back to the shared setup. The timer restarts in `finally`, and only
        /// while the sequence switch is On.
        /// </summary>
        private void timer_Sequence_Tick(object sender, EventArgs e)
        {
            timer_Sequence.Stop();
            int num = 0;
            try
            {
                if (VideoSetup.CONFIG.CameraSequenceTime <= 0)
                    VideoSetup.CONFIG.CameraSequenceTime = 3000;

                timer_Sequence.Interval = VideoSetup.CONFIG.CameraSequenceTime;

                SetDivisionNext();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (ctrlNPicture_Sequence.StatusOnOff == CtrlNSwitch.switchState.On)
                    timer_Sequence.Start();
            }
        }

        protected void TryShowPlaybackPanel()
        {
        }
        #endregion // IVideoForm Members

        /// <summary>
        /// The player start stamp is set to ten seconds before now only when no playback container
        /// existed before the switch; otherwise the stamp is left untouched.
        /// </summary>
        private void PictureBtn_PlayBack_Click(object sender, EventArgs e)
        {
            bool playerNotNull = true;
            if (Root.PlaybackContainer.Count > 0)
                playerNotNull = false;


            SetAllCamerasAsPlayback();



            if (Root.Windows.Player != null  & playerNotNull)
                Root.Windows.Player.SetPlaybackStartStamp(DateTime.Now.AddSeconds(-10), false);
        }

        private void PictureBtn_Live_Click(object sender, EventArgs e)
        {
            SetAllCamerasAsLive();
        }

        /// <summary>
        /// The volume is passed to the render panel as an int, which drops any fraction.
        /// </summary>
        private void ctrlAudioVol1_VolumeChanged(object sender, EventArgs e)
        {
            if (VideoPtzControl10.DsPanel != null)
                VideoPtzControl10.DsPanel.AudioVolume = (int)ctrlAudioVol1.Volume;
        }

        #region ISelectedElement Members

        /// <summary>
        /// Ignores selections this form raised itself, and any that arrive after disposal; all
        /// others are forwarded to the video control.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            if (sender == this)
                return;
            if (IsDisposed)
                return;
            videoPtzControl10.SelectObject(sender, obj);
        }

        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }

        #endregion

        /// <summary>
        /// A view that is not live is first reset to live, and then the global playback is applied.
        /// After this, Live is enabled and local PlayBack is disabled.
        /// </summary>
        public void SetAllCamerasAsPlayback()
        {
            if (IsDisposed)
                return;
            try
            {
                if (videoPtzControl10.WindowsState != VideoWindowState.ShowLive)
                    videoPtzControl10.SetAllCamerasAsLive();
                videoPtzControl10.WindowsState = VideoWindowState.ShowPlayback;
                videoPtzControl10.SetAllCamerasAsGlobalPlayback();

                SetButtons(ButtonsEnabled.Live | ButtonsEnabled.PlaybackRemote);
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// Follows the same order as `SetAllCamerasAsPlayback`, but sets the remote playback state.
        /// The flags then enable both the Live and local PlayBack buttons.
        /// </summary>
        public void SetAllCamerasAsRemotePlayback()
        {
            if (IsDisposed)
                return;
            try
            {
                if (videoPtzControl10.WindowsState != VideoWindowState.ShowLive)
                    videoPtzControl10.SetAllCamerasAsLive();
                videoPtzControl10.WindowsState = VideoWindowState.ShowRemotePlayback;
                videoPtzControl10.SetAllCamerasAsGlobalPlayback();

                SetButtons(ButtonsEnabled.Live | ButtonsEnabled.PlaybackLocal);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// The PTZ button is shown only when the current user's group has PTZ active. After
        /// switching to live, the Live button is disabled and PlayBack is enabled. The player is
        /// set to auto-hide when the playback container list exists and is empty.
        /// </summary>
        public void SetAllCamerasAsLive()
        {
             if (IsDisposed)
                return;
            try
            {
                {
                    if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PtzActive)
                        ctrlNPictureExtended_PTZ.Visible = true;
                    else
                        ctrlNPictureExtended_PTZ.Visible = false;
                    videoPtzControl10.SetAllCamerasAsLive();
                    SetButtons(ButtonsEnabled.PlaybackLocal | ButtonsEnabled.PlaybackRemote);

                    if (Root.PlaybackContainer != null)
                        if (Root.PlaybackContainer.Count == 0)
                            Root.Windows.SetPlayerAutoHide();

                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Re-applies the mode after a layout change. Only `ShowPlayback` keeps global playback;
        /// any other state, including `ShowRemotePlayback`, goes through the default branch to
        /// live.
        /// </summary>
        public void SetAllCamerasAfterChangingDivision()
        {
            if (IsDisposed)
                return;
            try
            {
                switch (videoPtzControl10.WindowsState)
                {
                    case VideoWindowState.ShowPlayback:
                        videoPtzControl10.SetAllCamerasAsGlobalPlayback();
                        break;

                    case VideoWindowState.ShowLive:
                    default:
                        videoPtzControl10.SetAllCamerasAsLive();
                        break;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Loads the configuration by window id and current user. It must finish before
        /// `RunVideoRender` reads `config`, which `OnLoad` ensures by calling it first.
        /// </summary>
        public bool LoadConfiguration()
        {
            config = VideoConfig.LoadFromFile( this.WindowId,Root.BaseQuasarenRoot.CurrentLogin.User);
            return true;
        }

        /// <summary>
        /// If the current user is null, the last logged-in user is used instead. The method returns
        /// false when neither exists or when the user's group does not save views.
        /// </summary>
        public bool SaveConfiguration()
        {
            User curUser = Root.BaseQuasarenRoot.CurrentLogin.User;

            if (curUser == null)
            {
                // не успел сохранитьфа
                curUser = Root.BaseQuasarenRoot.LastLoginUser.User;
                Quasaren.Common.Static.DeveloperMenager.Log("User was log out during FormVideo SaveConfiguration X192048");
                if (curUser == null)
                {
                    Quasaren.Common.Static.DeveloperMenager.Log("User was log out during FormVideo SaveConfiguration X192049");
                    return false;
                }
            }

            if (curUser.OwnerGroup.VideoViewsDontSave)
                return false;
                      

            // The division lists are collected on the calling thread, before the work moves to a
            // pool thread.
            List<CtrlNPictureDivisionList> windowSetList = new List<Controls.CtrlNPictureDivisionList>();
            foreach (Control control in panel4.Controls)
                if (control is CtrlNPictureDivisionList)
                    windowSetList.Add((CtrlNPictureDivisionList)control);

            // The form's values are read when the task runs, not at the time of the call. The
            // method returns true once the save is queued, before the file is written.
            Task.Run(() =>
            {
                // Сохранение конфигурации в файл
                this.config.FullScreen = this.IsFullScreen;
                this.config.FullscreenToolbar =  this.ShowToolbar;
                this.config.WindowSize  = floatWindowSize;
                this.config.WindowState = prevWinState;
                this.config.WindowDockState = prevDockState;
                this.config.WindowBorder = prevBorder;
                config.SaveToFile(this.WindowId, curUser);

                // Save all windows sets 
                foreach (CtrlNPictureDivisionList curCtrl in windowSetList)
                {
                    curCtrl.SaveWindowSet(curUser);
                }
            });

            return true;
        }

        private void btnScreenshot_Click(object sender, EventArgs e)
        {
            try
            {
                // The screenshot dialog is modal and owned by this form, and it is disposed once
                // it closes.
                FormScreenshot frm = new FormScreenshot();
                frm.VideoControl = this.VideoPtzControl10;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                frm.ShowDialog(this);
                frm.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The work is marshalled to the UI thread. The first selected list is taken in the fixed
        /// order 1x1 to 6x6, then user1 to user4, and within it the first selected layout becomes
        /// current. If no list is selected, the first layout of the 1x1 list is used. If a list is
        /// selected but none of its layouts is, nothing is applied.
        /// </summary>
        private void videoPtzControl10_VideoInitialized(object sender, EventArgs e)
        {
            BeginInvoke((Action)delegate
            {
                try
                {
                    CtrlNPictureDivisionList selectedList = null;
                    if (ctrlNPictureDivisionList_1x1.IsSelected)
                        selectedList = ctrlNPictureDivisionList_1x1;
                    else if (ctrlNPictureDivisionList_2x2.IsSelected)
                        selectedList = ctrlNPictureDivisionList_2x2;
                    else if (ctrlNPictureDivisionList_3x3.IsSelected)
                        selectedList = ctrlNPictureDivisionList_3x3;
                    else if (ctrlNPictureDivisionList_4x4.IsSelected)
                        selectedList = ctrlNPictureDivisionList_4x4;
                    else if (ctrlNPictureDivisionList_5x5.IsSelected)
                        selectedList = ctrlNPictureDivisionList_5x5;
                    else if (ctrlNPictureDivisionList_6x6.IsSelected)
                        selectedList = ctrlNPictureDivisionList_6x6;
                    else if (ctrlNPictureDivisionList_user1.IsSelected)
                        selectedList = ctrlNPictureDivisionList_user1;
                    else if (ctrlNPictureDivisionList_user2.IsSelected)
                        selectedList = ctrlNPictureDivisionList_user2;
                    else if (ctrlNPictureDivisionList_user3.IsSelected)
                        selectedList = ctrlNPictureDivisionList_user3;
                    else if (ctrlNPictureDivisionList_user4.IsSelected)
                        selectedList = ctrlNPictureDivisionList_user4;

                    if (selectedList != null)
                    {
                        foreach (WindowParams winPar in selectedList.windowSet.WindowParamsList)
                        {
                            if (winPar.IsSelected)
                            {
                                windowSetCurrent = selectedList.windowSet;
                                if (windowSetCurrent.WindowParamsList.Count > 0)
                                    windowParamsCurrent = winPar;
                                if (windowParamsCurrent != null)
                                {
                                    VideoPtzControl10.DivisionSet(windowParamsCurrent);
                                    SetLabelDivision(windowParamsCurrent.Name);
                                }

                                return;
                            }
                        }
                    }
                    else
                    {
                        windowSetCurrent = ctrlNPictureDivisionList_1x1.windowSet;
                        if (windowSetCurrent.WindowParamsList.Count > 0)
                            windowParamsCurrent = windowSetCurrent.WindowParamsList[0];
                        if (windowParamsCurrent != null)
                        {
                            VideoPtzControl10.DivisionSet(windowParamsCurrent);
                            SetLabelDivision(windowParamsCurrent.Name);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            });
        }

        /// <summary>
        /// A call from another thread is re-run synchronously on the UI thread. The title is the
        /// window name alone, or name plus layout: a window "Hall" with layout "3x3" gives "Hall -
        /// 3x3". The same text goes to both `TabText` and `Text`.
        /// </summary>
        public void SetLabelDivision(string text)
        {
            if (InvokeRequired)
            {
                delSetLabelDivision dt = new delSetLabelDivision(this.SetLabelDivision);
                Invoke(dt, new object[] { text });
            }
            else
            {
                if (String.IsNullOrEmpty(text))
                    TabText = this.VideoPtzControl10.VideoWindowName;
                else
                    TabText = this.VideoPtzControl10.VideoWindowName + " - " + text;

                Text = TabText;

                Invalidate();
            }
        }

        /// <summary>
        /// Returns an empty string once the control has been disposed and nulled on close.
        /// </summary>
        public string VideoWindowName
        {
            get
            {
                if (VideoPtzControl10 != null)
                    return VideoPtzControl10.VideoWindowName;
                else
                    return String.Empty;
            }
        }

        private void nToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            NOpenFileDialog dlg = new Forms.FileDialog.NOpenFileDialog();
            dlg.Filter = "Division file|*.ndivision";
            if (dlg.ShowDialog())
            {
            }
        }

        private void ctrlNPictureExtended_PlaymackRemote_Click(object sender, EventArgs e)
        {
            SetAllCamerasAsRemotePlayback();
        }

        /// <summary>
        /// Key-ups are passed to the video control after the form's own handling.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            VideoPtzControl10.WhenKeyUp(e);

        }

          /// <summary>
          /// The tab label is refreshed from the active layout before the base repaint. With no
          /// active layout, the label shows only the window name.
          /// </summary>
          public override void Refresh()
        {
            WindowParams u = videoPtzControl10.WindowActive;
            if (u != null)
              SetLabelDivision(u.Name);
            else
                SetLabelDivision("");
            base.Refresh();
        }

          protected override void OnPaint(PaintEventArgs e)
          {
              base.OnPaint(e);

          }

    }
}
