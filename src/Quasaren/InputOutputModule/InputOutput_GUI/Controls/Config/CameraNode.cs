/*
 * A tree-grid row for one camera, shown under a device row, whose first cell displays a check
 * flag. Checking a camera also checks its parent DeviceNode if that is still unchecked. Unchecking
 * it asks the parent to recount its checked children, and the parent clears its own flag when none
 * are left.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.Common.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    public class CameraNode : TreeGridNodeCamera, INodeCheck
    {
        private ICamera camera;
        private TreeGridView ownerTreeGrid;

        public CameraNode(ICamera _camera, TreeGridView owner)
            : base(_camera, owner)
        {
            camera = _camera;
            ownerTreeGrid = owner;
            
            
            // The check field is still false here, so every new camera row starts unchecked.
            Cells[0].Value = check;
        }

        private bool check;
        public bool Check 
        { 
            get { return check; }
            set 
            { 
                check = value;
                Cells[0].Value = check;

                DeviceNode parent = Parent as DeviceNode;
                if (parent != null)
                {
                    if (check && !parent.Check) parent.Check = check;
                    if (!check) parent.CountSelected();
                }
            }
        }


        #region IQuasarenObject Members

        public int QuasarenId
        {
            get { return camera.QuasarenId; }
            set { }
        }

        #endregion
    }
}
