using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// A tree node that stands for a camera (stream) of a device.
    /// </summary>
    public interface INodeCamera
    {
        ICamera Camera { get; }

        /// <summary>
        /// The node of the camera's device, null when the parent is not a device node.
        /// </summary>
        INodeDevice ParentNode { get; }
    }
}
