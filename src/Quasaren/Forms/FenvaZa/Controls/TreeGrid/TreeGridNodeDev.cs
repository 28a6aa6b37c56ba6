/*
 * Shows a device as a tree-grid row whose children are one node per camera, for video devices,
 * plus one I/O list node when the device has any digital inputs or outputs. RebuildNodes clears
 * and refills the children under a lock on Nodes, and records the device's ConfigStamp and the
 * time it finished. RefreshState compares the current stamp with the recorded one and rebuilds
 * only when it changed and more than two seconds have passed since the last rebuild. Subclasses
 * change which children appear by overriding CreateCameraNode or CreateSubnodes, while the sealed
 * RebuildNodes keeps the clear, fill and stamp sequence fixed.
 */
using Quasaren.Common;
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Devices;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeDev : TreeGridNodeQuasarenItem<IDevice>, INodeDevice
    {
        /// <summary>
        /// lastRebuildRequest is the ConfigStamp seen when the last rebuild started; lastRebuild is
        /// the local time the last rebuild finished, used to throttle rebuilds.
        /// </summary>
        protected DateTime lastRebuildRequest, lastRebuild;

        static TreeGridNodeDev()
        {
            // The key must equal the class name because UpdateNodeImage in TreeGridNodeQuasaren
            // sets ImageKey to GetType().Name.
            TreeGridNode.ImageDeviceList.Images.Add("TreeGridNodeDev", Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
        }

        #region Public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeGridNodeDev"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="owner">The owner.</param>
        public TreeGridNodeDev(IDevice device, TreeGridView owner)
            : this(device, owner, true, true)
        {
        }

        /// <summary>
        /// True when the device has more than two channels, e.g. 4 channels gives true and 2 gives
        /// false; TreeGridNodeDeviceIP uses it to decide whether camera rows collapse to stream
        /// rows.
        /// </summary>
        public static bool IsDualStream(IDevice dev)
        {
            if (dev.ChannelsCount > 2)
                return true;
            else return false;

        }

        /// <summary>
        /// When false, CreateSubnodes leaves out the I/O list child; the constructor assigns it
        /// before calling RebuildNodes so the first build already sees it.
        /// </summary>
        private bool initIONode = true;
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeGridNodeDev"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="initIO">if set to <c>true</c> [init IO].</param>
        /// <param name="rebuildNodes">if set to <c>true</c> [rebuild nodes].</param>
        public TreeGridNodeDev(IDevice device, TreeGridView owner, bool initIO, bool rebuildNodes = true)
            : base(device, owner)
        {
            initIONode = initIO;
            CanRemove = true;
            NodeType = TreeGridNodeType.Device;

            // Passing false lets a subclass set its own fields first and build the children
            // itself, as TreeGridNodeDeviceIPQuasaren does.
            if (rebuildNodes)
            {
                lastRebuildRequest = device.ConfigStamp;
                RebuildNodes();
            }
        }

        public IDevice Device
        {
            get { return nodeObject as IDevice; }
        }

        #endregion
        protected override void CreateCells(IDevice obj)
        {
            base.CreateCells(obj);
        }


        public override void UpdateNodeImage()
        {
            base.UpdateNodeImage();
        }
        /// <summary>
        /// Creates the node of camera.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <returns></returns>
        public virtual TreeGridNode CreateCameraNode(ICamera camera)
        {
            return new TreeGridNodeCamera(camera, TreeGridView);
        }

        public void RebuildNodesVoid()
        {
            RebuildNodes();
        }
        /// <summary>
        /// Example: a rebuild finishes at t=0 and the stamp changes at t=1; this stays false until
        /// t passes 2, then becomes true, so bursts of configuration changes cause at most one
        /// rebuild every two seconds.
        /// </summary>
        public bool IsRebuildRequired
        {
            get
            {
                if(Device.ConfigStamp != lastRebuildRequest)
                {
                    if(lastRebuild.AddSeconds(2) < DateTime.Now) return true;
                }
                return false;
            }
        }

        public override sealed bool RebuildNodes()
        {
            try
            {
                // Captured before building, so a configuration change that lands during the build
                // leaves the stamps unequal and triggers another rebuild later.
                lastRebuildRequest = Device.ConfigStamp;

                // TreeGridNodeDeviceIP event handlers iterate Nodes under the same lock, so they
                // never see a half-filled list.
                lock (Nodes)
                {
                    Nodes.Clear();

                    // A failure while creating children is logged and the node keeps whatever
                    // children were added before it; lastRebuild is still set in finally so the
                    // throttle applies after failures too.
                    try
                    {
                        List<TreeGridNode> nodes = CreateSubnodes();
                        if (nodes != null)
                        {
                            foreach (TreeGridNode node in nodes)
                                Nodes.Add(node);
                        }
                    }
                    catch (Exception e)
                    {
                        global::Quasaren.Common.Root.LogException($"RebuildNodes error: {e}");
                    }
                    finally
                    {
                        lastRebuild = DateTime.Now;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when reading the stamp or clearing Nodes throws, for example when Device
                // is null.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates the subnodes.
        /// </summary>
        /// <returns></returns>
        protected virtual List<TreeGridNode> CreateSubnodes()
        {
           
            // Cameras is copied with ToList before iterating, and a null from CreateCameraNode
            // means that camera gets no row.
            List<TreeGridNode> nodes = new List<TreeGridNode>();
            if (Device is IDeviceVideo)
            {
                foreach (ICamera camera in ((IDeviceVideo)Device).Cameras.ToList())
                {
                    TreeGridNode node = CreateCameraNode(camera);
                    if (node != null) nodes.Add(node);

                }
            }
            // Both flags must hold: initIONode set and at least one input or output, e.g. 0
            // outputs and 2 inputs still adds the I/O node.
            if ( initIONode)
                if (Device != null && Device.DIO.Outputs.Count + Device.DIO.Inputs.Count > 0)
                    nodes.Add(new TreeGridNodeIOList(Device, TreeGridView));
            return nodes;
        }

        public virtual void RefreshValues()
        {
        }


        public override void OnAddedToTreeGridView()
        {
            base.OnAddedToTreeGridView();
            // Only top-level device rows get a 1-based ordinal in the index cell, e.g. the third
            // root child shows 3.
            if (cellIndex != null)
                if (TreeGridView != null)
                    if (Parent.IsRoot)                  //устанавливаем порядковый номер
                     cellIndex.Value = TreeGridView.Nodes.IndexOf(this) + 1;
        }

        /// <summary>
        /// This is the periodic path where the two-second rebuild throttle takes effect.
        /// </summary>
        public override void RefreshState()
        {
            base.RefreshState();
            if (IsRebuildRequired)
                RebuildNodes();
        }
    }
}
