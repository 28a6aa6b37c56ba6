/*
 * A device row whose child rows are camera nodes, one for each camera the device reports, built
 * when the base class asks for subnodes. Devices that are not video devices, or that have no
 * camera list, get an empty list.
 */
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes;
using System.Collections.Generic;

namespace Quasaren.Net.ApplicationServers.Nodes
{
    public class DeviceNodeAS : DeviceNode
    {
        public DeviceNodeAS(IDevice dev, TreeGridView view) : base(dev, view)
        {
        }

        protected override List<TreeGridNode> CreateSubnodes()
        {
            List<TreeGridNode> cameraNodes = new List<TreeGridNode>();
            if (Device is IDeviceVideo && ((IDeviceVideo)Device).Cameras != null)
            {
                foreach (ICamera camera in ((IDeviceVideo)Device).Cameras)
                {
                    // file player channels get no node
                    if (camera is IFilePlayerChannel) continue;

                    // Each node loads the camera's settings into its cells as it is built.
                    CameraNode cameraNode = new CameraNode(camera, TreeGridView);

                    if (cameraNode != null)
                        cameraNodes.Add(cameraNode);
                }
            }
            return cameraNodes;
        }





    }
}
