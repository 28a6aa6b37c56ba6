/*
 * Shows a stream supervisors engine as a removable, device-type row in the tree grid. The base
 * constructor first fills the name, description and index cells from the engine, then this
 * constructor sets the row's flags, and no child rows are built.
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
    public class TreeGridNodeStreamSupervisors : TreeGridNodeQuasarenItem<IStreamSupervisorsNodeEngine>
    {
        protected DateTime lastRebuildRequest;
        protected DateTime lastRebuild;

        static TreeGridNodeStreamSupervisors()
        {
            // Translation is requested for the TreeGridNodeDeviceIP type, and the shared
            // "TreeGridNodeDev" icon key is used.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP));

            // icons
            ImageDeviceList.Images.Add("TreeGridNodeDev", global::Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        bool initIONode = true;
        /// <summary>
        /// initIO is optional and defaults to true.
        /// </summary>
        public TreeGridNodeStreamSupervisors(IStreamSupervisorsNodeEngine device, TreeGridView owner, bool initIO = true)
            : base(device, owner)
        {
            initIONode = initIO;
            CanRemove = true;
            NodeType = TreeGridNodeType.Device;
            // The request time starts at construction time rather than at a config stamp.
            lastRebuildRequest = DateTime.Now;
        }
    }
}
