/*
 * Camera row in a tree grid that keeps the ICamera it was built from for read access. Its Check
 * flag starts true, and GroupDeviceNode reads it on child rows to set the device row's checkbox.
 */
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class GroupCameraNode : TreeGridNodeCamera
    {

        ICamera camera;

        public ICamera Camera { get { return camera; } }

        private bool check = true;
        public bool Check
        {
            get { return check; }
            set { check = value; }
        }
        public GroupCameraNode(ICamera _camera, TreeGridView owner) : base(_camera,owner)
        {
            camera = _camera;
        }
    }
}
