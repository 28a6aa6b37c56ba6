/*
 * Represents one camera as a tree-grid row with a local and a remote selection column. The
 * constructor starts the local column as a painted empty cell. It swaps in a toggling checkbox
 * when the camera has a non-empty record root folder, or is a remote recorder whose remote record
 * info says it records. Selection is read back as a boxed boolean true. Null, non-boolean or
 * missing cells count as unselected.
 */
using System;
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Devices;
using Quasaren.Common.Interfaces;
using AviBackup_GUI.Nodes;

namespace AviBackup_GUI
{
    public class CameraNode : TreeGridNodeQuasarenItem<ICamera>, ICameraNode, INodeCamera
    {
        private ICamera camera = null;

        private TreeGridView ownerTreeGrid;

        /// <summary>
        /// Column indexes come from the hosting control, so the node and the grid agree on column
        /// order.
        /// </summary>
        private static int CID_LOCAL { get { return Controls.AviBackup.CID_LOCAL; } }
        private static int CID_REMOTE { get { return Controls.AviBackup.CID_REMOTE; } }
        private static int CID_CAMERA { get { return Controls.AviBackup.CID_CAMERA; } }


        public ICamera Camera
        {
            get { return camera; }
        }

        public CameraNode(ICamera _camera, TreeGridView owner) : base(_camera, owner)
        {
            camera = _camera;
            if (camera != null)
            {
            }

            ownerTreeGrid = owner;

            Cells[CID_LOCAL] = new CheckBoxEmptyCell();
            if (camera.Record.RootFolder != null && camera.Record.RootFolder != "")
                Cells[CID_LOCAL] = new CheckBoxCell();

            IRemoteRecorder remRecorder;
            remRecorder = _camera as IRemoteRecorder;
            if (remRecorder != null)
            {
                if (remRecorder.RemoteRecordInfo != null)
                {
                    if (remRecorder.RemoteRecordInfo.IsRecord)
                        Cells[CID_LOCAL] = new CheckBoxCell();
                }
            }
        }


        #region Public Methods
        /// <summary>
        /// Only a boxed bool true counts. Null, any other type, or an index the row lacks (the
        /// exception is caught) gives false.
        /// </summary>
        public bool IsLocalSelected()
        {
            try
            {
                if (Cells[CID_LOCAL].Value == null) return false;
                if ((Cells[CID_LOCAL].Value is Boolean) == false) return false;
                if ((bool)Cells[CID_LOCAL].Value == true) return true;
            }
            catch
            {
                // cell didn't exists
            }

            return false;
        }
        public bool IsRemoteSelected()
        {
            try
            {
                if (Cells[CID_REMOTE].Value == null) return false;
                if ((Cells[CID_REMOTE].Value is Boolean) == false) return false;
                if ((bool)Cells[CID_REMOTE].Value == true) return true;
            }
            catch
            {
                // cell didn't exists
            }

            return false;
        }


        #endregion Public Methods

        #region ICameraNode Members

        /// <summary>
        /// The getter is true when either column is ticked, but the setter writes only the local
        /// column. So setting false while the remote box is ticked still reads back true.
        /// </summary>
        public bool SelectedNode
        {
            get { return IsLocalSelected() || IsRemoteSelected(); }
            set { Cells[CID_LOCAL].Value = value; }
        }

        public bool SelectedRemoteNode
        {
            get { return IsRemoteSelected(); }
            set { Cells[CID_REMOTE].Value = value; }
        }


        #endregion

        #region INodeCamera Members

        public ICamera GetCameraObject()
        {
            return camera;
        }

        ICamera INodeCamera.Camera
        {
            get { return camera; }
        }

        public INodeDevice ParentNode
        {
            get { return Parent as INodeDevice; }
        }

        #endregion
    }
}
