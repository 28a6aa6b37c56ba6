/*
 * Manages which camera each tile of the video grid shows, switches the tiles between live cameras
 * and virtual playback cameras, tracks the selected tile, and computes the digital zoom rectangle.
 * The methods share windowActive (the current division's tiles), windowParamFullWindow (a separate
 * single-tile entry used in full-window mode), windowsState (live or playback), numCameraActive
 * and rectZoom. DivisionSet installs new tile parameters: it forces live mode, picks main or
 * preview streams, hands the parameters to iVideoPtzControl1, activates tile 0 and rebuilds
 * playback if playback was on before. Playback runs through SetAllCamerasAsGlobalPlayback,
 * BuildPlaybackCamera, BuildVirtualCamera and PlaybackContainer, which shares and limits the
 * virtual cameras. SetAllCamerasAsLive and BuildLive undo that path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Video;
using Quasaren.Vss.Enums;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Usercontrol for video windows with PTZ-function
    /// </summary>
    public partial class VideoPtzControl1 : UserControl, IVideoScreen, ISelectedElement,
        Quasaren.Controller.Interfaces.IControllerVideoWindow, 
        Quasaren.Controller.Interfaces.IControllerDigitalZoom, 
        Quasaren.Controller.Interfaces.IControllerOSD, 
        Quasaren.Controller.Interfaces.IControllerPlayer
    {
        #region -----VIDEO WINDOW SETTINGS------

        /// <summary>
        /// Remove camera from current window. If full window remove it only. Not remove from ALL division streams.
        /// </summary>
        /// <param name="cp"></param>
        public void RemoveCamera(CamParams cp)
        {
            // Only tiles that hold a camera are cleared; an empty CamParams is left untouched and
            // raises no event.
            if (cp.Icamera != null)
            {
                cp.Icamera = null;
                // A DeviceId and CameraId of -1 mark the tile as empty; RefreshWindowActive skips
                // entries whose CameraId is -1.
                cp.DeviceId = -1;
                cp.CameraId = -1;
                // IndexOf finds the tile by reference, so a CamParams that is not in
                // windowActive.Cameras is cleared, but no renderer update or event follows.
                int index = windowActive.Cameras.IndexOf(cp);
                if (index > -1)
                {
                    iVideoPtzControl1.CameraChanged(index, ref cp); 
                    // Icamera was set to null above, so listeners receive a null camera together
                    // with the tile index.
                    OnCameraChanged(new VideoPtzEventArgs(cp.Icamera, index));
                }
            }

        }
        /// <summary>
        /// Removes all camera from Windows. Not remove from ALL Divisions
        /// </summary>
        public void RemoveAllCameras()
        {
            // Each tile of the active division is cleared; the camera lists of other divisions are
            // not touched here.
            foreach (CamParams cp in windowActive.Cameras)
            {
                RemoveCamera(cp);
            }
            // The current camera parameters are cleared too, which also covers an entry that is
            // not in the division's Cameras list.
            if (CurrentCameraParams != null)
                RemoveCamera(CurrentCameraParam);
        }


        public ReturnCode RefreshWindowActive()
        {
            // icam is kept in step with the foreach so that turnOffCamera receives the position of
            // the entry whose camera has disappeared.
            int icam = 0;
            foreach (CamParams cp in windowActive.Cameras)
            {
                if (cp.CameraId != -1)
                {
                    // When the device registry no longer resolves the camera id, the tile is
                    // turned off instead of keeping a reference to a camera that is gone.
                    if (BaseQuasarenRoot.Devices.GetCameraById(cp.CameraId) == null)
                    {
                        turnOffCamera(icam);
                    }
                }
                icam++;
            }
            return ReturnCode.OK;
        }

        /// <summary>
        /// Change camera in selected window.
        /// </summary>
        /// <param name="index">Window number.</param>
        /// <param name="cam">New camera.</param>
        /// <returns></returns>
        public ReturnCode ChangeCamera(int index, ICamera cam)
        {
            return ChangeCamera(index, cam, true);
        }
 
        /// <summary>
        /// refreshPlayerNavigator lets a caller that changes several tiles in a row skip refreshing
        /// the player after each change.
        /// </summary>
        public ReturnCode ChangeCamera(int index, ICamera cam, bool refreshPlayerNavigator)
        {
            if (windowActive == null) return ReturnCode.VWNotInit;
            // index must already lie inside Cameras; an out-of-range index throws instead of
            // returning a code.
            if (windowActive.Cameras[index] == null) return ReturnCode.VWNotInit;

            bool cameraChanged = false;

            // Live and playback compare cameras differently: live compares main streams, playback
            // compares the base camera behind the tile's virtual camera. In any other state
            // nothing is changed and OK is returned.
            if (windowsState == VideoWindowState.ShowLive)
            {
                lock (windowActive)
                {
                    ICamera icCam = windowActive.Cameras[index].Icamera;
                    // Comparing StreamMain treats the main and division streams of one camera as
                    // the same camera, so switching between them is not counted as a change.
                    if (icCam == null || icCam.StreamMain != cam.StreamMain)
                    {
                        cameraChanged = true;
                        if (windowActive.Cameras[index].Icamera != null)
                        {
                            // The old camera is marked as not watched before it is replaced, so
                            // its stream is no longer requested for this tile.
                            windowActive.Cameras[index].Icamera.IsWatching = false;
                        }
                        windowActive.Cameras[index].Icamera = cam;
                        // The fisheye view position is reset because the previous camera's view
                        // location does not apply to the new camera.
                        windowActive.Cameras[index].FisheyeSetDefaultLocation();

                        // Main or preview streams are chosen again for the whole division, so the
                        // new camera gets the stream that matches the current tile count.
                        SetMainSplitICamera();

                        // In full-window mode the single full-window entry mirrors the changed
                        // tile, and the watching flags are set from that entry rather than from
                        // the whole division.
                        if (windowParamFullWindow != null && windowParamFullWindow.Cameras[0] != null)
                        {
                            windowParamFullWindow.Cameras[0].Icamera = cam;
                            windowParamFullWindow.Cameras[0].CopyDataFrom(windowActive.Cameras[index]);
                            SetCamerasWatching(ref windowParamFullWindow);
                        }
                        else
                            SetCamerasWatching(ref windowActive);
                    } 
                }
            }
            else  if (windowsState == VideoWindowState.ShowPlayback)
            {
                lock (windowActive)
                { 
                    // In playback a tile holds a virtual camera; an empty or non-virtual tile
                    // yields null here and always counts as a change.
                    IVirtualCamera virtCam = windowActive.Cameras[index].Icamera as IVirtualCamera;
                    if (virtCam == null || virtCam.BaseCamera != cam )
                    {
                        cameraChanged = true;
                        
                        try
                        {
                            CameraChannel prevChanCamera = null;
                            if (virtCam != null)
                                prevChanCamera = virtCam.BaseCamera as CameraChannel;

                            if (windowActive.Cameras[index] != null)
                            {
                                if (windowActive.Cameras[index].Icamera != null)
                                {
                                    windowActive.Cameras[index].Icamera = null;
                                }
                            }
                        }
                        catch { }
                        
                        // The live camera is stored first, then BuildPlaybackCamera replaces it
                        // with a playback channel or an empty virtual camera, depending on
                        // permission and the playback limit.
                        windowActive.Cameras[index].Icamera = cam;
                        windowActive.Cameras[index].FisheyeSetDefaultLocation();
                        BuildPlaybackCamera(windowActive.Cameras[index]);
                                                    
                        if (windowParamFullWindow != null && windowParamFullWindow.Cameras[0] != null)
                        {
                            // The full-window entry receives the built virtual camera from the
                            // tile, not the raw cam that was passed in.
                            windowParamFullWindow.Cameras[0].Icamera = windowActive.Cameras[index].Icamera;
                            windowParamFullWindow.Cameras[0].CopyDataFrom(windowActive.Cameras[index]);
                        }

                        if (refreshPlayerNavigator)
                        {
                            RefreshPlayerNavigatorIfNotNull();
                        }
                    }
                }
            }

            if (cameraChanged)
            {
                // The modulo keeps the position inside the Cameras list; the renderer and
                // listeners are notified only when the entry found there reports the same Index
                // that was requested.
                int newindex = index % windowActive.Cameras.Count;
                if (windowActive.Cameras[newindex].Index == index)
                {
                    CamParams cp = windowActive.Cameras[newindex];
                    if (iVideoPtzControl1 != null)
                        iVideoPtzControl1.CameraChanged(newindex, ref cp);
                    OnCameraChanged(new VideoPtzEventArgs(cp.Icamera, newindex));
                }
            }
            return ReturnCode.OK;
        }
        void RefreshPlayerNavigatorIfNotNull()
        {
            // The player is refreshed only while the control is in playback state, so callers must
            // invoke this before switching the state to live.
            if(Windows.Player != null && WindowsState == VideoWindowState.ShowPlayback)
                Windows.Player.RefreshPlayer();
        }
        /// <summary>
        /// Selects window, initiating the appropriate event.
        /// </summary>
        /// <param name="index">Window number</param>
        /// <returns></returns>
        public ReturnCode SelectCamera(int index)
        {
            return SelectCamera(index, true);
        }

        public ReturnCode SelectCamera(int index, bool updateGlobalSelection = true)
        {
            // pred keeps the previously selected tile so its border can be reset; -1 means no tile
            // was selected.
            int pred = numCameraActive;
            LastNumCameraActive = numCameraActive;
            numCameraActive = index;
            int now = numCameraActive;
            if (numCameraActive != pred)
            {
                if (pred != -1)
                {
                    now = numCameraActive;
                    // now is captured before deactivateCamera resets the active number, so the
                    // newly requested tile can still be activated afterwards.
                    deactivateCamera(pred);
                }
                if (now != -1)
                    activateCamera(now);
            }
            // An index outside the tile range, including -1, clears the global selection instead
            // of selecting a camera.
            if (numCameraActive > -1 && numCameraActive < windowActive.Cameras.Count)
            {
                CamParams currentCP = CurrentCameraParam;
                if (currentCP != null)
                {
                    ICamera camToSel = currentCP.Icamera;
                    // For playback tiles the base camera is used, so fisheye, audio buttons and
                    // the global selection refer to the real device and not to the virtual
                    // playback camera.
                    if (camToSel is IVirtualCamera)
                        camToSel = ((IVirtualCamera)camToSel).BaseCamera;

                    if (camToSel is IFisheyeSource)
                        ((IFisheyeSource)camToSel).VideoControl = (IVideoParams)currentCP;

                    if (this.ParentForm is FormVideoPtzController)
                    {
                        // Invoke runs the audio button update on the UI thread; any exception from
                        // the parent form is caught, so selection continues.
                        this.Invoke(new Action(()=>
                            {
                                try
                                {
                                    FormVideoPtzController window = (FormVideoPtzController)this.ParentForm;
                                    if (camToSel == null)
                                    {
                                        window.SetAudioButtonsEnabled(false);
                                    }
                                    else if (camToSel is ICameraSpeaker)
                                    {
                                        // Audio buttons are enabled only for a camera that
                                        // implements ICameraSpeaker and reports CanSpeak.
                                        window.SetAudioButtonsEnabled(((ICameraSpeaker)camToSel).CanSpeak);
                                    }
                                    else
                                        window.SetAudioButtonsEnabled(false);
                                }
                                catch { }
                            }));
                    }
                    // The global selection receives the base camera, or null when the selected
                    // tile is empty.
                    if(updateGlobalSelection)
                        Windows.SelectObject(this, camToSel);       
                }
            }
            else
            {
                if(updateGlobalSelection)
                    Windows.SelectObject(this, null);       
            }
            return ReturnCode.OK;
        }


        /// <summary>
        /// Select window with the specified camera.
        /// </summary>
        /// <param name="cam">Camera.</param>
        /// <returns></returns>
        public ReturnCode SelectCamera(ICamera cam)
        {
            return SelectCamera(cam, true);
        }

        public ReturnCode SelectCamera(ICamera cam, bool updateGlobalSelection)
        {
            if (windowActive == null) return ReturnCode.VWNotInit;
            int i = -1;
            int ci = -1;
            // When the active tile's own camera equals cam, nothing is reselected and OK is
            // returned at once.
            if (numCameraActive > -1 && numCameraActive < windowActive.Cameras.Count)
            if (cam.Equals(windowActive.Cameras[numCameraActive].Icamera)) return ReturnCode.OK;
            foreach (CamParams cp in windowActive.Cameras)
            {
                // i starts at -1, so after the increment it equals the position of cp in Cameras.
                i++;
                if (cp.Icamera != null)
                {
                    if (cp.Icamera is IVirtualCamera)
                    {
                        // Playback tiles match by their base camera, so selecting a live camera
                        // finds the tile that plays it back.
                        if (cam.Equals(((IVirtualCamera)cp.Icamera).BaseCamera))
                        {
                            ci = i;
                            break;
                        }
                    }
                    else if (cam.Equals(cp.Icamera))
                    {
                        ci = i;
                        break;
                    } 
                }
            }

            // The first matching tile wins; when no tile holds cam, ErrorObjectNotFound is
            // returned and the selection stays unchanged.
            if (ci > -1)
                return SelectCamera(ci, updateGlobalSelection);
            else
                return ReturnCode.ErrorObjectNotFound;
        }

        [Browsable(false)]
        WindowParams IVideoScreen.WindowActive
        {
            get
            {
                return windowActive;
            }
        }
        #endregion

        void ShowPlayer()
        {
            Windows.ShowPlayer();
        }

        public void BuildPlaybackCamera(CamParams cam)
        {
            // Tiles without a camera or main stream are left as they are, and a tile that already
            // holds a virtual camera returns at once, so repeated calls do not rebuild it.
            if (cam?.Icamera?.StreamMain != null)
            {
                if(cam.Icamera is IVirtualCamera)
                    return;
                // Without playback permission for this camera id, the tile gets an
                // EmptyVirtualCamera built on the main stream instead of a playback channel.
                if (!BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AccessPermision(cam.CameraId, Common.Base.Accounts.AccessPermissionType.Playback))
                {
                    cam.Icamera = new EmptyVirtualCamera(cam.Icamera.StreamMain);
                }
                else
                {
                    BuildVirtualCamera(cam);

                    // BuildVirtualCamera can return without replacing the camera (tile not in the
                    // division, playback limit reached, not a CameraChannel); for main and preview
                    // modes such a tile then gets an EmptyVirtualCamera on the matching stream.
                    if (cam.Icamera.CameraStreamMode == CameraStreamMode.MainStream)
                    {
                        if (cam.Icamera != null && !(cam.Icamera is IVirtualCamera))
                            cam.Icamera = new EmptyVirtualCamera(cam.Icamera.StreamMain);
                    }
                    else if (cam.Icamera.CameraStreamMode == CameraStreamMode.PreviewStream)
                    {
                        if (cam.Icamera != null && !(cam.Icamera is IVirtualCamera))
                            cam.Icamera = new EmptyVirtualCamera(cam.Icamera.StreamDivision);
                    }

                    // CameraChange receives the tile's Index so the replaced camera is passed on
                    // for that tile.
                    CameraChange(cam.Index);
                }
            }    
        }
        #region PLAYBACK
        public void SetAllCamerasAsGlobalPlayback()
        {
           //force not to use Playback Window if user hasn't got рermission for Playback
           if (!IsPlaybackActive)
           {
               NMessageBox.ShowF(StaticTexts.text_permissionDenied, StaticTexts.text_CaptionInformation);
               return;
           }
           
            PlaybackActivated = true;
            bool build = true;
            // In full-window mode only the displayed camera is built, so only one playback channel
            // is taken; otherwise every tile of the division is built.
            if (windowActive.IsFullWindow)
            {
                CamParams cam = windowActive.ActiveCamera;
                if (cam != null)
                {
                    BuildPlaybackCamera(cam);
                    build = false;
                }
            }
            if (build)
            { 
                foreach (CamParams cam in windowActive.Cameras)
                {
                    BuildPlaybackCamera(cam);
                }
            }

            ShowPlayer(); 

            // The state switches after the cameras are built and the player is shown, and before
            // PlaybackChanged, so listeners already see playback state.
            windowsState = VideoWindowState.ShowPlayback;

            if (PlaybackChanged != null)
                PlaybackChanged(this, new PlaybackEventArgs(true, false));

            FormVideoSetPlayback();
            // The current full-window flag is applied again after the cameras were replaced.
            ChangeFullWindow(windowActive.IsFullWindow);
            SetMainSplitICamera();
            UpdateVideoStateOSD();
        }
    
#endregion

#region LIVE
        /// <summary>
        /// Set the type of display: the live broadcast.
        /// </summary>
        public void SetAllCamerasAsLive()
        {
            PlaybackActivated = false;

            // Each tile is passed to BuildLive, which leaves tiles that are not virtual, or that
            // are file player channels, as they are.
            foreach (CamParams cam in windowActive.Cameras)
            {
                BuildLive(cam);
            }

            // The full-window entry is a separate CamParams, so it needs its own conversion back
            // to live.
            if (IsFullWindow && windowParamFullWindow != null && windowParamFullWindow.Cameras[0] != null)
            {
                BuildLive(windowParamFullWindow.Cameras[0]);
            }


            // This runs while windowsState is still playback, because
            // RefreshPlayerNavigatorIfNotNull refreshes only in playback state.
            RefreshPlayerNavigatorIfNotNull();

            windowsState = VideoWindowState.ShowLive;


            if (PlaybackChanged != null)
                PlaybackChanged(this, new PlaybackEventArgs(false, false));
            FormVideoSetLive();
            
            SetMainSplitICamera();
            UpdateVideoStateOSD();
        }

        public void StopBelleMexDeviceChannels(string divisionName)
        {
            // The work runs only when the division name differs from the last one handled, which
            // lastDivisionName records.
            if (divisionName != lastDivisionName)
            {
                foreach (CamParams cp in windowActive.Cameras)
                {
                    if (cp != null)
                    {
                        ICamera cam = cp.Icamera;
                        // Only live tiles that show BelleMex channels and are being watched are
                        // switched off; virtual playback cameras and other devices keep their
                        // state.
                        if (windowsState == VideoWindowState.ShowLive && !(cam is IVirtualCamera))
                        {
                            if (cam is Quasaren.Devices.BelleMex.BelleMexChn && cam.IsWatching)
                            {
                                if(cam != null)
                                {
                                    cam.IsWatching = false;
                                }
                            }
                        }
                    }
                }
                lastDivisionName = divisionName;
            }
        }
  
        private void BuildLive(CamParams par)
        {
            try
            {
                // File player channels are virtual but are kept, so local file playback is not
                // replaced by a live camera.
                if (par.Icamera is IVirtualCamera && !(par.Icamera is IFilePlayerChannel))
                {
                    // VirtualCamera.GetCamera yields the live camera behind the virtual one, and
                    // the tile is switched to it.
                    ICamera cam = VirtualCamera.GetCamera(par.Icamera);
                    par.Icamera = cam;
                    CameraChange(par.Index);
                    CameraChannel chan = cam as CameraChannel;
                    if (chan != null)
                    { 
                        LogSystemObject.AddLogDevice(Common.Enums.LogSystem.LogType.Log_Shell_CamerasChange, Priority.Low, DevTypes.Camera, Confirm.No, BaseQuasarenRoot.CurrentLogin, chan.Device, chan, text_Playback_Off);
                    }   
                }
            }
            catch { }
        }

        #endregion
        #region VIRTUAL_CAMERA
        private static int MAX_PLAYBACK_COUNT
        {
            get
            {
               // The limit is the smallest MaxVirtualCameras value across playback setups, and it
               // is read again on each access.
               return PlaybackContainer.GetLeastValueOfPlaybackSetupField(Quasaren.Common.PlaybackSetupField.MaxVirtualCameras);
            }
        }
        /// <summary>
        /// Builds a virtual camera for playback.
        /// Call only from BuildPlaybackCamera.
        /// </summary>
        /// <param name="par"></param>
        private void BuildVirtualCamera(CamParams par)
        {
            if (!(par.Icamera is IVirtualCamera))
            {
                // A CamParams that is not one of windowActive's tiles is left unchanged.
                if (!windowActive.Cameras.Contains(par))
                {
                    return;
                }

                // When the container already holds MAX_PLAYBACK_COUNT virtual cameras, no new one
                // is made and the tile keeps its live camera.
                if (!(PlaybackContainer.Count < MAX_PLAYBACK_COUNT))
                {
                    return;
                }
                IVirtualCamera playbackCamera = null;

                CameraChannel cmCam = par.Icamera as CameraChannel;
                if (cmCam == null)
                    return;
                
                // The main stream is used when preview playback is disabled, when the division has
                // fewer tiles than SwitchToPreviewStreamFrom, or in full window; otherwise the
                // division stream is used. Example: a threshold of 9, 16 tiles and no full window
                // choose the division stream.
                if (!cmCam.PreviewPlaybackEnabled)
                    cmCam = cmCam.StreamMain as CameraChannel;
                else
                {
                    if (windowActive.CamerasOfDivision < VideoSetup.CONFIG.SwitchToPreviewStreamFrom)
                        cmCam = cmCam.StreamMain as CameraChannel;
                    else
                    {
                        if (!windowActive.IsFullWindow)
                            cmCam = cmCam.StreamDivision as CameraChannel;
                        else
                            cmCam = cmCam.StreamMain as CameraChannel;
                    }
                }

                // A division stream with records falls back to the main stream when the division
                // has no start date but the main stream does, or when the main recording starts
                // more than 10 minutes earlier. Example: if main starts 30 minutes before the
                // division stream, main is used.
                if (cmCam.IsDivisionStream && cmCam.HasRecords)
                {
                    DateTime mainRFrom = (cmCam.StreamMain as CameraChannel).RecordFrom;
                    DateTime divRFrom = cmCam.RecordFrom;
                    // A default DateTime has Year 1 and equals DateTime.MinValue, so both unset
                    // forms are treated as "no start date".
                    if (mainRFrom.Year == 1) mainRFrom = DateTime.MinValue;
                    if (divRFrom.Year == 1) divRFrom = DateTime.MinValue;
                    if (divRFrom == DateTime.MinValue && divRFrom != mainRFrom)
                        cmCam = cmCam.StreamMain as CameraChannel;
                    else if(mainRFrom > DateTime.MinValue && mainRFrom.AddMinutes(10) < divRFrom)
                        cmCam = cmCam.StreamMain as CameraChannel;
                }  
                
                if(cmCam == null)
                    return;
                // An existing virtual camera for the channel is reused from the container; only
                // when there is none is a new playback channel created and registered.
                playbackCamera = PlaybackContainer.GetVirtualCamera(cmCam, true);
                if (playbackCamera != null)
                {
                    par.Icamera = playbackCamera;
                }
                else
                {   
                    playbackCamera = cmCam.CreatePlaybackChannel();
                    SetPlaybackStream(par, playbackCamera);
                }
            }
        }
        private void SetPlaybackStream(CamParams par, IVirtualCamera icv)
        {
            if (icv != null)
            {
                // Registering in the container makes the channel count toward MAX_PLAYBACK_COUNT
                // and lets other tiles reuse it; a playback-on entry is logged for the device and
                // base camera.
                PlaybackContainer.AddVirtualCamera(icv);
                LogSystemObject.AddLogDevice(Common.Enums.LogSystem.LogType.Log_Shell_CamerasChange, Priority.Low, DevTypes.Camera, Confirm.No, BaseQuasarenRoot.CurrentLogin, icv.Device, icv.BaseCamera, text_Playback_On);
                par.Icamera = icv;
            }
        }
        /// <summary>
        /// previewStream null toggles between the two streams, false forces the main stream and
        /// true forces the division stream. The method returns true only when a new playback
        /// channel was created and set on the tile.
        /// </summary>
        private bool ChangePlaybackStream(CamParams par, bool? previewStream = null)
        {
            IVirtualCamera playbackCamera = par.Icamera as IVirtualCamera;
            if (playbackCamera != null)
            {
                // Example: a tile playing the division stream with previewStream null gets a
                // playback channel on the base camera's main stream.
                if (playbackCamera.IsDivisionStream && (previewStream == false || (previewStream == null)))
                {
                    IVirtualCamera icv = (playbackCamera.BaseCamera.StreamMain as CameraChannel).CreatePlaybackChannel();
                    if (icv != null)
                    {
                        SetPlaybackStream(par, icv);
                        return true;
                    }
                }
                else if (!playbackCamera.IsDivisionStream &&  (previewStream == true || (previewStream == null)))
                {
                    IVirtualCamera icv = (playbackCamera.BaseCamera.StreamDivision as CameraChannel).CreatePlaybackChannel();
                    if (icv != null)
                    {
                        SetPlaybackStream(par, icv);
                        return true;
                    }
                }
            }
            return false;
        }
        public void CleanAllUsingVirtualCamera()
        {
            // Each virtual camera in the division's tiles is released to the container; the tiles'
            // Icamera references are not changed here.
            foreach (CamParams cp in windowActive.Cameras)
            {
                IVirtualCamera vc = cp.Icamera as IVirtualCamera;
                if (vc != null)
                {
                    PlaybackContainer.ReleaseVirtualCamera(vc);
                }
            }
            if(Windows.Player != null)
                Windows.Player.RefreshPlayer();
        }
        #endregion
        #region ChangeAreaPosition
        private bool SetCursorPosition(int numerOkna)
        {
            // Before the control is running, no tile is selected and false is returned.
            if (!isRun) return false;
            SelectCamera(numerOkna);
            return true;
        }
        internal void SetAsPrimaryWindow(bool primary)
        {
        }

        #endregion ChangeAreaPosition


        #region zoomAndPrezoom
        void SetTexts()
        {
            nToolStripMenuItem_playbackChangeStream.Text = "Change stream";
            nToolStripMenuItemRemoveAll.Text = StaticTexts.text_removeAllCameras;
        }  
        public bool DigitalZoomSet(float x, float y, float z)
        {
            if (this.InvokeRequired)
            {
                // Invoke runs the call synchronously on the UI thread, and this call then returns
                // true.
                this.Invoke(new DelegateDigitalZoomSet(DigitalZoomSet), new object[] { x, y, z });
                return true;
            }
            if (DsPanel != null)
            {
                // The zoom rectangle is a z-by-z square centred on (x, y) in normalized
                // coordinates. Example: x 0.5, y 0.5, z 0.4 give (0.3, 0.3, 0.4, 0.4) before
                // SetZoom adjusts it.
                rectZoom = new RectangleF(x - 0.5f * z, y - 0.5f * z, z, z);
                SetZoom(ref rectZoom);
                bZoomEnabled = true;
                DsPanel.ZoomEnabled = true;
            }
            return true;
        }
        protected void CancelZoom()
        {
            // The pending mouse-down point is cleared so a later drag does not start from a stale
            // position.
            zoomLocationMouseDown = PointF.Empty;
            ZoomEnable(false);
        }

        /// <summary>
        /// Switch on / off digital zoom.
        /// </summary>
        /// <param name="val">On = true \ off = false.</param>
        public void ZoomEnable(bool val)
        {
            ZoomEnable(val, RectangleF.Empty);
        }
        public void ZoomEnable(bool val, RectangleF rect = default(RectangleF))
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateZoomEnable(ZoomEnable), new object[] { val, rect });
                return;
            }
            if (DsPanel != null)
            {
                if (val)
                {
                    if(CurrentCamera != null)
                        if (CurrentCamera.State == ECameraState.Online || CurrentCamera.State == ECameraState.Connected || CurrentCamera.State == ECameraState.FileConnected)
                        {
                            if (rectZoom.IsEmpty)
                                rectZoom = new RectangleF(0.25f, 0.25f, 0.5f, 0.5f);
                            SetZoom(ref rectZoom);
                            bZoomEnabled = true;
                            DsPanel.ZoomEnabled = true;
                            defocusCamera();
                        }
                }
                else
                {
                     bZoomEnabled = false;
                    DsPanel.ZoomEnabled = false;
                    // Clearing rectZoom makes the next enable start from the default centred
                    // rectangle.
                    rectZoom = RectangleF.Empty;
                }
                // The drawing object and zoomInit are reset in both the on and off case.
                DsPanel.RemoveDrawingObject(0);
                zoomInit = false;
            }
            // The menu check and event run even when DsPanel is null.
            nToolStripMenuItemZoom.Checked = val;

            if (DigitalZoomChanged != null)
                DigitalZoomChanged(this, new DigitalZoomEventArgs(val));
        }
        

        private double GetAspectRatioFactor(ICamera cam)
        {
            double asp = 0;
            // 0 is returned when there is no camera or aspect ratio is not kept, and SetZoom then
            // takes the plain square branch.
            if (cam != null && DsPanel.Settings.KeepAspectRatio)
            {
                AspectRatio aspRatio = cam.VideoAspectRatio;
                Size resolutionSize = Size.Empty;
                if (cam.CameraStats.VideoInfo != null) resolutionSize = cam.CameraStats.VideoInfo.Resolution;
                asp = AspectRatioFactor.GetAspectRatioFactor(aspRatio, resolutionSize);
            }
            return asp;
        }
        /// <summary>
        /// Установка исходных размеров преда и зума.
        /// </summary>
        private void SetZoom(ref RectangleF rectZoom, bool checkAspectRatio = false)
        {
            // Rectangles are in normalized 0..1 picture coordinates; the zoom area is made square
            // on screen, taking into account the bars the kept aspect ratio adds.
            ICamera cam = CurrentCamera;
            if (cam == null) return;
            // A zero width or height means there is no zoom area to apply.
            if (rectZoom.Width == 0 || rectZoom.Height == 0) return;
            CheckRectBounds(ref rectZoom);

            // Example: a 400x300 control has aspectRatio 1.333; with asp 2 the picture is 200
            // pixels high, so a 0.2-by-0.3 rectangle gets height 0.3 / (200/300) = 0.45, X shifted
            // left by 0.125 and width 0.45.
            double aspectRatio = (this.Width * 1.0) / this.Height;
            double asp = GetAspectRatioFactor(cam);
            if (asp > 0)
            {
                if (aspectRatio < asp)
                {
                    // screen is high than resolution
                    double newHeight = (this.Width / asp); // new height of "resolution"
                    if (checkAspectRatio) rectZoom.Y = (float)((rectZoom.Y - 0.5) / (newHeight / this.Height) + 0.5);
                    if (rectZoom.Height > rectZoom.Width)
                    {
                        rectZoom.Height = (float)(rectZoom.Height / (newHeight / this.Height));
                        rectZoom.X -= (rectZoom.Height - rectZoom.Width) / 2;
                        rectZoom.Width = rectZoom.Height;
                    }
                    else
                    {
                        rectZoom.Y -= (rectZoom.Width - rectZoom.Height) / 2;
                        rectZoom.Height = rectZoom.Width;
                    }
                }
                else
                {
                    // screen is wide than resolution
                    double newWidth = this.Height * asp; // new width of "resolution"
                    if (checkAspectRatio) rectZoom.X = (float)((rectZoom.X - 0.5) / (newWidth / this.Width) + 0.5);
                    if (rectZoom.Width > rectZoom.Height)
                    {
                        rectZoom.Width = (float)(rectZoom.Width / (newWidth / this.Width));
                        rectZoom.Y -= (rectZoom.Width - rectZoom.Height) / 2;
                        rectZoom.Height = rectZoom.Width;
                    }
                    else
                    {
                        rectZoom.X -= (rectZoom.Height - rectZoom.Width) / 2;
                        rectZoom.Width = rectZoom.Height;
                    }
                }
                // The preview box follows the picture's shape and stays at the right edge.
                // Example: asp 2, preview height 0.3 and aspectRatio 1.333 give width 0.45 and X
                // 0.55.
                rectZoomPreview.Width = (float)(asp * rectZoomPreview.Height / aspectRatio);
                rectZoomPreview.X = 1 - rectZoomPreview.Width;
            }
            else
            {
                
                if (rectZoom.Height > rectZoom.Width)
                {
                    rectZoom.X -= (rectZoom.Height - rectZoom.Width) / 2;
                    rectZoom.Width = rectZoom.Height;
                }
                else
                {
                    rectZoom.Y -= (rectZoom.Width - rectZoom.Height) / 2;
                    rectZoom.Height = rectZoom.Width;
                }
                // Without aspect correction the preview is a fixed box covering the lower-right 30
                // percent.
                rectZoomPreview = new RectangleF(0.7f, 0.7f, 0.3f, 0.3f);
            }
            // Bounds are checked again because squaring and scaling can push the rectangle past
            // the picture edges.
            CheckRectBounds(ref rectZoom);
            DsPanel.SetZoom(rectZoom, rectZoomPreview);
        }
        
        private void CheckRectBounds(ref RectangleF rect)
        {
            // Sizes are clamped to 0.05..1 and the rectangle is moved back inside 0..1. Example:
            // width 0.02 at X 0.5 becomes width 0.05 at X 0.485; width 0.3 at X 0.8 moves to X
            // 0.7.
            float minSize = 0.05f;
            if (rect.Width > 1) rect.Width = 1;
            if (rect.Width < minSize)
            {
                rect.X -= (minSize - rect.Width) / 2;
                rect.Width = minSize;
            }
            if (rect.Height > 1) rect.Height = 1;
            if (rect.Height < minSize)
            {
                rect.Y -= (minSize - rect.Height) / 2;
                rect.Height = minSize;
            }
            if (rect.X < 0)
                rect.X = 0; 
            else if (rect.Width + rect.X > 1)
                rect.X = 1 - rect.Width;
            if (rect.Y < 0)
                rect.Y = 0;
            else if (rect.Height + rect.Y > 1)
                rect.Y = 1 - rect.Height;
        }
        /// <summary>
        /// Only the size is checked, not the position; any size outside 0.05..1 fails.
        /// </summary>
        private bool CheckRectZoom(ref RectangleF rect)
        {
            float minSize = 0.05f;
            if (rect.Width > 1) return false;
            if (rect.Width < minSize) return false;
            if (rect.Height > 1) return false;
            if (rect.Height < minSize) return false;
            return true;
        }
        #endregion

        #region DIVISION SPLIT

        private void SetMainSplitICamera()
        {
            bool split = false;
            // Split streams are used when the tile count reaches SwitchToPreviewStreamFrom.
            // Example: with a threshold of 9, 9 tiles use preview streams and 4 tiles use main
            // streams.
            if (windowActive.CamerasOfDivision < VideoSetup.CONFIG.SwitchToPreviewStreamFrom)
                split = false;
            else
                split = true;

            if (split)
                ChangeIntoSplitStreams(windowActive);
            else
                ChangeIntoMainStreams(windowActive);
        }

        private bool IsDivisionSplit(Division div)
        {
            // The same threshold rule as SetMainSplitICamera, read from windowActive's tile count.
            bool split = false;
            if (windowActive.CamerasOfDivision < VideoSetup.CONFIG.SwitchToPreviewStreamFrom)
                split = false;
            else
                split = true;
            return split;
        }


        public void DivisionSet(WindowParams divisionParams)
        {
            if (divisionParams == null) return;
            // Captured before SetAllCamerasAsLive, which sets the state to live.
            bool wasPlayback = windowsState == VideoWindowState.ShowPlayback;
            // The old division's virtual cameras are turned back to live before windowActive is
            // replaced.
            SetAllCamerasAsLive(); 
            windowActive = divisionParams;

            // A new division marked as full window is taken out of full-window mode.
            if (divisionParams.IsFullWindow)
                ChangeFullWindow(false);
           
            try{
                try{
                    // With more tiles than MaxStreams the method returns after windowActive was
                    // replaced; the finally block still raises DivisionChanged.
                    if (MaxStreams < windowActive.Cameras.Count) return;
                    // Watching is switched off first and switched on again only after the main or
                    // split streams are chosen.
                    SetCamerasWatching(ref windowActive, false);
                    deactivateCamera();
                    defocusCamera();

                    if(iVideoPtzControl1 != null)
                    {
                       
                       SetMainSplitICamera();
                       SetCamerasWatching(ref windowActive);
                            
                        if (windowActive.Cameras.Count > 1) // Не применять зумок в одноканальном видео
                        {
                            if (bZoomEnabled)
                                ZoomEnable(false);
                        }

                       // The renderer receives the new parameters before tile 0 is activated.
                       ReturnCode ret = iVideoPtzControl1.SetWindowParamsPtr(ref windowActive);
                    }
                    activateCamera(0);


                    // Playback is rebuilt for the new cameras when the state was playback
                    // before SetAllCamerasAsLive above switched it to live.
                    if (wasPlayback)
                    {
                        // The return inside the try still runs the finally block, so
                        // DivisionChanged is raised after playback is rebuilt.
                        SetAllCamerasAsGlobalPlayback();
                        return;                        
                    }  
                }catch(Exception){
                }
            }finally {
                // DivisionChanged is raised on every path after a non-null divisionParams,
                // including early return and caught exceptions.
                if(DivisionChanged != null)
                    DivisionChanged(this,new DivisionChangedEventArgs());
            }
        }
#endregion DIVISION SPLIT
        
#region ACTIVATE AND DEACTIVATE
        /// <summary>
        /// Выделить чёрным все окна.
        /// </summary>
        private void deactivateCamera()
        {
            try
            {
                // The active number is reset before the loop, so no tile stays selected even if a
                // border update throws.
                numCameraActive = -1;
                foreach (CamParams cp in windowActive.Cameras)
                {
                    // Only tiles whose border has the active colour are reset, so the renderer is
                    // notified only for tiles that change.
                    if (cp.BorderFirstColor == cameraActiveColor)
                    {
                        cp.IsActive = false;
                        cp.BorderFirstColor = cameraNotActiveColor;
                        CamParams cp1 = cp;
                        if(iVideoPtzControl1 != null)
                            iVideoPtzControl1.CameraBorderChanged(windowActive.Cameras.IndexOf(cp), ref cp1);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Выделить чёрным окно.
        /// </summary>
        /// <param name="cameraNum">Номер камеры.</param>
        private void deactivateCamera(int cameraNum)
        {
            try
            {
                // The active number is reset first; windowActive.NumCameraActive is then copied
                // from it so the window parameters agree with the control.
                NumCameraActive = -1;
                windowActive.Cameras[cameraNum].IsActive = false;
                windowActive.Cameras[cameraNum].BorderFirstColor = cameraNotActiveColor;
                CamParams cp1 = windowActive.Cameras[cameraNum];
                windowActive.NumCameraActive = numCameraActive;
                if(iVideoPtzControl1 != null)
                    iVideoPtzControl1.CameraBorderChanged(cameraNum, ref cp1);
            }
            catch (Exception)
            {
            }
        }
#endregion ACTIVATE AND DEACTIVATE
    }
}
