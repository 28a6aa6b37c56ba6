/*
 * Childless device-type row for an IRecorderInfo object. The base class fills the name,
 * description and index cells. Its static constructor translates static strings and registers the
 * device icon. The constructor marks the row removable and records the current time as the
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
    public class TreeGridNodeRecordStatusInfo : TreeGridNodeQuasarenItem<IRecorderInfo>
    {
        protected DateTime lastRebuildRequest;
        protected DateTime lastRebuild;

        static TreeGridNodeRecordStatusInfo()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP));

            // icons
            ImageDeviceList.Images.Add("TreeGridNodeDev", global::Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        bool initIONode = true;
        /// <summary>
        /// With initIO left out, the value defaults to true.
        /// </summary>
        public TreeGridNodeRecordStatusInfo(IRecorderInfo device, TreeGridView owner,
            bool initIO = true)
            : base(device, owner)
        {
            initIONode = initIO;
            CanRemove = true;
            NodeType = TreeGridNodeType.Device;
            // Seeded with the current time rather than with a configuration stamp.
            lastRebuildRequest = DateTime.Now;
        }
    }
}
