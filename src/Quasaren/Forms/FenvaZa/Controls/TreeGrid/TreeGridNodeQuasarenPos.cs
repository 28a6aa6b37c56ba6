/*
 * Tree node for an IPosEngineList, built on the generic TreeGridNodeQuasarenItem. Each instance is
 * marked removable, typed as a device node and stamped with its creation time as the last rebuild
 * request. The static constructor registers the shared device image once.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using System;
    using System.Windows.Forms;
    using Quasaren.Globalizator;
    using Quasaren.Common.Interfaces;
    using static Quasaren.Common.Root;
    using Quasaren.Common.Interfaces.Devices;
    using Quasaren.Forms.NBase_GUI.Controls.Menu;
    using Quasaren.Common.Properties;
    using Quasaren.Common.Static;
    using Quasaren.Common.Interfaces.Devices.IP;
    using Quasaren.Common.Base.DIO;
    using Quasaren.Common;
    using Seldelor.Utilities;
    using Quasaren.Common.Net;


    public class TreeGridNodeQuasarenPos : TreeGridNodeQuasarenItem<IPosEngineList>
    {
        protected DateTime lastRebuildRequest;
        protected DateTime lastRebuild;

        /// <summary>
        /// Runs once per type. It registers the device image under the key "TreeGridNodeDev" in the
        /// shared ImageDeviceList. TreeGridNodeQuasarenPosEngine adds the same key too.
        /// </summary>
        static TreeGridNodeQuasarenPos()
        {
            Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP), "");
            TreeGridNode.ImageDeviceList.Images.Add("TreeGridNodeDev", Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        /// <summary>
        /// The two-argument form passes initIO as true.
        /// </summary>
        public TreeGridNodeQuasarenPos(IPosEngineList device, TreeGridView owner) : this(device, owner, true)
        {
        }

        private bool initIONode = true;
        public TreeGridNodeQuasarenPos(IPosEngineList device, TreeGridView owner, bool initIO)
          : base(device, owner)
        {
            initIONode = initIO;

            CanRemove = true;

            NodeType = TreeGridNodeType.Device;
            // lastRebuild is not set here and keeps its default of DateTime.MinValue, so it stays
            // earlier than lastRebuildRequest until something updates it.
            this.lastRebuildRequest = DateTime.Now;
        }
    }
}
