using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    /// <summary>
    /// Camera row of the camera pickers (<see cref="CtrlCfgCamera"/>, <see cref="CtrlCameraStream"/>),
    /// with its check box in column 0 under a <see cref="DeviceNode"/>.
    /// </summary>
    public class CameraNode : TreeGridNodeCamera, INodeCheck
    {
        private ICamera camera;
        private bool check = false;

        public CameraNode(ICamera camera_in, TreeGridView owner)
            : base(camera_in, owner)
        {
            camera = camera_in;
            Cells[0].Value = check;
        }

        /// <summary>
        /// Ticking a camera ticks its device row (without passing the tick on to the other
        /// cameras); unticking lets the device row untick itself when no camera is left ticked.
        /// </summary>
        public bool Check
        {
            get => check;
            set
            {
                check = value;
                Cells[0].Value = check;

                if (Parent is DeviceNode device)
                {
                    if (check && !device.Check)
                        device.Check = true;
                    if (!check)
                        device.CountSelected();
                }
            }
        }

        /// <summary>
        /// The id always comes from the camera, so assignments are ignored.
        /// </summary>
        public int QuasarenId { get => camera.QuasarenId; set { } }
    }
}
