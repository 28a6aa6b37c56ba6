/*
 * Shows one camera stream as a leaf row in the tree grid. A TreeGridCameraImagesCell in "colState"
 * holds one icon per feature (record, schedule, live, playback, PTZ, motion, audio, analytics),
 * and each icon is set to Off, Idle or Active from the camera's state and flags. When the parent
 * device is dual-stream and its preview streams are hidden, the live, playback, PTZ and analytics
 * icons also take in the hidden division stream, and the description shows both streams.
 * RefreshState is the main entry point: it updates the enabled flag, the icons, the description
 * and the server device name.
 */
using System;
using System.Text;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Devices.Camera;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.FenvaZa.Properties;
using Quasaren.Globalizator;
using Quasaren.Vss.Devices;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeCamera : TreeGridNodeQuasarenItem<ICamera>, INodeCamera
    {
        /// <summary>
        /// These are the node image states; OnCameraStateChanged uses each value's name directly as
        /// the ImageKey.
        /// </summary>
        public enum ECameraNodeState
        {
            CameraClassic,
            CameraClassicRec,
            CameraPtz,
            CameraPtzRec,
        }

        protected ECameraNodeState cameraState;


        /// <summary>
        /// Runs once per type: it translates the class's static strings and registers the camera
        /// image under the key "TreeGridNodeCamera" in the shared ImageDeviceList.
        /// </summary>
        static TreeGridNodeCamera()
        {
            // Globalization
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeCamera), "");

            // Create Camera Images
            ImageDeviceList.Images.Add("TreeGridNodeCamera", Resources.kamera_normal);
        }


        /// <summary>
        /// Marked NonSerialized, so Clone copies this reference onto the copy explicitly.
        /// </summary>
        [NonSerialized] protected ICamera cam = null;

        public ICamera Camera
        {
            get { return cam; }
        }

        private IDevice Device
        {
            // Camera is cast directly to ICameraStream, so a camera that does not implement it
            // throws here; a null camera gives a null Device.
            get { return ((ICameraStream)Camera)?.Device as IDevice; }
        }

        public TreeGridNodeDeviceIP DeviceNode
        {
            // Returns null when the parent is not an IP-device node, and HasPreviewStreamHidden
            // then treats the preview stream as hidden.
            get
            {
                if (ParentNode is TreeGridNodeDeviceIP)
                    return (TreeGridNodeDeviceIP)ParentNode;
                return null;
            }
        }


        public TreeGridNodeCamera(ICamera camera, TreeGridView owner)
            : base(camera, owner)
        {
            // This value goes to base.CanRemove; the CanRemove getter of this class decides from
            // the device instead. Device must not be null at this point because its
            // channel-management flag is read without a check.
            CanRemove = false;
            NodeType = TreeGridNodeType.Camera;
            cam = camera;
            if (Device.IsChannelManagementAllowed) CanRemove = true;

            int colIndex = GetColumnIndex("colState");
            // Only a "colState" column index above zero gets the camera icon cell; if there is
            // none, CellCameraState is null and the icon setup below is skipped.
            if (colIndex > 0)
            {
                cellState = new TreeGridCameraImagesCell(camera);
                Cells[colIndex] = cellState;
            }

            if (CellDescription != null)
                CellDescription.Value = camera.Description;

            if (CellCameraState != null)
            {
                // Every icon starts hidden. The motion icon is set to show a time duration, and
                // then the first state update sets the icon states.
                CellCameraState.HideAllItems();
                var item = CellCameraState.GetItem(TreeGridCameraImagesCell.EItems.Motion);
                item.DisplayMode = ImageGridButton.TimeMode.TimeDuration;
                info = camera.Description;
                UpdateStateImages();

                AttachEvents(camera);
            }
        }

        private TreeGridCameraImagesCell CellCameraState
        {
            get { return CellState as TreeGridCameraImagesCell; }
        }

        public override bool CanRemove
        {
            // A DVR camera can always be removed. Any other camera needs channel management and
            // more than one channel on its device; for example, a device with ChannelsCount 1
            // gives false even when channel management is allowed.
            get
            {
                //if DVR always deleteable
                if (Device.Type == DeviceType.QuasarenDvr) return true;
                //standard cameras check channelmanagentallwoed
                if (Device.IsChannelManagementAllowed)
                {
                    if (Device.ChannelsCount > 1) return true;
                }
                return false;
            }
            internal set => base.CanRemove = value;
        }

        private bool HasPreviewStreamHidden
        {
            // True when the device is dual-stream, this camera has a division stream, and either
            // there is no IP-device parent or that parent has ShowPreviewStreams off. In that case
            // the division stream has no row of its own, so its activity is folded into this node.
            get
            {
                return TreeGridNodeDev.IsDualStream(Device) && cam.HasDivisionStream &&
                       (DeviceNode == null || DeviceNode.ShowPreviewStreams == false);
            }
        }

        #region TreeGridNodeQuasarenItem<ICamera>

        protected override ReturnCode AttachEvents(ICamera camera)
        {
            return ReturnCode.OK;
        }

        protected override ReturnCode DetachEvents(ICamera camera)
        {
            return ReturnCode.OK;
        }

        public override void ChangeAllStates(EImagesBoxState state)
        {
            // The base node changes its own state first; after that, every icon in the camera cell
            // is set to the same state when the cell exists.
            base.ChangeAllStates(state);
            if (CellCameraState == null)
                return;
            CellCameraState.ChangeAllStates(state);
        }

        public override void UpdateStateImages()
        {
            // The node image is updated even when there is no icon cell. If the camera is missing
            // or its state is None, every icon is switched off and the per-feature checks are
            // skipped.
            UpdateNodeImage();
            if (CellCameraState == null)
                return;
            if (cam == null || cam.State == ECameraState.None)
            {
                CellCameraState.OffAllItems();
                return;
            }

            UpdateStateImageRec();
            UpdateStateImageSchedule();
            UpdateStateImageLive();
            UpdateStateImagePlayback();
            UpdateStateImagePtz();
            UpdateStateImageMotion();
            UpdateStateImageMic();
            UpdateStateImageSpeaker();
            UpdateStateImageAnalytics();
            // AnalyticWithImages is always set to Off.
            UpdateStateImageAnalyticsWithImage();
        }

        protected virtual void UpdateStateImageRec()
        {
            // Recording is only Active while the camera is in a state that UpdateState treats as
            // live (Classic, Classic2, Thermal, MultiFocal).
            var recMode = cam.IsRecording;

            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Rec, recMode);
        }

        protected virtual void UpdateStateImageSchedule()
        {
            bool schedule = false;
            // The schedule icon is active only while a record object exists, is open and the
            // recording mode is Scheduled; a null Record gives Idle or Off, depending on the
            // camera state.
            if (cam.Record != null)
                schedule = cam.Record.IsOpen && cam.RecordingMode == RecMode.Scheduled;

            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Schedule, schedule);
        }

        protected virtual void UpdateStateImageLive()
        {
            bool live = cam.IsWatching;
            // When the preview stream is hidden, watching either stream counts as live.
            if (HasPreviewStreamHidden)
                live |= cam.StreamDivision.IsWatching;
            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.PlayLive, live);
        }

        protected virtual void UpdateStateImagePlayback()
        {
            bool playback = cam.IsPlayback;
            // StreamDivision is cast to ICamera with `as`, so this line needs the division stream
            // to be an ICamera.
            if (HasPreviewStreamHidden)
                playback |= (cam.StreamDivision as ICamera).IsPlayback;

            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Playback, playback);
        }

        protected virtual void UpdateStateImagePtz()
        {
            // Cameras that do not implement ICameraPTZ leave the PTZ icon as it was and do not
            // update it.
            var cameraPtz = cam as ICameraPTZ;
            if (cameraPtz != null)
            {
                var ptz = cameraPtz.EnabledPtz;
                if (HasPreviewStreamHidden)
                    ptz |= cam.StreamDivision as ICameraPTZ != null && ((ICameraPTZ)cam.StreamDivision).EnabledPtz;

                UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Ptz, ptz);
            }
        }

        protected virtual void UpdateStateImageMotion()
        {
            // Motion stays active for two seconds after the last motion timestamp: a motion 1.5 s
            // ago gives true, and one 2.5 s ago gives false.
            bool motion = cam.CameraStats.TimeStampLastMotion.AddSeconds(2) >= DateTime.Now;
            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Motion, motion);
        }

        private void UpdateStateImageAnalytics()
        {
            // Either analytic or thermal detection lights the icon; with a hidden preview stream,
            // a detection on that stream counts as well.
            var analytics = cam.IsAnalyticDetected || cam.IsThermalDetected;
            if (HasPreviewStreamHidden)
                analytics |= cam.StreamDivision.IsAnalyticDetected || cam.StreamDivision.IsThermalDetected;

            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Analytic, analytics);
        }

        private void UpdateStateImageAnalyticsWithImage()
        {
            CellCameraState.SetState(EImagesBoxState.Off, TreeGridCameraImagesCell.EItems.AnalyticWithImages);
        }

        protected virtual void UpdateStateImageMic()
        {
            bool mic = cam.IsAudioIn;

            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Mic, mic);
        }

        protected virtual void UpdateStateImageSpeaker()
        {
            bool speaker = cam.IsAudioOut;

            UpdateState(cam.State, TreeGridCameraImagesCell.EItems.Speaker, speaker);
        }

        protected virtual void UpdateDescription()
        {
            // A description the camera already has always wins. Without one, only the Classic
            // state shows codec details: "[1:main] [2:division]" when the preview stream is
            // hidden, or just the main stream's details otherwise. Any other state clears the
            // text.
            if (TreeGridNodeDev.IsDualStream(cam.Device as IDevice) && HasPreviewStreamHidden)
            {
                if (!string.IsNullOrEmpty(Camera.Description))
                    CellDescription.Text = Camera.Description;
                else
                {
                    if (cam.State == ECameraState.Classic)
                    {
                        StringBuilder desc = new StringBuilder();

                        desc.Append("[1:" + GetCameraInfo(Camera) + "] ");
                        desc.Append("[2:" + GetCameraInfo(Camera.StreamDivision as ICamera) + "]");
                        CellDescription.Text = desc.ToString();
                    }
                    else CellDescription.Text = "";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Camera.Description))
                    CellDescription.Text = Camera.Description;
                else
                {
                    if (cam.State == ECameraState.Classic) CellDescription.Text = GetCameraInfo(Camera);
                    else CellDescription.Text = "";
                }
            }
        }

        /// <summary>
        /// Builds a text such as "H264+ (1920x1080) fps(25) gop(50/200), PCM(128kbps)". In that
        /// example CodecName is H264, VirtualGOP is 200 so "+" is added, VideoFPS is 25.0, GOP is
        /// 50, and the audio has BitsPerSample 16 and SamplingFrequency 8000, so 16 * 8000 / 1000 =
        /// 128. An empty string comes back when there is neither video info nor an audio codec
        /// name.
        /// </summary>
        protected string GetCameraInfo(ICamera cam)
        {
            StringBuilder strBuilder = new StringBuilder();

            HeadFrameVideo videoInfo = cam.CameraStats.VideoInfo;
            if (videoInfo != null)
            {
                CameraStats cameraInfos = cam.CameraStats;

                strBuilder.AppendFormat("{0} ({1}x{2})", videoInfo.CodecName + ((((StreamStats)cameraInfos)?.VirtualGOP ?? 0) > 0 ? "+" : ""),
                    videoInfo.Resolution.Width, videoInfo.Resolution.Height);

                // Below 1 fps, both the fps part and the gop part are left out. The fps value is
                // cast to int, so 24.9 shows as 24.
                if ((cameraInfos?.VideoFPS ?? 0) >= 1)
                {
                    strBuilder.AppendFormat(" fps({0})", (int)(((StreamStats)cameraInfos)?.VideoFPS ?? 0));

                    if (cameraInfos.GOP > 0)
                    {
                        strBuilder.AppendFormat(" gop({0}", (((StreamStats)cameraInfos)?.GOP ?? 0));

                        if ((((StreamStats)cameraInfos)?.VirtualGOP ?? 0) > 0)
                            strBuilder.AppendFormat("/{0}", (((StreamStats)cameraInfos)?.VirtualGOP ?? 0)); 

                        strBuilder.Append(")");
                    }
                }
            }

            HeadFrameAudio audioInfo = cam.CameraStats.AudioInfo;
            // The ", " separator only goes in when a video part was written first.
            if (audioInfo != null && !String.IsNullOrEmpty(audioInfo.CodecName))
            {
                if (videoInfo != null)
                    strBuilder.Append(", ");

                strBuilder.AppendFormat("{0}({1}kbps)", audioInfo.CodecName,
                    audioInfo.BitsPerSample * audioInfo.SamplingFrequency / 1000);
            }

            return strBuilder.ToString();
        }

        protected virtual void UpdateState()
        {
            // This runs only while the icon cell is visible. An IP device that is neither
            // Initialized nor Hibernated switches all icons off. This path does not touch the
            // analytics icons, which only UpdateStateImages refreshes.
            if (CellState != null && CellState.Displayed)
            {
                if ((Camera.Device as IDeviceIP) != null)
                {
                    IDeviceIP device = (IDeviceIP)Camera.Device;

                    if (device.State != DeviceIPState.Initialized && device.State != DeviceIPState.Hibernated)
                    {
                        CellCameraState.OffAllItems();
                        return;
                    }
                }



                UpdateStateImageRec();
                UpdateStateImageSchedule();
                UpdateStateImageLive();
                UpdateStateImagePlayback();
                UpdateStateImagePtz();
                UpdateStateImageMotion();
                UpdateStateImageMic();
                UpdateStateImageSpeaker();
            }
        }

        /// <summary>
        /// The camera state decides the icon state: Classic, Classic2, Thermal and MultiFocal give
        /// Active or Idle according to the activate flag; Preview and Error always give Idle; None
        /// and any other value give Off. For example, state Preview with activate true gives Idle.
        /// </summary>
        protected void UpdateState(ECameraState state, TreeGridCameraImagesCell.EItems item, bool activate)
        {
            // for check removing -> avoid to change!
            if (IsRemoving)
                return;

            if (CellCameraState == null)
                return;
            EImagesBoxState buttonState = EImagesBoxState.Off;

            switch (state)
            {
                case ECameraState.Classic:
                case ECameraState.Classic2:
                case ECameraState.Thermal:
                case ECameraState.MultiFocal:
                {
                    if (activate)
                        buttonState = EImagesBoxState.Active;
                    else
                        buttonState = EImagesBoxState.Idle;
                    break;
                }
                case ECameraState.Preview:
                {
                    buttonState = EImagesBoxState.Idle;
                    break;
                }
                case ECameraState.Error:
                {
                    buttonState = EImagesBoxState.Idle;
                    break;
                }
                case ECameraState.None:
                default:
                {
                    buttonState = EImagesBoxState.Off;
                    break;
                }
            }

            CellCameraState.SetState(buttonState, item);
        }

        public override void RefreshState()
        {
            // Disabled cameras and division streams are shown greyed out; every other camera is
            // enabled again.
            base.RefreshState();

            if (cam.IsDisabled || cam.IsDivisionStream)
                Enabled = false;
            else Enabled = true;

            UpdateState();

            // The description is only rebuilt while its cell is visible, so hidden rows do not pay
            // for formatting the stream statistics.
            if (CellDescription != null && CellDescription.Displayed)
                UpdateDescription();

            // For server streams, the Id cell shows the device name reported by the server when
            // the grid config asks for it, and is cleared otherwise.
            if (cam is QuasarenStream && CellId?.Displayed == true)
            {
                if (TreeGridView?.Config?.ShowDeviceNameFromServer == true)
                    CellId.Text = (cam as QuasarenStream).StreamInfo?.DeviceName;
                else CellId.Text = null;
            }
        }

        public override void UpdateNodeImage()
        {
            base.UpdateNodeImage();
        }

        protected virtual void OnCameraStateChanged()
        {
            // Each node state uses its own enum name as the image key, for example CameraPtzRec
            // gives "CameraPtzRec".
            switch (cameraState)
            {
                case ECameraNodeState.CameraClassic:
                    {
                        ImageKey = ECameraNodeState.CameraClassic.ToString();
                        break;
                    }
                case ECameraNodeState.CameraClassicRec:
                    {
                        ImageKey = ECameraNodeState.CameraClassicRec.ToString();
                        break;
                    }
                case ECameraNodeState.CameraPtz:
                    {
                        ImageKey = ECameraNodeState.CameraPtz.ToString();
                        break;
                    }
                case ECameraNodeState.CameraPtzRec:
                    {
                        ImageKey = ECameraNodeState.CameraPtzRec.ToString();
                        break;
                    }
            }
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// The camera reference is put onto the copy after base.Clone, so the clone points to the
        /// same camera object.
        /// </summary>
        public override object Clone()
        {
            var transferObj = base.Clone() as TreeGridNodeCamera;
            if (transferObj != null)
                transferObj.cam = cam;
            return transferObj;
        }

        protected override void Dispose(bool disposing)
        {
            // Events are detached while cam still holds the camera. Only after that is the
            // reference cleared and the icon cell disposed, and then the base node is disposed.
            if (disposing)
            {
                DetachEvents(cam);
                cam = null;
                if (CellState != null)
                    CellState.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The base node's handlers are detached first, then the camera-specific ones.
        /// </summary>
        public override void DetachEvents()
        {
            base.DetachEvents();
            DetachEvents(cam);
        }

        /// <summary>
        /// Camera nodes have no children, so rebuilding reports success without building anything.
        /// </summary>
        public override bool RebuildNodes()
        {
            return true;
        }

        #region INodeCamera

        /// <summary>
        /// Null when the parent is not an INodeDevice.
        /// </summary>
        public INodeDevice ParentNode => Parent as INodeDevice;

        #endregion
    }

    /// <summary>
    /// Event data for a camera node, holding the camera the node had when the arguments were
    /// created.
    /// </summary>
    public class TreeGridNodeCameraEventArgs : TreeGridNodeEventBase
    {
        private ICamera cam;

        public ICamera Cam
        {
            get { return cam; }
        }

        /// <summary>
        /// The node must be a TreeGridNode, since it is cast directly for the base constructor.
        /// </summary>
        public TreeGridNodeCameraEventArgs(INodeCamera node) : base((TreeGridNode)node)
        {
            cam = node.Camera;
        }
    }
}
