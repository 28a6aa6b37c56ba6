/*
 * Provides a dockable playback window that hosts NPlayer_Control, unless the signed-in user's
 * owner group has playback disabled, in which case it shows only a red "not available" label. The
 * navigation members (play, pause, frame step, speed, timeline moves and zoom, PTZ) forward to
 * NPlayer_Control1.TreePlayerDevices1. When called from another thread, they re-run themselves on
 * the UI thread with a blocking Invoke. RefreshPlayer instead queues a reload with BeginInvoke. On
 * closing, the video forms are put back to live, virtual playback cameras are released and the
 * device tree's events are detached.
 */
namespace Quasaren.FileSystem.NPlayer_GUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Common.Base;
    using Common.Enums.Devices;
    using Globalizator;
    using Common.Interfaces;
    using Common.Interfaces.Devices;
    using static Common.Root;
    using Common.Static;
    using Controls;
    using Forms.NBase_GUI.CalsavexPalette;
    using global::WeifenLuo.WinFormsUI.Docking;
    using Quasaren.Controller.Interfaces;

    public class NPlayer_GUI : DockContent, IPlayerNavigator, ISelectedElement, IControllerPlayerNavigator
    {
        private IContainer components = null;

        /// <summary>
        /// Reported through the static Version property.
        /// </summary>
        private static ModuleVersion version = new ModuleVersion(2, 0, 0, 0);
        private NPlayer_Control nPlayer_Control1;
        /// <summary>
        /// A public, non-readonly static string of this type, so it is among the static strings
        /// handed to Globalizator in the static constructor.
        /// </summary>
        public static string text_ThisFromIsNoAviable = "This form is not available!";


        /// <summary>
        /// Runs once, before the first instance is built, so the label text is already processed
        /// when InitializeNoActive reads it.
        /// </summary>
        static NPlayer_GUI()
        {
            Globalizator.TranslateStaticStrings(typeof(NPlayer_GUI), "");
        }


        /// <summary>
        /// The constructor
        /// </summary>
        public NPlayer_GUI()
        {
            // Without playback rights InitializeComponent is never called. nPlayer_Control1 then
            // stays null, and the designer settings (KeyPreview, sizes, the FormClosing handler)
            // are not applied.
            if (!BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PlaybackActive)
            {
                InitializeNoActive();
            }
            else
            {
                InitializeComponent();

                this.BackColor = BasePalette.Graphite;
                // Gives the hosted control a reference back to this form.
                nPlayer_Control1.FormParent = this;
            }
            // Set after either branch, so both layouts get the player caption on the form and its
            // dock tab.
            this.Text = StaticTexts.text_player;
            TabText = StaticTexts.text_player;
        }

        private void InitializeNoActive()
        {
            // Fills the whole client area, so the red text is centred in the window whatever its
            // size.
            var l = new Label
            {
                Text = text_ThisFromIsNoAviable,
                Dock = DockStyle.Fill,
                AutoSize = false,
                ForeColor = Color.Red,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(l);
        }

        /// <summary>
        /// Does nothing. Callers going through IPlayerNavigator reach the explicit implementation
        /// below instead.
        /// </summary>
        public void RefreshPlayer()
        {
        }
        void IPlayerNavigator.RefreshPlayer()
        {
            // Returns without work on a disposed form or in the no-playback layout, where there is
            // no control to reload.
            if (IsDisposedForm)
                return;

            if (nPlayer_Control1 == null)
                return;

            try
            {
                // Queues the reload on the UI thread without waiting for it. Any exception from
                // BeginInvoke, for example when no handle has been created yet, is swallowed, so
                // that refresh is simply lost.
                BeginInvoke(new ThreadStart(nPlayer_Control1.ReloadEverythig));
            }
            catch (Exception)
            {
            }
        }

        public NPlayer_Control NPlayer_Control1 { get => nPlayer_Control1;
            set => nPlayer_Control1 = value;
        }

        public void ShowForm(Panel panel)
        {
            // A DockPanel docks the form into it; any other panel type falls back to the
            // parameterless Show.
            if(panel is not global::WeifenLuo.WinFormsUI.Docking.DockPanel)
                Show();
            else Show((DockPanel)panel);
        }

        public bool IsDisposedForm
        {
            get { return IsDisposed; }
        }

        private void SetAllCameraAsLive()
        {
        }

        /// <summary>
        /// SetAllCameraAsLive runs before base.OnClosed, so its work comes before the Closed event
        /// reaches subscribers.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            SetAllCameraAsLive();

            base.OnClosed(e);
        }

        /// <summary>
        /// Close form
        /// </summary>
        public void CloseForm()
        {
            Close();
        }

        private delegate void DelSetPlaybackStartStamp(DateTime stampStart, bool play = true);

        /// <summary>
        /// Off the UI thread the call is marshalled with a blocking Invoke straight to the
        /// control's method; on the UI thread it is called directly. play defaults to true in both
        /// paths.
        /// </summary>
        public void SetPlaybackStartStamp(DateTime stampStart, bool play = true)
        {
            if (InvokeRequired)
                Invoke(new DelSetPlaybackStartStamp(NPlayer_Control1.SetPlaybackStartStamp), stampStart, play);
            else
                NPlayer_Control1.SetPlaybackStartStamp(stampStart, play);

        }

        /// <summary>
        /// Sett objektet i søkestiklista.
        /// </summary>
        /// <param name="sender">Hvem som sender selection</param>
        /// <param name="obj">Objektet som skal selekteres</param>
        public void SelectObject(object sender, object obj)
        {
            // Selections raised by this form are ignored, so a selection broadcast back to its
            // sender is not applied twice.
            if (sender == this) return;
            if (IsDisposed)
                return;
            NPlayer_Control1.SelectObject(sender, obj);
        }

        /// <summary>
        /// Denne metoden skal returnere om objeket er disposed
        /// </summary>
        public bool IsDisposedObject => IsDisposed;

        public static ModuleVersion Version
        {
            get { return version; }
        }

        /// <summary>
        /// The video log form is handled first, then every open video form that implements
        /// IVideoForm; other forms in Windows.VideoForms are skipped.
        /// </summary>
        private void NPlayer_GUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Windows.IsVideoFormLog)
            {
                if (Windows.Video2Log is IVideoForm forLog)
                    forLog.SetAllCamerasAsLive();
            }
            foreach (Form form in Windows.VideoForms)
            {
                if (form is not IVideoForm frm) continue;
                frm.SetAllCamerasAsLive();
            }

            // Release is skipped when BaseQuasarenRoot is null.
            if (BaseQuasarenRoot.IsNotNull())
                PlaybackContainer.ReleaseAllVirtualCamera();

            // Detached last, after the cameras are reset and released, so the device tree stops
            // receiving events once the player goes away.
            NPlayer_Control1.TreePlayerDevices1.DetachEvents();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // The null-conditional covers the no-playback layout, where there is no control to
            // receive keys.
            nPlayer_Control1?.WhenKeyUp(e);
        }

        private void focusCamera(int numCamera)
        {
        }

        /// <summary>
        /// Same pattern for each navigation command below: off the UI thread the method re-enters
        /// itself through Invoke and waits; on the UI thread it acts on the device tree. The result
        /// of Invoke is ignored, so true is returned in every case.
        /// </summary>
        public bool PlayForward()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegatePlayForward(PlayForward));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.PlayForward();
            }
            return true;
        }

        private delegate bool DelegatePlayForward();

        public bool PlayReverse()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegatePlayReverse(PlayReverse));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.PlayReverse();
            }
            return true;
        }

        private delegate bool DelegatePlayReverse();

        public bool Pause()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegatePause(Pause));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.Pause();
            }
            return true;
        }

        private delegate bool DelegatePause();

        public bool NextFrame()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateNextFrame(NextFrame));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.NextFrame();
            }
            return true;
        }

        private delegate bool DelegateNextFrame();

        public bool PrevFrame()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegatePrevFrame(PrevFrame));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.PrevFrame();
            }
            return true;
        }

        private delegate bool DelegatePrevFrame();

        public double Speed
        {
            // Read on the calling thread without marshalling, unlike the commands.
            get { return NPlayer_Control1.TreePlayerDevices1.Speed; }
        }

        public bool SpeedReset()
        {
            if (InvokeRequired)
            {
                Invoke(new
                    DelegateSpeedReset(SpeedReset));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.SpeedReset();
            }
            return true;
        }

        private delegate bool DelegateSpeedReset();

        public bool SpeedUp()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateSpeedUp(SpeedUp));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.SpeedUp();
            }
            return true;
        }

        public bool SpeedDown()
        {
            if (InvokeRequired)
            {
                // DelegateSpeedUp is used to wrap SpeedDown; both have the signature bool(), so
                // the re-entered call is SpeedDown.
                Invoke(new DelegateSpeedUp(SpeedDown));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.SpeedDown();
            }
            return true;
        }

        private delegate bool DelegateSpeedUp();

        private delegate bool DelegateSpeedDown();

        public bool SpeedSet(int speed)
        {
            if (InvokeRequired)
            {
                // The argument goes through Invoke's parameter array, so the UI-thread call gets
                // the same speed value.
                Invoke(new DelegateSpeedSet(SpeedSet),
                    speed);
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.SpeedSet(speed);
            }
            return true;
        }

        private delegate bool DelegateSpeedSet(int speed);


        /// <summary>
        /// percent is passed to the device tree unchanged; no range is checked here.
        /// </summary>
        public bool TimerGrafMove(double percent)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafMove(TimerGrafMove),
                    percent);
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.TimerGrafMove(percent);
            }
            return true;
        }

        private delegate bool DelegateTimerGrafMove(double percent);

        public bool TimerGrafMoveRight(double valuePercentage)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafMoveRight(TimerGrafMoveRight), valuePercentage);
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.TimerGrafMoveRight(valuePercentage);
            }

            return true;
        }

        private delegate bool DelegateTimerGrafMoveRight(double valuePercentage);

        private delegate void DelegateSetLastCameraState();

        /// <summary>
        /// Returns void, so the marshalled call has no result to discard.
        /// </summary>
        public void SetLastCameraState()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateSetLastCameraState(SetLastCameraState));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.SetLastCameraState();
            }
        }

        public bool TimerGrafMoveLeft(double valuePercentage)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafMoveLeft(TimerGrafMoveLeft), valuePercentage);
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.TimerGrafMoveLeft(valuePercentage);
            }
            return true;
        }

        private delegate bool DelegateTimerGrafMoveLeft(double value);

        public bool TimerGrafNextDay()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafNextDay(TimerGrafNextDay));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.TimerGrafNextDay();
            }
            return true;
        }

        private delegate bool DelegateTimerGrafNextDay();

        public bool TimerGrafPrevDay()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafPrevDay(TimerGrafPrevDay));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.TimerGrafPrevDay();
            }
            return true;
        }

        private delegate bool DelegateTimerGrafPrevDay();
        public bool TimerGrafZoomIn()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafZoomIn(TimerGrafZoomIn));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.TimerGrafZoomIn();
            }
            return true;
        }

        private delegate bool DelegateTimerGrafZoomIn();

        public bool TimerGrafZoomOut()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafZoomOut(TimerGrafZoomOut));
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.TimerGrafZoomOut();
            }
            return true;
        }

        private delegate bool DelegateTimerGrafZoomOut();

        public bool PtzToggle(bool on)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegatePtzToggle(PtzToggle), on);
            }
            else
            {
                NPlayer_Control1.TreePlayerDevices1.PtzToggle(on);
            }
            return true;
        }

        private delegate bool DelegatePtzToggle(bool on);

        public bool IsPtzOn()
        {
            if (InvokeRequired)
            {
                // Unlike the commands, the Invoke result is cast back to bool and returned, so the
                // caller gets the state read on the UI thread.
                return (bool)Invoke(new DelegateIsPtzOn(IsPtzOn));
            }
            else
            {
                return NPlayer_Control1.TreePlayerDevices1.IsPtzOn();
            }
        }

        private delegate bool DelegateIsPtzOn();
        public void DeactivatePlayerNavigator()
        {
           // Hides instead of closing, so the form and its control stay alive and can be shown
           // again.
           Hide();
        }

        public bool TimerGrafZoomPlusButton()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafZoomPlusButton(TimerGrafZoomPlusButton));
            }
            else
            {
                // The zoom and the camera-state update happen in the same UI-thread call, so no
                // other queued UI work runs between them.
                NPlayer_Control1.TreePlayerDevices1.TimerGrafZoomPlusButton();
                NPlayer_Control1.TreePlayerDevices1.SetLastCameraState(); 
            }
            return true;
        }

        private delegate bool DelegateTimerGrafZoomPlusButton();

        public bool TimerGrafZoomMinusButton()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTimerGrafZoomMinusButton(TimerGrafZoomMinusButton));
            }
            else
            {
                // Same pairing as the plus button: zoom first, then restore the last camera state.
                NPlayer_Control1.TreePlayerDevices1.TimerGrafZoomMinusButton();
                NPlayer_Control1.TreePlayerDevices1.SetLastCameraState();
            }
            return true;
        }

        private delegate bool DelegateTimerGrafZoomMinusButton();

        public DateTime CurrentTime
        {
            // Read on the calling thread without InvokeRequired, like Speed and State.
            get { return NPlayer_Control1.TreePlayerDevices1.CurrentTime; }
        }

        public ECameraState State
        {
            get { return NPlayer_Control1.TreePlayerDevices1.State; }
        }

        /// <summary>
        /// Pass-through to the device tree in both directions, with no marshalling.
        /// </summary>
        public bool OverwritePlayback
        {
            get
            {
                return NPlayer_Control1.TreePlayerDevices1.OverwritePlayback;
            }
            set
            {
                NPlayer_Control1.TreePlayerDevices1.OverwritePlayback = value;
            }
        }

        /// <summary>
        /// Disposes components only when called from Dispose(true) and the container exists, then
        /// always lets the base class release the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NPlayer_GUI));
            this.nPlayer_Control1 = new Quasaren.FileSystem.NPlayer_GUI.Controls.NPlayer_Control();
            this.SuspendLayout();
            // 
            // nPlayer_Control1
            // 
            this.nPlayer_Control1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nPlayer_Control1.FormParent = null;
            this.nPlayer_Control1.Location = new System.Drawing.Point(0, 0);
            this.nPlayer_Control1.MinimumSize = new System.Drawing.Size(788, 79);
            this.nPlayer_Control1.Name = "nPlayer_Control1";
            this.nPlayer_Control1.Size = new System.Drawing.Size(798, 108);
            this.nPlayer_Control1.TabIndex = 0;
            // 
            // NPlayer_GUI
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(798, 108);
            this.Controls.Add(this.nPlayer_Control1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(805, 116);
            this.Name = "NPlayer_GUI";
            this.TabText = "Player";
            this.Text = "Player";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NPlayer_GUI_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
