/*
 * A tree-grid row for one device, parent of rows such as CameraNode, whose first cell shows a
 * check flag. The name cell gets the device's formatted address appended. Setting Check pushes the
 * value down to every INodeCheck child only while Clicked is set, and it clears Clicked, so each
 * click propagates once. Changes driven by a child, made with Clicked false, update only this row.
 * CountSelected clears the flag when no child is checked any more. CreateSubnodes returns null.
 */
using Quasaren.Common.Interfaces.Devices;

using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using System.Collections.Generic;
using Quasaren.Devices;
using Quasaren.Common.Interfaces;
using IDeviceIP= Quasaren.Common.Interfaces.Devices.IP.IDeviceIP;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    public class DeviceNode : TreeGridNodeDev, INodeCheck
    {
        private IDevice device;
        public IDevice Device
        {
            get { return device; }
            set { device = value; }
        }

        public DeviceNode(IDevice device_in, TreeGridView owner)
            : base(device_in, owner)
        {
            device = device_in;

            TreeGridCell cell = cellName;
            // device as IDeviceIP is null for devices that are not IP devices; the result is
            // appended to the name already in the cell.
            cell.Value += DeviceIP.GetFormattedAddress(device as IDeviceIP);

            Cells[0].Value = check;
        }

        private bool clicked = false;
        public bool Clicked
        {
            get { return clicked; }
            set { clicked = value; }
        }

        private bool check = false;
        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                Cells[0].Value = check;

                if (clicked)
                {
                    // Clearing the flag before the loop means a later Check assignment without a
                    // new click updates this row only.
                    clicked = !clicked;
                    foreach (TreeGridNode node in this.Nodes)
                    {
                        INodeCheck nodecheck = node as INodeCheck;
                        if(nodecheck != null) nodecheck.Check = check;
                    }
                }
            }
        }

        public void CountSelected()
        {
            int count = 0;
            foreach (TreeGridNode node in Nodes)
            {
                INodeCheck nodecheck = node as INodeCheck;
                if (nodecheck != null && nodecheck.Check) count++;
            }

            if (count == 0)
            {
                // Writes the field, not the property, so children are not touched; with one or
                // more checked children the row stays as it is.
                check = false;
                Cells[0].Value = check;
            }
        }

        #region IQuasarenObject Members

        public int QuasarenId
        {
            get { return device.QuasarenId; }
            set { }
        }

        #endregion

        protected override List<TreeGridNode> CreateSubnodes()
        {
            return null;
        }
    }
}
