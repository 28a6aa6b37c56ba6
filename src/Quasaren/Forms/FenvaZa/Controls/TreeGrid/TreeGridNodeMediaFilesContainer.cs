/*
 * Folder-style device row for a file player device whose children are media file rows. The
 * inherited rebuild creates one TreeGridNodeMediaFile per channel, plus an I/O node when the
 * device has inputs or outputs. The static constructor registers the folder image under the class
 * name.
 */
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeMediaFilesContainer : TreeGridNodeDev
    {
        public new IFilePlayerDevice Device
        {
            get => base.Device as IFilePlayerDevice;
        }
        static TreeGridNodeMediaFilesContainer()
        {
            TreeGridNode.ImageDeviceList.Images.Add("TreeGridNodeMediaFilesContainer", Quasaren.Forms.FenvaZa.Properties.Resources.folder2);
        }
        public TreeGridNodeMediaFilesContainer(IFilePlayerDevice device, TreeGridView owner)
            : base(device, owner)
        {
        }
        public override TreeGridNode CreateCameraNode(ICamera camera)
        {
            // The cast throws if a camera is not a file channel; RebuildNodes catches and logs
            // that, keeping the children added before it.
            return new TreeGridNodeMediaFile((IFilePlayerChannel)camera, TreeGridView);
        }
    }

}
