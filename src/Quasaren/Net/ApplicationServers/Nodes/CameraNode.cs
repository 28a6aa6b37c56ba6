/*
 * A tree-grid row that mirrors one camera's stream settings (path, description, enable,
 * authorization and audio) in cells at fixed column indexes. LoadConfig copies the camera's values
 * into the cells at construction and on Reload. IsChanged compares the cells against the camera,
 * and Save writes them back, stamps the owning device and requests a device save. One Enable cell
 * drives the camera's Enable, video and other-stream flags. The checkbox state is recomputed
 * before every Paint, so the authorization and audio cells are editable only while Enable is
 * checked.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.Controls.DataGrid;
using Quasaren.Forms.FenvaZa.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Net.ApplicationServers.Properties;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Save;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Nodes
{
    public class CameraNode : TreeGridNodeQuasarenItem<ICamera>, ICameraNode, INodeCamera
    {
        static DataGridViewCellStyle styleReadOnly = new DataGridViewCellStyle();
        /// <summary>
        /// Cell positions used by every read and write below; they must match the grid's column
        /// order.
        /// </summary>
        public static int IndexPath = 1;
        public static int IndexDescription = 2;
        public static int IndexEnable = 3;
        public static int IndexAuthorization = 4;
        public static int IndexAudio = 5;

        TreeGridView ownerTreeGrid;
        IRtpMediaSource camera;
        public IRtpMediaSource Camera
        {
            get
            {
                return camera;
            }
        }

        /// <summary>
        /// Setting this goes through OnEnabledChanged, so turning it on also ticks audio, while
        /// writing the cell directly does not.
        /// </summary>
        public bool StreamEnabled
        {
            get { return (bool)Cells[IndexEnable].Value; }
            set
            {
                Cells[IndexEnable].Value = value;
                OnEnabledChanged();
            }
        }

        public bool AuthorizationRequired
        {
            // The cell must hold a bool, because unboxing a null value throws.
            get { return (bool)Cells[IndexAuthorization].Value;}
            set { Cells[IndexAuthorization].Value = value; }
          }
          
        public bool AudioStreamEnabled
        {
            get { return (bool)Cells[IndexAudio].Value; }
            set { Cells[IndexAudio].Value = value; }
        }

        static CameraNode()
        {
            // The image is registered under the key "CameraNode" once per type, before any
            // instance is created.
            TreeGridNode.ImageDeviceList.Images.Add("CameraNode", Quasaren.Net.ApplicationServers.Properties.Resources.kamera_normal);
            styleReadOnly.ForeColor = Color.DarkGray;
        }

        public CameraNode(ICamera _camera, TreeGridView owner) : base(_camera, owner)
        {
            // Cameras that are not IRtpMediaSource leave this null; Save, IsChanged, LoadConfig and
            // RefreshState then do nothing, and Equals returns false.
            camera = _camera as IRtpMediaSource;
            ownerTreeGrid = owner;
            // The cells are filled at once, so a newly built node already shows the camera's
            // current settings.
            LoadConfig();
           
        }

        public void Save()
        {
            if (camera == null) return;

            //save config
            camera.Path = (string)Cells[IndexPath].Value;
            camera.RtspDescription = (string)Cells[IndexDescription].Value;
            camera.Enable = (bool)Cells[IndexEnable].Value;
            // The single Enable cell feeds the Enable, video and other-stream flags; audio has its
            // own cell.
            camera.RTSPVideoStreamEnable = (bool)Cells[IndexEnable].Value;
            camera.RTSPAudioStreamEnable = (bool)Cells[IndexAudio].Value;
            camera.RTSPOtherStreamEnable = (bool)Cells[IndexEnable].Value;
            // The authorization cell stores the inverse, so a checked box means unauthorized
            // access is not allowed.
            camera.AllowUnauthorized = !(bool)Cells[IndexAuthorization].Value;
            (((ICamera)camera).Device as IDevice).ConfigStamp = System.DateTime.Now;
            global::Quasaren.Save.Configuration.SaveDevicesRequest();
        }

        public bool IsChanged()
        {
            if (camera == null) return false;

            // These checks mirror Save field by field, so right after a Save this returns false.
            // If video was turned off elsewhere while Enable stays on, the video check reports a
            // change.
            if (camera.Path != (string)Cells[IndexPath].Value) return true;
            if (camera.RtspDescription != (string)Cells[IndexDescription].Value) return true;
            if (camera.Enable != (bool)Cells[IndexEnable].Value) return true;
            if (camera.RTSPVideoStreamEnable != (bool)Cells[IndexEnable].Value) return true;
            if (camera.RTSPAudioStreamEnable != (bool)Cells[IndexAudio].Value) return true;
            if (camera.RTSPOtherStreamEnable != (bool)Cells[IndexEnable].Value) return true;
            // Equality means a difference here because the cell holds the negation:
            // AllowUnauthorized true with the box checked (true) counts as changed.
            if (camera.AllowUnauthorized == (bool)Cells[IndexAuthorization].Value) return true;

            return false;
        }

        public override void RefreshState()
        {
            base.RefreshState();

            // Only the description is refreshed from the camera, so pending edits in the other
            // cells survive.
            if (camera != null)
                Cells[IndexDescription].Value = camera.RtspDescription;
        }
            
        public void Reload()
        {
            LoadConfig();
        }

        private void LoadConfig()
        {

            if (camera != null)
            {
                // Division streams are shown but locked as a read-only, disabled row; nothing here
                // unlocks the row on a later Reload.
                if (camera is ICamera && ((ICamera)camera).IsDivisionStream)
                {
                    ReadOnly = true;
                    Enabled = false;
                }

                Cells[IndexPath].Value = camera.Path;
                Cells[IndexDescription].Value = camera.RtspDescription;
                Cells[IndexEnable].Value = camera.Enable;
                Cells[IndexAudio].Value = camera.RTSPAudioStreamEnable;
                Cells[IndexAuthorization].Value = !camera.AllowUnauthorized;

                if (Cells[IndexEnable] is NDataGridViewCheckBoxCell)
                    ((NDataGridViewCheckBoxCell)Cells[IndexEnable]).Enabled = Enabled;
                if (Cells[IndexAuthorization] is NDataGridViewCheckBoxCell)
                    ((NDataGridViewCheckBoxCell)Cells[IndexAuthorization]).Enabled = Enabled;
                // This runs after the two lines above, so the Enabled state of the authorization
                // cell ends up following the Enable value rather than the row's Enabled.
                UpdateCheckBoxState();
            }
           
        }

        /// <summary>
        /// Called by the StreamEnabled setter. Turning Enable on forces audio on, and turning it
        /// off leaves audio as it was.
        /// </summary>
        public void OnEnabledChanged()
        {
            if (((NDataGridViewCheckBoxCell)Cells[IndexEnable]).Value == true)
                ((NDataGridViewCheckBoxCell)Cells[IndexAudio]).Value = true;
        }

        /// <summary>
        /// This is also called before each Paint, so the lock keeps following the Enable cell after
        /// edits made directly in the grid.
        /// </summary>
        public void UpdateCheckBoxState()
        {
            if (((NDataGridViewCheckBoxCell)Cells[IndexEnable]).Value == true)
            {
                ((NDataGridViewCheckBoxCell)Cells[IndexAuthorization]).Enabled = true;
                ((NDataGridViewCheckBoxCell)Cells[IndexAudio]).Enabled = true;
            }
            else
            {
                ((NDataGridViewCheckBoxCell)Cells[IndexAuthorization]).Enabled = false;
                ((NDataGridViewCheckBoxCell)Cells[IndexAudio]).Enabled = false;
            }
        }

        public ICamera GetCameraObject()
        {
            // Null when the node was built from a camera that is not an IRtpMediaSource.
            return camera as ICamera;
        }

        ICamera INodeCamera.Camera
        {
            get { return GetCameraObject();}
        }

        /// <summary>
        /// Compares the cameras' current settings, including the last connection stamp, and not the
        /// cells. Nodes without an RTP camera never compare equal, even to themselves.
        /// </summary>
        public bool Equals(CameraNode cam)
        {
            if (cam == null) return false;

            if (cam.camera == null || this.camera == null) return false;

            if (cam.camera.AllowUnauthorized != this.camera.AllowUnauthorized) return false;

            if (cam.camera.Enable != this.camera.Enable) return false;

            if (cam.camera.LastConnectionStamp != this.camera.LastConnectionStamp) return false;

            if (cam.camera.Path != this.camera.Path) return false;

            if (cam.camera.RTSPAudioStreamEnable != this.camera.RTSPAudioStreamEnable) return false;

            if (cam.camera.RtspDescription != this.camera.RtspDescription) return false;

            if (cam.camera.RTSPOtherStreamEnable != this.camera.RTSPOtherStreamEnable) return false;

            if (cam.camera.RTSPVideoStreamEnable != this.camera.RTSPVideoStreamEnable) return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            // Makes the same comparison as the typed overload, but also requires the exact same
            // runtime type, so a subclass instance never equals a CameraNode.
            if (obj == null || !obj.GetType().Equals(GetType()))
                return false;
            CameraNode cam = obj as CameraNode;
            if (cam == null) return false;
            if (cam.camera == null || this.camera == null) return false;

            if (cam.camera.AllowUnauthorized != this.camera.AllowUnauthorized) return false;

            if (cam.camera.Enable != this.camera.Enable) return false;

            if (cam.camera.LastConnectionStamp != this.camera.LastConnectionStamp) return false;

            if (cam.camera.Path != this.camera.Path) return false;

            if (cam.camera.RTSPAudioStreamEnable != this.camera.RTSPAudioStreamEnable) return false;

            if (cam.camera.RtspDescription != this.camera.RtspDescription) return false;

            if (cam.camera.RTSPOtherStreamEnable != this.camera.RTSPOtherStreamEnable) return false;

            if (cam.camera.RTSPVideoStreamEnable != this.camera.RTSPVideoStreamEnable) return false;

            return true;

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public INodeDevice ParentNode
        {
            // Null when the parent row is not an INodeDevice.
            get { return Parent as INodeDevice; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            // Checkbox lock state is refreshed before every draw.
            UpdateCheckBoxState();
            base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
        }
    }
}
