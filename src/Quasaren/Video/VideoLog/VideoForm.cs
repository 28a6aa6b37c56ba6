/*
 * Provides the second docked video window, a PTZ video form that can show one or several cameras
 * and start playback on them. The constructor sets the window's names and stream limit from the
 * platform and server mode, then sets up and loads the screen-division presets. SetPlaybackIcamera
 * either sends the request to the shared Video2Log window or, on a background task, waits for that
 * window to initialize before it shows the single camera and starts the player. OpenInit and
 * CloseInit write status lines to a command log, and CloseInit also closes and disposes the form.
 * When the form closes, its video control is disposed and set to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Forms.Controls;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Video.VideoLog.Properties;
using ICamera = Quasaren.Common.Interfaces.Devices.ICamera;
using Version = Quasaren.Common.Static.Version;

namespace Quasaren.Video.VideoLog
{
    using Root = global::Quasaren.Common.Root;
    public class VideoForm : FormVideoPtzController, IVideoLog, IInit, ISelectedElement
    {
        /// <summary>
        /// Starts as default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime localMinMaxDateTime = new DateTime();

        /// <summary>
        /// This override is empty, so the call in the constructor does no work in this class.
        /// </summary>
        protected override void SetCommonRootFormsClass()
        {
        }

        delegate void delSetICameraSafe(ICamera iCamera);

        /// <summary>
        /// Status text that OpenInit writes to the command log.
        /// </summary>
        string text_InitializeSecondWindow = "Initialized second window.";
        /// <summary>
        /// Status text that CloseInit writes to the command log.
        /// </summary>
        string text_ClosedSecondWindow = "Closed second window.";

        bool isForward = true;
        private IContainer components;

        public VideoForm()
        {
            // This tab text is replaced a few lines below by the video window name.
            TabText = Text;
            // The "_2" suffix tells this window's controls apart from those of other video
            // windows.
            VideoPtzControl10.VideoWindowName = StaticTexts.text_video + "_2";
            VideoPtzControl10.WindowActive.Name = StaticTexts.text_video + "_2 active";

            // A 32-bit process gets 42 streams and any other platform gets 64; server mode below
            // lowers this again.
            if (Version.SystemPlatform == 32) VideoPtzControl10.MaxStreams = 42;
            else VideoPtzControl10.MaxStreams = 64;

            SetCommonRootFormsClass();
            // Setting Text from TabText on the next line makes the caption and the tab match.
            TabText = VideoPtzControl10.VideoWindowName;

            Text = TabText;


            if (Root.IsServerMode)
            {
                // This runs after the platform limit, so in server mode it replaces 42 or 64 with
                // 4.
                VideoPtzControl10.MaxStreams = 4;

                // In server mode only the 1x1 and 2x2 presets stay visible, which matches the
                // limit of 4 streams.
                ctrlNPictureDivisionList_1x1.Visible = true;
                ctrlNPictureDivisionList_2x2.Visible = true;
                ctrlNPictureDivisionList_3x3.Visible = false;
                ctrlNPictureDivisionList_4x4.Visible = false;
                ctrlNPictureDivisionList_5x5.Visible = false;
                ctrlNPictureDivisionList_6x6.Visible = false;
                ctrlNPictureDivisionList_user1.Visible = false;
                ctrlNPictureDivisionList_user2.Visible = false;
                ctrlNPictureDivisionList_user3.Visible = false;
                ctrlNPictureDivisionList_user4.Visible = false;
            }
            else
            {
                ctrlNPictureDivisionList_1x1.Visible = true;
                ctrlNPictureDivisionList_2x2.Visible = true;
                ctrlNPictureDivisionList_3x3.Visible = true;
                ctrlNPictureDivisionList_4x4.Visible = true;
                ctrlNPictureDivisionList_5x5.Visible = true;
                ctrlNPictureDivisionList_6x6.Visible = true;
                ctrlNPictureDivisionList_user1.Visible = true;
                ctrlNPictureDivisionList_user2.Visible = true;
                ctrlNPictureDivisionList_user3.Visible = true;
                ctrlNPictureDivisionList_user4.Visible = true;
            }

            // Each preset gets a "Video2_" name and tooltip before LoadWindowSet runs, so the name
            // is already set when the load happens.
            ctrlNPictureDivisionList_1x1.windowSet.Name = "Video2_1x1";
            ctrlNPictureDivisionList_1x1.ToolTipString = "Video2_1x1";
            ctrlNPictureDivisionList_1x1.LoadWindowSet();

            ctrlNPictureDivisionList_2x2.windowSet.Name = "Video2_2x2";
            ctrlNPictureDivisionList_2x2.ToolTipString = "Video2_2x2";
            ctrlNPictureDivisionList_2x2.LoadWindowSet();

            ctrlNPictureDivisionList_3x3.windowSet.Name = "Video2_3x3";
            ctrlNPictureDivisionList_3x3.ToolTipString = "Video2_3x3";
            ctrlNPictureDivisionList_3x3.LoadWindowSet();

            ctrlNPictureDivisionList_4x4.windowSet.Name = "Video2_4x4";
            ctrlNPictureDivisionList_4x4.ToolTipString = "Video2_4x4";
            ctrlNPictureDivisionList_4x4.LoadWindowSet();

            ctrlNPictureDivisionList_5x5.windowSet.Name = "Video2_5x5";
            ctrlNPictureDivisionList_5x5.ToolTipString = "Video2_5x5";
            ctrlNPictureDivisionList_5x5.LoadWindowSet();

            ctrlNPictureDivisionList_6x6.windowSet.Name = "Video2_6x6";
            ctrlNPictureDivisionList_6x6.ToolTipString = "Video2_6x6";
            ctrlNPictureDivisionList_6x6.LoadWindowSet();

            ctrlNPictureDivisionList_user1.windowSet.Name = "Video2_user1";
            ctrlNPictureDivisionList_user1.ToolTipString = "Video2_user1";
            ctrlNPictureDivisionList_user1.LoadWindowSet();

            ctrlNPictureDivisionList_user2.windowSet.Name = "Video2_user2";
            ctrlNPictureDivisionList_user2.ToolTipString = "Video2_user2";
            ctrlNPictureDivisionList_user2.LoadWindowSet();

            ctrlNPictureDivisionList_user3.windowSet.Name = "Video2_user3";
            ctrlNPictureDivisionList_user3.ToolTipString = "Video2_user3";
            ctrlNPictureDivisionList_user3.LoadWindowSet();

            ctrlNPictureDivisionList_user4.windowSet.Name = "Video2_user4";
            ctrlNPictureDivisionList_user4.ToolTipString = "Video2_user4";
            ctrlNPictureDivisionList_user4.LoadWindowSet();
        }

        /// <summary>
        /// A fixed id of 2 for this second video window.
        /// </summary>
        public override int WindowId
        {
            get { return 2; }
        }

        public void SetPlaybackIcamera(ICamera iCamera, DateTime stamp, bool localPlayback)
        {

            // A disposed or hidden form does not start playback itself. It shows the shared
            // Video2Log window and calls the same method on it with localPlayback set to true.
            if ((IsDisposed) || IsHidden)
            {
                Root.Windows.Video2Log.ShowWindow(Root.ParentPanel);
                Root.Windows.Video2Log.SetPlaybackIcamera(iCamera, stamp, true);
                return;
            }


            // The rest runs on a thread-pool task, so the caller returns before the wait and the
            // playback setup finish.
            Task.Run(() =>
            {
                try
                {
                    var timeOut = DateTime.Now;
                    // Polls every 10 ms for up to 6 seconds. After the timeout the loop breaks and
                    // setup goes on even if the window never initialized.
                    while (!Root.Windows.Video2Log.IsInitialized)
                    {
                        if (timeOut.AddSeconds(6) < DateTime.Now)
                            break;

                        Thread.Sleep(10);
                    }

         

                    // Puts the one camera into the division.
                    SetDivision(new List<ICamera>() { iCamera });

                    if (localPlayback)
                    {

                        VideoPtzControl10.SetAllCamerasAsGlobalPlayback();
                    }
                    else
                        VideoPtzControl10.SetAllCamerasAsGlobalPlayback();

                    // The player is checked for null first, so a missing player window skips the
                    // start stamp and forward play and does not throw.
                    if (Root.Windows.Player != null)
                        Root.Windows.Player?.SetPlaybackStartStamp(stamp, true);
                    if (Root.Windows.Player != null)
                        Root.Windows.PlayerControl.PlayForward();
                }
                catch
                {
                }
            });
        }

        public void SetICameraSafe(ICamera iCamera)
        {
            // Called from a non-UI thread, the call goes through Invoke, which runs SetICamera on
            // the form's thread and waits for it to finish.
            if (InvokeRequired == true)
            {

                delSetICameraSafe d = new delSetICameraSafe(SetICamera);
                Invoke(d, new object[] { iCamera });

            }
            else
                SetICamera(iCamera);
        }
        public bool IsWindowDisposed
        {
            get { return IsDisposed; }
        }

        public void ShowWindow(Panel panel)
        {
            // A DockPanel gets the form docked into it. Any other panel, or null, shows the form
            // as a normal window.
            if (panel is DockPanel)
            {
                DockPanel windowPanel = (DockPanel)panel;
                Show(windowPanel);
            }
            else
            {
                Show();
            }
        }

        private void VideoForm_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void VideoForm_DragOver(object sender, DragEventArgs e)
        {
            // Shows the move cursor whenever something is dragged over the form.
            e.Effect = DragDropEffects.Move;
        }

        private void VideoForm_Load(object sender, EventArgs e)
        {
        }

        private void VideoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void OnDockStateChanged(EventArgs e)
        {
            base.OnDockStateChanged(e);

        }

        /// <summary>
        /// The video control is disposed and set to null after the base close (whose Closed handler
        /// may have done so already). Any later code that touches VideoPtzControl10 on this instance
        /// will meet null.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs after base.OnClosed. The null-conditional covers the case where the control is
            // already gone.
            VideoPtzControl10?.Dispose();
            VideoPtzControl10 = null;

        }

        private void videoPtzControl1_DragDrop(object sender, DragEventArgs e)
        {
        }

        public string OpenInit(ICmd cmd)
        {
            // A null cmd is allowed: nothing is logged and an empty string is still returned.
            if (cmd != null)
                cmd.AddText(text_InitializeSecondWindow, WarningsCode.ok, this);

            return "";
        }

        public string CloseInit(ICmd cmd)
        {
            if (cmd != null)
                cmd.AddText(text_ClosedSecondWindow, WarningsCode.ok, this);


            // The form is closed and then disposed. Closing also runs OnClosed, which releases the
            // video control.
            Close();

            Dispose();

            return "";
        }

        /// <summary>
        /// The explicit interface member passes the camera list and playback flag to the class's
        /// own SetICamera overload.
        /// </summary>
        void IVideoLog.SetICamera(List<ICamera> iCamera, bool playback)
        {
            SetICamera(iCamera, playback);
        }

        bool IVideoLog.IsInitialized
        {
            get
            {
                return IsInitialized;
            }
        }

        private void CleanLastCamera()
        {
        }

        private void panel_control_DragOver(object sender, DragEventArgs e)
        {
            // Drag over this panel shows the link cursor, while drag over the form shows move.
            e.Effect = DragDropEffects.Link;
        }

        private void timerMinMaxDateTime_Tick(object sender, EventArgs e)
        {
        }

        private void RefreshLabel()
        {
        }

        private void RefreshMinMaxDateTime()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components only when called from Dispose() and only if the
            // container was created, then lets the base class free its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the panel and form sizes to a 701x443 client area and allows drag and drop. It also
        /// wires the Load, FormClosing, DragDrop and DragOver handlers. Layout is suspended around
        /// these changes and resumed without a forced layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.Size = new System.Drawing.Size(701, 413);
            // 
            // panel3
            // 
            panel3.Size = new System.Drawing.Size(701, 443);
            // 
            // VideoForm
            // 
            AllowDrop = true;
            ClientSize = new System.Drawing.Size(701, 443);
            DoubleBuffered = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Name = "VideoForm";
            ShowInTaskbar = false;
            FormClosing += VideoForm_FormClosing;
            Load += VideoForm_Load;
            DragDrop += VideoForm_DragDrop;
            DragOver += VideoForm_DragOver;
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
