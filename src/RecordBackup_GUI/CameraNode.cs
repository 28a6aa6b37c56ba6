/*
 * Represents one camera as a row in the backup tree grid, with local and remote columns meant for
 * checkboxes that mark it for backup. The constructor decides whether the local column gets a real
 * checkbox or an empty placeholder cell. The selection members read the checked state back from
 * the cell values and treat anything but a boxed true as unchecked. Device rows create these nodes
 * as their children, and ParentNode leads back up to them.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.NBase_GUI.Controls;
using RecordBackup_GUI.Nodes;

namespace RecordBackup_GUI
{
    public class CameraNode : TreeGridNodeQuasarenItem<ICamera>, ICameraNode, INodeCamera
    {
        private ICamera camera = null;
        private TreeGridView ownerTreeGrid = null;

        private static int CID_LOCAL { get { return RecordBackup_GUI.Controls.RecordBackup.CID_LOCAL; } }
        private static int CID_REMOTE { get { return RecordBackup_GUI.Controls.RecordBackup.CID_REMOTE; } }
        private static int CID_CAMERA { get { return RecordBackup_GUI.Controls.RecordBackup.CID_CAMERA; } }

        public ICamera Camera { get { return this.camera; } }

        public CameraNode(ICamera _camera, TreeGridView owner) : base(_camera, owner)
        {
            this.camera = _camera;
            this.ownerTreeGrid = owner;

            // Starts with a placeholder cell, which is swapped for a real checkbox only when the
            // camera has a non-empty record root folder, or, with PAKUJ set, when it is a
            // QuasarenStream remote recorder whose remote record info reports IsRecord.
            this.Cells[CID_LOCAL] = new CheckBoxEmptyCell();
            if (this.camera.Record.RootFolder != null && this.camera.Record.RootFolder!="")
            {
                this.Cells[CID_LOCAL] = new CheckBoxCell();
            }

            if (RecordBackup_GUI.Controls.RecordBackup.PAKUJ)
            {
                var remoteCamera = _camera as IRemoteRecorder;
                if (remoteCamera != null && remoteCamera is QuasarenStream && remoteCamera.RemoteRecordInfo != null && remoteCamera.RemoteRecordInfo.IsRecord)
                {
                    this.Cells[CID_LOCAL] = new CheckBoxCell();
                }
            }
        }
        public bool IsLocalSelected()
        {
            try
            {
                // A null, non-bool or false value gives false, and any exception while reading the
                // cell is swallowed and also gives false.
                if (this.Cells[CID_LOCAL].Value == null) return false;
                if (!(this.Cells[CID_LOCAL].Value is bool)) return false;
                if ((bool)this.Cells[CID_LOCAL].Value) return true;
            }
            catch { }
            return false;
        }
        public bool IsRemoteSelected()
        {
            try
            {
                if (this.Cells[CID_REMOTE].Value == null) return false;
                if (!(this.Cells[CID_REMOTE].Value is bool)) return false;
                if ((bool)this.Cells[CID_REMOTE].Value) return true;
            }
            catch { }
            return false;
        }
        public bool SelectedNode
        {
            get
            {
                return IsLocalSelected() || IsRemoteSelected();
            }
            // The getter is true if either column is checked, but the setter writes only the local
            // cell; the remote cell is written through SelectedRemoteNode.
            set
            {
                this.Cells[CID_LOCAL].Value = value;
            }
        }

        public bool SelectedRemoteNode
        {
            get { return IsRemoteSelected(); }
            set { this.Cells[CID_REMOTE].Value = value; }
        }
        public ICamera GetCameraObject()
        {
            return this.camera;
        }

        #region INodeCamera Members

        ICamera INodeCamera.Camera
        {
            get { return this.camera; }
        }
        /// <summary>
        /// Yields null when the parent row does not implement INodeDevice.
        /// </summary>
        public INodeDevice ParentNode
        {
            get { return this.Parent as INodeDevice; }
        }

        #endregion
    }
}
