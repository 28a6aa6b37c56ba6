using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// A tree node that stands for a device.
    /// </summary>
    public interface INodeDevice
    {
        IDevice Device { get; }
    }
}
