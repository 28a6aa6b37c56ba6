using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.IO;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.FenvaZa
{
    /// <summary>
    /// The camera picker of the actions (CtrlCfgCamera) lists the root's devices with their cameras
    /// and ticks the cameras already picked; picking one camera only, the devices have no box.
    /// </summary>
    [Collection("Root")]
    public class CameraPickerTests
    {
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void OnePickTreeTicksThePickedCameraAndGivesTheDevicesNoBox()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                List<ICamera> cameras = new List<ICamera>();
                for (int i = 0; i < 2; i++)
                {
                    LocalEncoder device = new LocalEncoder(1) { Visible = true };
                    device.Cameras[0].Visible = true;
                    Assert.True(root.Devices.Add(device, -1, false));
                    cameras.Add(device.Cameras[0]);
                }
                List<int> picked = new List<int> { cameras[1].QuasarenId };

                using (CtrlCfgCamera picker = new CtrlCfgCamera())
                {
                    picker.InitializeParameter(new CtrlCfgCamera.CfgCamera_Paramiters { checkedCameraLimit = 1 });
                    picker.Initialize(picked);

                    TreeGridView grid = Find<TreeGridView>(picker);
                    List<DeviceNode> deviceRows = grid.Nodes.Cast<DeviceNode>().ToList();
                    Assert.Equal(2, deviceRows.Count);
                    Assert.All(deviceRows, row => Assert.IsType<CheckBoxEmptyCell>(row.Cells[0]));
                    CameraNode[] cameraRows = deviceRows.Select(row => (CameraNode)row.Nodes.Single()).ToArray();
                    Assert.Equal(cameras, cameraRows.Select(row => row.Camera));
                    Assert.Equal(new[] { false, true }, cameraRows.Select(row => row.Check));
                }
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
