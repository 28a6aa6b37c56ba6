/*
 * Device row in a tree grid whose checkbox follows its camera child rows. ChildNodesChecked ticks
 * the row only when the number of checked children equals the device's channel count.
 * ChildNodeChecked ticks it when at least one child is checked. Both store the result in the Check
 * flag and the Column_checkbox cell.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class GroupDeviceNode : TreeGridNodeDev
    {
        private bool check = true;
        private bool allNodesChecked = false;
        private bool oneNodeChecked = false;
        public GroupDeviceNode(IDevice device_in, TreeGridView owner) : base(device_in, owner)
        {
        }

        public bool Check
        {
            get { return check; }
            set { check = value; }
        }
        /// <summary>
        /// The setter also copies the value into Check, so Check mirrors the last all-children
        /// result.
        /// </summary>
        public bool AllNodesChecked
        {
            get { return allNodesChecked; }
            set
            {
                allNodesChecked = value;
                Check = allNodesChecked;
            }
        }

        /// <summary>
        /// Writes the check field directly, which matches AllNodesChecked going through the Check
        /// property.
        /// </summary>
        public bool OneNodeChecked
        {
            get { return oneNodeChecked; }
            set
            {
                oneNodeChecked = value;
                check = oneNodeChecked;
            }
        }

        public void ChildNodesChecked()
        {
            int i = 0;
            // The foreach casts every child to GroupCameraNode, so each child must be one.
            foreach (GroupCameraNode node in Nodes)
            {
                if (node.Check)
                    i++;
            }
            // With 4 channels and 4 checked children the row is ticked, and with 3 of 4 it is
            // cleared. No children with ChannelsCount 0 also gives a match, so the row is ticked.
            if (i == Device.ChannelsCount)
            {
                AllNodesChecked = true;
                Cells["Column_checkbox"].Value = true;
            }
            else
            {
                AllNodesChecked = false;
                Cells["Column_checkbox"].Value = false;
            }
        }
        /// <summary>
        /// Stops at the first checked child and returns true. With no children, neither the flags
        /// nor the cell change, and the result is false.
        /// </summary>
        public bool ChildNodeChecked()
        {
            bool hasNodes = false;
            foreach (GroupCameraNode node in Nodes)
            {
                hasNodes = true;
                if (node.Check)
                {
                    OneNodeChecked = true;
                    Cells["Column_checkbox"].Value = true;
                    return true;
                }
            }
            if (hasNodes)
            {
                OneNodeChecked = false;
                Cells["Column_checkbox"].Value = false;
            }
            return false;
        }
    }
}
