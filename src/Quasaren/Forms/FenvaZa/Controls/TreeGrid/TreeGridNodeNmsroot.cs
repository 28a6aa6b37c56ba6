/*
 * Shows an IQuasarenRoot object as a tree-grid row whose children are camera nodes taken from the
 * device's camera list. The constructor builds the children at once. Later, RefreshState asks
 * IsRebuildRequired, which compares the device's ConfigStamp with the stamp saved at the last
 * rebuild and holds back repeat rebuilds for 2 seconds. RebuildNodes then clears Nodes and refills
 * them from CreateSubnodes. Subclasses can pick child node types through the virtual
 * CreateSubnodes and CreateCameraNode.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Globalizator;
using Quasaren.Vss.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Tree node class for devices.
    /// 
    /// Uses actual <see cref="IQuasarenDevice"/> to work with device.
    /// </summary>
    public class TreeGridNodeNmsroot : TreeGridNodeQuasarenItem<IQuasarenRoot>, INodeQuasarenRoot
    {
        protected DateTime lastRebuildRequest;
        protected DateTime lastRebuild;

        /// <summary>
        /// Runs once per type, so the device icon is added to the shared image list under this key
        /// only the first time the class is used.
        /// </summary>
        static TreeGridNodeNmsroot()
        {
            // icons
            ImageDeviceList.Images.Add("TreeGridNodeDev", global::Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        public TreeGridNodeNmsroot(IQuasarenRoot device, TreeGridView owner) : this(device, owner, true) { }

        bool initIONode = true;
        public TreeGridNodeNmsroot(IQuasarenRoot device, TreeGridView owner, bool initIO)
            : base(device, owner)
        {
            initIONode = initIO;
            CanRemove = true;
            NodeType = TreeGridNodeType.Device;
            lastRebuildRequest = device.ConfigStamp;
            RebuildNodes();
        }

        public IQuasarenRoot Device
        {
            get
            {
                return (IQuasarenRoot)nodeObject;
            }
        }

        protected override void CreateCells(IQuasarenRoot obj)
        {
            base.CreateCells(obj);
        }

        public override void UpdateNodeImage()
        {
            base.UpdateNodeImage();
        }

        public virtual TreeGridNode CreateCameraNode(ICamera camera)
        {
            return new TreeGridNodeCamera(camera, TreeGridView);
        }

        /// <summary>
        /// Discards RebuildNodes' success flag for callers that need a method returning nothing.
        /// </summary>
        public void RebuildNodesVoid()
        {
            RebuildNodes();
        }

        /// <summary>
        /// Needs both a changed stamp and a quiet period: if the last rebuild finished at t=10 s, a
        /// new stamp is acted on only once the clock passes t=12 s; until then this stays false and
        /// a later RefreshState picks it up.
        /// </summary>
        public bool IsRebuildRequired
        {
            get
            {
                if (Device.ConfigStamp != lastRebuildRequest)
                {
                    // Avoid rebuilds starting one after another 
                    if (lastRebuild.AddSeconds(2) < DateTime.Now)
                        return true;
                }
                return false;
            }
        }

        public sealed override bool RebuildNodes()
        {
            try
            {
                // The stamp is saved before the children are built, so a failed build is not
                // retried until the stamp changes again, while a stamp change during the build is
                // seen as a new request.
                lastRebuildRequest = Device.ConfigStamp;
                lock (Nodes)
                {
                    Nodes.Clear();
                    try
                    {
                        var nodes = CreateSubnodes();
                        if (nodes != null)
                        {
                            foreach (var node in nodes)
                                Nodes.Add(node);
                        }
                    }
                    finally
                    {
                        // Set in finally so the 2-second hold-back also follows a build that
                        // threw.
                        lastRebuild = DateTime.Now;
                    }
                }
            }
            catch (Exception)
            {
                // By this point Nodes may already be cleared or only partly refilled.
                return false;
            }

            return true;
        }

        protected virtual List<TreeGridNode> CreateSubnodes()
        {
            var nodes = new List<TreeGridNode>();
            // Other device kinds get an empty list, so a rebuild leaves them with no children.
            if (Device is IDeviceVideo) // add cameras only if applicable
                foreach (var cam in ((IDeviceVideo)Device).Cameras)
                {
                    var node = CreateCameraNode(cam);
                    if (node != null)
                        nodes.Add(node);
                    // Camera rows become removable only when the device supports dynamic streams.
                    if (Device is IDynamicStreams)
                        ((TreeGridNodeQuasaren)node).CanRemove = true;
                }

            return nodes;
        }

        public virtual void RefreshValues()
        {
        }

        public override void OnAddedToTreeGridView()
        {
            base.OnAddedToTreeGridView();
            // Numbers top-level rows from 1, so the third root row shows 3.
            if (cellIndex != null && TreeGridView != null && Parent.IsRoot)
                cellIndex.Value = TreeGridView.Nodes.IndexOf(this) + 1;
        }
        public override void RefreshState()
        {
            base.RefreshState();
            if (IsRebuildRequired)
                RebuildNodes();
        }
    }
}
