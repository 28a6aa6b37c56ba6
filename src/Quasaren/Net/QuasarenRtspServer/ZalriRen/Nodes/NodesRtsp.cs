/*
 * Tree grid nodes for the RTSP server. A DeviceNode lists its device's cameras and creates a
 * CameraNode for each one that is an IRtpMediaSource. A CameraNode copies camera settings and
 * statistics into cells 1 to 10 when it is built, and Save writes the editable cells back to the
 * camera. Refresh updates only the timestamp and connection counts, so unsaved edits survive it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Net.Server.Configure;
using Quasaren.Common.Interfaces;

namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes
{
    /// <summary>
    /// Node reprezentuje source RTP. Edycja i wyświetlanie informacji o stream
    /// </summary>
    class CameraNode : TreeGridNodeQuasarenItem<ICamera>, ICameraNode, INodeCamera
    {
        private IRtpMediaSource camera;
        private TreeGridView ownerTreeGrid;

        public IRtpMediaSource Camera
        {
            get { return camera; }
        }

        static CameraNode()
        {
            // Runs once per type and registers the camera image under the key "CameraNode" in the
            // shared device image list.
            ImageDeviceList.Images.Add("CameraNode", Resources.kamera_normal);
        }

        public CameraNode(ICamera _camera, TreeGridView owner)
            : base(_camera,owner)
        {
            // The camera must implement IRtpMediaSource; otherwise camera is null and the cell
            // assignments below throw. DeviceNode.CreateSubnodes only passes such cameras.
            camera = _camera as IRtpMediaSource;
            ownerTreeGrid = owner;

            Cells[0].ReadOnly = true;
            Cells[1].ReadOnly = true;
            Cells[1].Value = camera.Path;
            Cells[2].Value = camera.RtspDescription;
            Cells[6].Value = camera.Enable;
            // DateTime.MinValue marks a camera that never connected, so cell 3 holds either a
            // DateTime or the never-connected text.
            if (camera.LastConnectionStamp != DateTime.MinValue)
            {
                Cells[3].Value = camera.LastConnectionStamp;
            }
            else
            {
                Cells[3].Value = StaticTexts.text_neverConnected;
            }
            Cells[4].Value = camera.ActiveConnectionCount;
            Cells[5].Value = camera.TotalConnectionCount;
            Cells[7].Value = camera.RTSPVideoStreamEnable;
            Cells[8].Value = camera.RTSPAudioStreamEnable;
            Cells[9].Value = camera.RTSPOtherStreamEnable;
            // The cell stores the inverse of AllowUnauthorized, so AllowUnauthorized true shows
            // false here; Save inverts it back.
            IsAuthorizationRequired = !camera.AllowUnauthorized;
        }

        /// <summary>
        /// These getters unbox cell values directly, so cells 6 to 9 must hold bools, as the
        /// constructor sets them.
        /// </summary>
        public bool IsEnableStream
        {
            get { return (bool)Cells[6].Value; }
        }

        public bool IsVideoStreamOn
        {
            get { return (bool)Cells[7].Value; }
        }

        public bool IsAudioStreamOn
        {
            get { return (bool)Cells[8].Value; }
        }

        public bool IsOtherStreamOn
        {
            get { return (bool)Cells[9].Value; }
        }

        public bool IsSomeStreamOn
        {
            // Returns true if any of the video, audio or other stream cells is checked, testing
            // them in that order.
            get
            {
                if (IsVideoStreamOn) return true;
                if (IsAudioStreamOn) return true;
                if (IsOtherStreamOn) return true;
                return false;
            }
        }

        public bool IsAuthorizationRequired
        {
            get { return (bool)Cells[10].Value; }
            private set { Cells[10].Value = value; }
        }

        /// <summary>
        /// Only the cells change; the camera is updated when Save is called.
        /// </summary>
        public void OnAllStream()
        {
            Cells[7].Value = true;
            Cells[8].Value = true;
            Cells[9].Value = true;
        }

        public void Save()
        {
            camera.Path = (string)Cells[1].Value;
            camera.RtspDescription = (string)Cells[2].Value;
            camera.Enable = (bool)Cells[6].Value;
            camera.RTSPVideoStreamEnable = (bool)Cells[7].Value;
            camera.RTSPAudioStreamEnable = (bool)Cells[8].Value;
            camera.RTSPOtherStreamEnable = (bool)Cells[9].Value;
            camera.AllowUnauthorized = !IsAuthorizationRequired;
        }

        public void Refresh()
        {
            if(camera.LastConnectionStamp != DateTime.MinValue)
            {
                Cells[3].Value = camera.LastConnectionStamp;
            }
            else
            {
                Cells[3].Value = StaticTexts.text_neverConnected;
            }
            Cells[4].Value = camera.ActiveConnectionCount;
            Cells[5].Value = camera.TotalConnectionCount;
        }

        public ICamera GetCameraObject()
        {
            return camera as ICamera;
        }

        /// <summary>
        /// The explicit implementation returns the camera as ICamera, while the public Camera
        /// property returns it as IRtpMediaSource.
        /// </summary>
        ICamera INodeCamera.Camera
        {
            get { return GetCameraObject(); }
        }

        public INodeDevice ParentNode
        {
            // Returns null when the parent node is not an INodeDevice.
            get { return Parent as INodeDevice; }
        }
    }

    /// <summary>
    /// Device to źródło RTSP udostępniające . Node reprezentuje Device
    /// </summary>
    public class DeviceNode : TreeGridNodeDev, INodeDevice
    {
        /// <summary>
        /// One brush is shared by every DeviceNode for the light gray row background painted in
        /// Paint.
        /// </summary>
        private static SolidBrush brush = new SolidBrush(Color.FromArgb(230, 230, 230));
        
        public DeviceNode(IDevice device_in, TreeGridView owner)
            : base(device_in, owner)
        { 
            NodeType = TreeGridNodeType.Device;
            // Every cell of a device row is made read-only.
            for (int i = 0; i < Cells.Count; i++)
            {
                Cells[i].ReadOnly = true;
            }
        }

        #region SUBNODES

        protected override List<TreeGridNode> CreateSubnodes()
        {
            List<TreeGridNode> ret = new List<TreeGridNode>();
            // Device must be an IDeviceVideo, or this cast throws InvalidCastException. Cameras
            // that are not IRtpMediaSource get no node.
            foreach (ICamera item in ((IDeviceVideo)Device).Cameras)
            {
                if (item is IRtpMediaSource)
                {
                    CameraNode subNode = new CameraNode(item, TreeGridView);
                    if (subNode != null)
                    {
                        ret.Add(subNode);
                    }
                }
            }
            return ret;
        }

        #endregion SUBNODES

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);

            Rectangle cutOut = new Rectangle();
            // The area to the right of the first cell is painted over, leaving the first cell and
            // a one-pixel bottom line. For example, rowBounds X 0, width 500 and a 120-pixel first
            // cell give a cutout at X 121 with width 379 and a height one less than the row.
            int rowHeaderWidth = Cells[0].Size.Width + 1;
            cutOut.X = rowBounds.X + rowHeaderWidth;
            cutOut.Y = rowBounds.Y;
            cutOut.Width = rowBounds.Width - rowHeaderWidth;
            cutOut.Height = rowBounds.Height - 1;
            graphics.FillRectangle(brush, cutOut);
        }
    }
} //END namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes
