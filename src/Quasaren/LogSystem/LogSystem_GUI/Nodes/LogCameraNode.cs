using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.LogSystem.LogSystem_GUI.Nodes;

/// <summary>
/// Camera row of the log filter's device tree, under its LogDeviceNode. Check is the row's tick.
/// </summary>
public class LogCameraNode : TreeGridNodeQuasarenItem<ICamera>
{
    public LogCameraNode(ICamera camera, TreeGridView owner)
        : base(camera, owner)
    {
        Camera = camera;
    }

    public ICamera Camera { get; }

    public bool Check { get; set; }
}
