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


    /// <summary>
    /// Tree node for a single point-of-sale engine. It is removable and typed as a device node like
    /// TreeGridNodeQuasarenPos.
    /// </summary>
    public class TreeGridNodeQuasarenPosEngine : TreeGridNodeQuasarenItem<IPosEngine>
    {
        protected DateTime lastRebuildRequest;
        protected DateTime lastRebuild;

        /// <summary>
        /// Static setup runs once per type and adds the "TreeGridNodeDev" image into the shared
        /// ImageDeviceList. TreeGridNodeQuasarenPos adds the same key as well.
        /// </summary>
        static TreeGridNodeQuasarenPosEngine()
        {
            Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP), "");
            TreeGridNode.ImageDeviceList.Images.Add("TreeGridNodeDev", Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        /// <summary>
        /// Delegates to the three-argument constructor with initIO set to true.
        /// </summary>
        public TreeGridNodeQuasarenPosEngine(IPosEngine device, TreeGridView owner) : this(device, owner, true)
        {
        }

        private bool initIONode = true;
        public TreeGridNodeQuasarenPosEngine(IPosEngine device, TreeGridView owner, bool initIO)
          : base(device, owner)
        {
            initIONode = initIO;

            CanRemove = true;

            NodeType = TreeGridNodeType.Device;
            // The creation time counts as the first rebuild request. lastRebuild stays at its
            // default value.
            this.lastRebuildRequest = DateTime.Now;
        }
    }
}
