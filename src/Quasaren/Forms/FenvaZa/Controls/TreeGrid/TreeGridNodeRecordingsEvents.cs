/*
 * Childless device-type row for an IRecordingsEvents object. The name, description and index cells
 * come from the base class. On first use of the type, static strings are translated and the device
 * icon is registered. Each instance is removable and records its creation time as the
 * rebuild-request time.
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
    public class TreeGridNodeRecordingsEvents : TreeGridNodeQuasarenItem<IRecordingsEvents>
    {
        protected DateTime lastRebuildRequest;
        protected DateTime lastRebuild;

        static TreeGridNodeRecordingsEvents()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP));

            // icons
            ImageDeviceList.Images.Add("TreeGridNodeDev", global::Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        /// <summary>
        /// Passes true for initIO, matching the field's default.
        /// </summary>
        public TreeGridNodeRecordingsEvents(IRecordingsEvents recEvents, TreeGridView owner) : this(recEvents, owner, true) { }

        bool initIONode = true;
        public TreeGridNodeRecordingsEvents(IRecordingsEvents recEvents, TreeGridView owner, bool initIO)
            : base(recEvents, owner)
        {
            initIONode = initIO;
            CanRemove = true;
            NodeType = TreeGridNodeType.Device;
            // Holds the creation time; no stamp comparison uses it in this class.
            lastRebuildRequest = DateTime.Now;
        }
    }
}
