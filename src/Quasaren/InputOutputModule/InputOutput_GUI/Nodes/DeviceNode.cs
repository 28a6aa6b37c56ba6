/*
 * Builds the device-and-camera tree used for picking cameras, with each row's check box in column
 * 0. Checking a camera ticks its device row, and unchecking one asks the device row to clear
 * itself if no camera remains checked. A device row pushes its state down to its children only
 * when Clicked was set before the Check assignment. That assignment consumes the flag, so checks
 * coming up from a camera do not cascade back down.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Pos.Interfaces;
using System.Collections.Generic;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class DeviceNode : TreeGridNodeDev, INodeCheck
    {
        IDevice device;
       
        public IDevice Device
        {
            get { return device; }
            set { device = value; }
        }

        bool clicked;

        public bool Clicked { get => clicked; set => clicked = value; }
      

        public DeviceNode(IDevice device_in, TreeGridView owner)
            : base(device_in, owner)
        {
            this.device = device_in;
     
          // The formatted address is appended after whatever the name cell already holds, and a
          // null cell value contributes nothing. GetFormattedAddress receives null when the device
          // is not an IDeviceIP.
          cellName.Value = cellName.Value?.ToString() + DeviceIP.GetFormattedAddress(device as IDeviceIP);
            Cells[0].Value = check;
        }

        bool check;

        public bool Check
        {
            get
            {
                return check;
            }
            set
            {
                
               check = value;
               Cells[0].Value = check;


                if (clicked)
                {
                    clicked = !clicked;
                    foreach (TreeGridNode item in Nodes)
                    {
                        if (item is INodeCheck)
                            ((INodeCheck)item).Check = check;
                    }
                }
            }
        }

        /// <summary>
        /// This method only ever clears the device row, never ticks it. It writes the field
        /// directly rather than through Check, so no cascade to the children runs. With two cameras
        /// where one is still checked, allselected is 1 and the row stays ticked.
        /// </summary>
        public void CountSelected()
        {
            int allselected = 0;
            foreach (TreeGridNode node in Nodes)
            {
                if (node is INodeCheck && (node as INodeCheck).Check)
                {
                    allselected++;
                }
            }

            if (allselected == 0)
            {
                this.check = false;
                Cells[0].Value = check;
            }
        }

        public int QuasarenId
        {
            get
            {
                // Reads through the Device property, so it throws when no device was given.
                return Device.QuasarenId;
            }

            set
            {

            }
        }

        protected override List<TreeGridNode> CreateSubnodes()
        {
            return null;

        }
    }

    public class CameraNode : TreeGridNodeCamera, INodeCheck
    {
        ICamera camera;
        private bool check;
        TreeGridView ownerTreeGrid;

        public CameraNode(ICamera _camera, TreeGridView owner) : base(_camera, owner)
        {
            camera = _camera;
            ownerTreeGrid = owner;
            Cells[0].Value = check;
        }

        public bool Check
        {
            get
            {
                return check;
            }
            set
            {
                check = value;
                Cells[0].Value = check;

                if (Parent as DeviceNode != null)
                {
                    var par = ((DeviceNode)this.Parent);

                    if (check && !par.Check)
                    {
                        par.Check = true;
                    }

                    if (!check)
                    {
                        par.CountSelected();
                    }
                }
            }
        }

        public int QuasarenId
        {
            get
            {
                return camera.QuasarenId;
            }
            set
            {
            }
        }
    }
}
