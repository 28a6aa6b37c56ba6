/*
 * Places cameras into the video grid of a docked video form and drives its fullscreen, PTZ,
 * sequence and microphone switches. Camera assignment first moves onto the UI thread with Invoke.
 * It then waits on a background task, for up to about six seconds, until the video control reports
 * its panel initialized, and only then changes the grid layout and the slot cameras. Microphone
 * samples are forwarded to the speaker of the active slot's camera. All methods share
 * videoPtzControl10 and its active window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Video;
using Quasaren.Common;
using Quasaren.Common.Enums.Devices;
using System.Threading.Tasks;
using Capture;
using Quasaren.Common.Enums;
using System.Threading;

namespace Quasaren.Forms
{
    public abstract partial class FormVideoPtzController : WeifenLuo.WinFormsUI.Docking.DockContent, ISelectedElement, IVideoForm
    {

        public void Set2x2DivisionButton(List<ICamera> icameraList)
        {
            if (this.InvokeRequired == true)
            {

                // Re-enters this same method on the UI thread, and the return keeps the body from
                // running a second time on the calling thread.
                delSet2x2DivisionButton dele = new delSet2x2DivisionButton(Set2x2DivisionButton);
                this.Invoke(dele, new Object[] { icameraList });
                return;
            }

            this.ctrlNPictureDivisionList_2x2.DivisionSetFirst();
            // If the first window already holds more than four slots, no camera is assigned at
            // all.
            if (ctrlNPictureDivisionList_2x2.windowSet.WindowParamsList[0].Cameras.Count>4)
                return;
            // Copies at most the first four cameras in list order, and any further cameras are
            // ignored.
            for (int i = 0; i < icameraList.Count && (i < 4); i++)
                ctrlNPictureDivisionList_2x2.windowSet.WindowParamsList[0].Cameras[i].Icamera = icameraList[i];
        }

   

        public void SetDivision(List<ICamera> icameraList)
        {
            if (this.InvokeRequired == true)
            {

                delSetDivision dele = new delSetDivision(SetDivision);
                this.Invoke(dele, new Object[] { icameraList });
                return;
            }
            this.Show();
            // The grid size comes from the camera count, so three cameras give a 2x2 layout. Each
            // camera then goes into the slot with the same index.
            WindowParams wp = new WindowParams(GetDivision(icameraList.Count));
            for (int i = 0; i < icameraList.Count; i++)
                wp.Cameras[i].Icamera = icameraList[i];

            videoPtzControl10.DivisionSet(wp);
            this.VideoPtzControl10.SetAllCamerasAsLive();
        }

        /// <summary>
        /// Maps a count to the smallest grid that fits it: 0 or 1 gives 1x1, 2 to 4 gives 2x2, 5 to
        /// 9 gives 3x3, and 10 to 16 gives 4x4. Anything above 16 gives 6x6, so 7 cameras yield 3x3
        /// and 20 yield 6x6.
        /// </summary>
        private Division GetDivision(int cameraCount)
        {
            if (cameraCount <= 1)
                return Division.divi1x1;
            else if (cameraCount > 1 && cameraCount <= 4)
                return Division.divi2x2;
            else if (cameraCount > 4 && cameraCount <= 9)
                return Division.divi3x3;
            else if (cameraCount > 9 && cameraCount <= 16)
                return Division.divi4x4;
            else
                return Division.divi6x6;
        }
        /// <summary>
        /// Returns the active window's cameras in slot order and skips empty slots. The list is
        /// empty when the control or its camera list is null.
        /// </summary>
        public List<ICamera> GetICameras()
        {
            List<ICamera> retVal = new List<ICamera>();
            if (this.VideoPtzControl10 != null)
            {
                var lstCams = this.VideoPtzControl10.WindowActive.Cameras;
                if (lstCams != null)
                foreach (var cam in lstCams)
                {
					var elem = cam.Icamera;
                    if (elem != null)
                        retVal.Add(elem);
                }
            }
            return retVal;
        }

        public void SetICamera(ICamera iCamera)
        {
            // Polls every 10 ms for the panel to be initialized and gives up after six seconds. On
            // timeout it still goes on to SetDivision, which marshals itself back to the UI
            // thread.
            Task.Run(() =>
            {
                DateTime dtStart = System.DateTime.Now;
                while (this.VideoPtzControl10.DsPanelInitialized == false)
                {
                    if (dtStart.AddSeconds(6) < System.DateTime.Now)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                }
                SetDivision(new List<ICamera>(new ICamera[] { iCamera }));    
            }
            );
        }

        public void SetICamera(List<ICamera> iCameraList)
        {
            SetICamera(iCameraList, false);
        }

        public void SetICamera(List<ICamera> iCameraList, bool playback)
        {
            if (this.InvokeRequired == true)
            {
                // The delegate targets InvokeSetICamera directly, so the UI-thread call passes the
                // playback flag straight through.
                delSetICameraList dele = new delSetICameraList(InvokeSetICamera);
                this.Invoke(dele, new Object[] { iCameraList, playback });
                return;
            }
            InvokeSetICamera(iCameraList,  playback);
        }

        /// <summary>
        /// A floating window counts as seen when it is Visible. A docked one counts only when it is
        /// the active tab of its pane, and a null Pane yields false.
        /// </summary>
        bool IsVisibleByUser
        {
            get
            {
                switch (DockState)
                {
                    case WeifenLuo.WinFormsUI.Docking.DockState.Float:
                        // Check windows visibility.
                        return Visible;
                }
                // Check window tab is current
                return Pane?.ActiveContent == this;
            }
        }

        protected void InvokeSetICamera(List<ICamera> iCameraList, bool playback = false)
        {
            this.LoadDivision = false;
            bool changedSomething = false;
            // The form is shown before the background wait, so that a hidden or uninitialized form
            // can get its panel initialized during the six-second poll.
            if (!IsInitialized || !IsVisibleByUser)
            {
                Show();
            }
            Task.Run(() =>
            {
                try
                {
                   // The flag is written from the worker thread and read only there after the
                   // loop, so the reset here is what the later check relies on.
                   changedSomething = false;
                    DateTime dtStart = System.DateTime.Now;

                    while (this.VideoPtzControl10.DsPanelInitialized == false)
                    {
                        if (dtStart.AddSeconds(6) < System.DateTime.Now)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                    // The layout is changed only when the current division differs from the one
                    // GetDivision picks for this count. A list of the same size therefore keeps
                    // its grid.
                    if(videoPtzControl10.WindowActive.Division1 != GetDivision(iCameraList.Count))
                        SetDivision(iCameraList.Count);
                    // Walks every slot of the active window, not just the list, so slots past the
                    // end of the list receive null and are cleared.
                    for (int i = 0; i < this.VideoPtzControl10.WindowActive.Cameras.Count; i++)
                    {
                        ICamera iCamera = null;
                        if (i < iCameraList.Count)
                            iCamera = iCameraList[i];
                        if (this.VideoPtzControl10.WindowActive.Cameras.Count > i)
                            if (((ICameraStream)this.VideoPtzControl10.WindowActive.Cameras[i].Icamera)?.StreamMain != (iCamera != null ? ((ICameraStream)iCamera).StreamMain : null))
                            {
                                changedSomething = true;
                                this.VideoPtzControl10.SetICamera(i, iCamera);
   
									this.VideoPtzControl10.CameraChange(i);
                                
									

                                
                            }
                    }
                    // The live or global playback mode is applied only when at least one slot
                    // changed, so resending the current list leaves the playback state as it is.
                    if (changedSomething)
                        if (playback)
                            this.VideoPtzControl10.SetAllCamerasAsGlobalPlayback();
                        else
                            this.VideoPtzControl10.SetAllCamerasAsLive();
                }
                catch
                {
                }
            });
            
        }

        public System.Windows.Forms.Control VideoControl
        {
            get
            {
                return this.videoPtzControl10;
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
   
        }

        private void ctrlNSwitchFullscreen_StateChanged(object sender, NBase_GUI.Controls.CtrlNSwitch.CtrlNSwitchEventArgs e)
        {
            // The switch's off state means fullscreen here, and its on state means windowed. Focus
            // is returned to the video control afterwards.
            if (e.State == NBase_GUI.Controls.CtrlNSwitch.switchState.off)
                this.videoPtzControl10.ScreenFull();
            else
                this.videoPtzControl10.ScreenWindowed();
            this.videoPtzControl10.Focus();
        }

        private void ctrlNPictureExtended_PTZ_StateChanged(object sender, NBase_GUI.Controls.CtrlNSwitch.CtrlNSwitchEventArgs e)
        {
            // PtzEnabled and the PTZ button state are both set from the switch, and off means PTZ
            // is enabled.
            if (ctrlNPictureExtended_PTZ.StatusOnOff == NBase_GUI.Controls.CtrlNSwitch.switchState.off)
            {
                videoPtzControl10.PtzEnabled = true;
                videoPtzControl10.PtzButtonClicked(true);
            }
            else
            {
                videoPtzControl10.PtzEnabled = false;
                videoPtzControl10.PtzButtonClicked(false);
            }

        }

        private void ctrlNPicture_Sequence_StateChanged(object sender, NBase_GUI.Controls.CtrlNSwitch.CtrlNSwitchEventArgs e)
        {
            // A non-positive sequence time is replaced by 3000 ms and written back to the config,
            // so the timer interval is always positive.
            if (!(VideoSetup.CONFIG.CameraSequenceTime > 0))
                VideoSetup.CONFIG.CameraSequenceTime = 3000;

            this.timer_Sequence.Interval = VideoSetup.CONFIG.CameraSequenceTime;
            // Off starts the sequence after forcing every camera to live, and on stops the timer.
            if (e.State == NBase_GUI.Controls.CtrlNSwitch.switchState.off)
            {
                this.videoPtzControl10.SetAllCamerasAsLive();
                this.StartSequence();
            }
            else
            {
                this.timer_Sequence.Enabled = false;
            }
        }

        private void nButtonMic_StateChanged(object sender, NBase_GUI.Controls.CtrlNSwitch.CtrlNSwitchEventArgs e)
        {
            try
            {
                // Nothing happens unless the user's owner group has the microphone enabled.
                if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.MicActive)
                    if (e.State == NBase_GUI.Controls.CtrlNSwitch.switchState.off)
                    {
                        // The handler is removed before restarting and adding it again, so
                        // repeated toggles leave a single subscription.
                        MicCapture.Instance.SampleDataReady -= Instance_SampleDataReady;
                        MicCapture.Instance.Restart();
                        MicCapture.Instance.SampleDataReady += Instance_SampleDataReady;
                    }
                    else
                        CloseAudioConnection();
            }
            catch
            {

            }
        }

        public void CloseAudioConnection()
        {
          
            try
            {
                // Detaches this form from the microphone samples. MicCapture.Instance itself is
                // not stopped here.
                MicCapture.Instance.SampleDataReady -= Instance_SampleDataReady;
            }
            catch
            {

            }
        }

        private void Instance_SampleDataReady(object sender, SampleDataEventArgs e)
        {
            try
            {
                if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.MicActive)
                {

                    // Only the slot whose Index matches the control's active camera number gets
                    // audio, and only if its camera implements ICameraSpeaker.
                    foreach (var icamera in this.VideoPtzControl10.WindowActive.Cameras)
                        if (icamera.Index == this.VideoPtzControl10.NumCameraActive)
                            if (icamera.Icamera is ICameraSpeaker)
                            {
                                ICamera wpMaster = ((ICameraStream)icamera.Icamera).StreamMain as ICamera;
                                ICamera wpSlave = ((ICameraStream)icamera.Icamera).StreamDivision as ICamera;
                                // The main stream is preferred when it is playing and not
                                // disabled. Otherwise the division stream is used under the same
                                // conditions, and if neither qualifies the sample is dropped.
                                if (wpMaster != null && wpMaster.State == ECameraState.Playing && !wpMaster.IsDisabled)
                                {
                                    ((ICameraSpeaker)((ICameraStream)icamera.Icamera).StreamMain).PlayAudioSampleOnCamera(e.Data);
                                }
                                else if (wpSlave != null && wpSlave.State == ECameraState.Playing && !wpSlave.IsDisabled)
                                {
                                    ((ICameraSpeaker)((ICameraStream)icamera.Icamera).StreamDivision).PlayAudioSampleOnCamera(e.Data);
                                }
                            }
                }
            }
            catch
            {
            }
        }

        public void SetFullscreen(bool val)
        {
            // True maps to the switch's off state, which is the state the fullscreen handler
            // treats as fullscreen.
            this.ctrlNSwitchFullscreen.StatusOnOff = val ? NBase_GUI.Controls.CtrlNSwitch.switchState.off : NBase_GUI.Controls.CtrlNSwitch.switchState.on;
        }

        public bool IsFullScreen
        {
            get { return this.VideoMode == DisplayMode.FullScreen; }
        }

        public void Close(bool disableFullscreen)
        {
            // Fullscreen is left before closing.
            if (this.VideoMode == DisplayMode.FullScreen)
                this.SetFullscreen(false);
            this.Close();
        }

        public bool IsCameraWatched(ICamera cameraToCheck)
        {
            try
            {
                bool focused = false;
                if (this.InvokeRequired)
                {
                    // MdiParent is read on the UI thread. The lambda's result is available once
                    // Invoke returns.
                    this.Invoke(new Action(() => { focused = this.MdiParent.ActiveMdiChild == this; }));
                }
                else
                {
                    focused = this.MdiParent.ActiveMdiChild == this;
                }
                // True only when the camera is active in the video control and this form is the
                // active MDI child. Any exception, such as a missing MdiParent, yields false.
                return this.videoPtzControl10.IsCameraActive(cameraToCheck) && focused;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #region " Component Designer generated code "

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}

			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

    }
}
