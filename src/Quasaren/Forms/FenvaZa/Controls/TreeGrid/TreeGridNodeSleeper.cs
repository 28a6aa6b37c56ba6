/*
 * Childless device-type row for an ISleeper object. The base class fills its name, description and
 * index cells. The static constructor translates static strings and registers the device icon once
 * per type. Instances are removable and keep their creation time as the rebuild-request time.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Globalizator;
using System;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Tree node class for devices.
    /// 
    /// Uses actual <see cref="IQuasarenDevice"/> to work with device.
    /// </summary>
    public class TreeGridNodeSleeper : TreeGridNodeQuasarenItem<ISleeper>
    {
        protected DateTime lastRebuildRequest;
        protected DateTime lastRebuild;

        static TreeGridNodeSleeper()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP));

            // icons
            ImageDeviceList.Images.Add("TreeGridNodeDev", global::Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }
        /// <summary>
        /// Forwards with initIO set to true.
        /// </summary>
        public TreeGridNodeSleeper(ISleeper sleeper, TreeGridView owner) : this(sleeper, owner, true) { }

        bool initIONode = true;
        public TreeGridNodeSleeper(ISleeper sleeper, TreeGridView owner, bool initIO)
            : base(sleeper, owner)
        {
            initIONode = initIO;
            CanRemove = true;
            NodeType = TreeGridNodeType.Device;
            // Records creation time; nothing in this class reads it.
            lastRebuildRequest = DateTime.Now;
        }
    }
}
