using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using System;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Tree node of the action counters engine in the input/output tree, a device-style row like
    /// the stream supervisors one.
    /// </summary>
    public class TreeGridNodeActionCounter : TreeGridNodeQuasarenItem<IActionCounterNodeEngine>
    {
        protected DateTime lastRebuildRequest;

        static TreeGridNodeActionCounter()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP));

            // icons
            ImageDeviceList.Images.Add("TreeGridNodeDev", global::Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        bool initIONode = true;
        public TreeGridNodeActionCounter(IActionCounterNodeEngine device, TreeGridView owner, bool initIO = true)
            : base(device, owner)
        {
            initIONode = initIO;
            CanRemove = true;
            NodeType = TreeGridNodeType.Device;
            lastRebuildRequest = DateTime.Now;
        }
    }
}
