/*
 * Shows a stream group as a removable row whose children are camera nodes, one for each id in the
 * group's StreamIdList. The children are built once in the constructor by looking up each id in
 * the global camera list. The row is numbered from 1 among top-level rows once it is added to the
 * view. No rebuild step exists in this class, so the children stay as built at construction.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Groups;
using Quasaren.Globalizator;
using Quasaren.Vss.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Tree node class for stream groups.
    /// </summary>
    public class TreeGridNodeStreamsGroup : TreeGridNodeQuasarenItem<IStreamsGroup>
    {
        static TreeGridNodeStreamsGroup()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP));


            // icons
            ImageDeviceList.Images.Add("TreeGridNodeDev", global::Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        /// <summary>
        /// Children are created here only; CreateSubnodes is not called again elsewhere in this
        /// class.
        /// </summary>
        public TreeGridNodeStreamsGroup(IStreamsGroup group, TreeGridView owner) : base(group, owner)
        {
            CanRemove = true;
            // Typed as a Quasaren node, not a device, unlike the single-object rows.
            NodeType = TreeGridNodeType.NodeQuasaren;
            List<TreeGridNode> lNodes = CreateSubnodes(group.StreamIdList);
            foreach (TreeGridNode treeGridNode in lNodes)
            {
                Nodes.Add(treeGridNode);
            }
        }

        /// <summary>
        /// Each id is matched against the global camera list by QuasarenId. Unknown ids are
        /// skipped, and for duplicates the first match wins.
        /// </summary>
        protected List<TreeGridNode> CreateSubnodes(List<int> items)
        {
            var nodes = new List<TreeGridNode>();
            try
            {
                foreach (int item in items)
                {
                    // Fetches the camera list again for every id. For ids [5, 7, 5] with only
                    // camera 5 present, two nodes for camera 5 are produced and 7 is dropped.
                    var cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraList().Where(a => a.QuasarenId == item).FirstOrDefault();
                    if (cam != null)
                    {
                        var node = CreateCameraNode(cam);

                        if (node != null)
                            nodes.Add(node);
                    }
                }
            }
            catch (Exception)
            {
            }
            // After an exception this holds only the cameras found before the failure.
            return nodes;
        }
        /// <summary>
        /// Called from the constructor via CreateSubnodes, so an override runs before any derived
        /// constructor body.
        /// </summary>
        public virtual TreeGridNode CreateCameraNode(ICamera camera)
        {
            return new TreeGridNodeCamera(camera, TreeGridView);
        }
        public override void OnAddedToTreeGridView()
        {
            base.OnAddedToTreeGridView();
            // Top-level rows get their 1-based position, so the first root row shows 1.
            if (cellIndex != null && TreeGridView != null && Parent.IsRoot)
                cellIndex.Value = TreeGridView.Nodes.IndexOf(this) + 1;
        }
    }
}
