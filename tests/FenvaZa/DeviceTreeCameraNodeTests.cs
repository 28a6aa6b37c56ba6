using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Xunit;

namespace Quasaren.Tests.FenvaZa
{
    /// <summary>
    /// The device tree of the device list: an IP encoder's row holds a row for each of its cameras,
    /// showing the camera's name and its state icons.
    /// </summary>
    public class DeviceTreeCameraNodeTests
    {
        [Fact]
        public void CameraRowUnderTheDeviceShowsTheCameraNameAndItsLiveIcon()
        {
            LocalEncoder device = new LocalEncoder(1) { Name = "entrance" };
            CameraChannel camera = (CameraChannel)device.Cameras[0];
            camera.Name = "door";
            camera.State = ECameraState.Classic;
            camera.IsWatching = true;
            // The tree leaves out what the user may not see (objects are shown to admins).
            device.Visible = true;
            camera.Visible = true;

            using (DeviceTreeGridView grid = new DeviceTreeGridView())
            {
                TreeGridColumn colName = new TreeGridColumn();
                grid.Columns.Add(colName);
                grid.Columns.Add(new TreeGridImagesColumn { Name = "colState" });

                Assert.True(DeviceTreeGridView.BuildNodes(new List<IDevice> { device }, colName));

                TreeGridNodeDev deviceRow = Assert.IsAssignableFrom<TreeGridNodeDev>(grid.Nodes.Single());
                Assert.Equal("entrance", deviceRow.CellName.Value);
                TreeGridNodeCamera cameraRow = deviceRow.Nodes.OfType<TreeGridNodeCamera>().Single();
                Assert.Same(camera, cameraRow.Camera);
                Assert.Equal("door", cameraRow.CellName.Value);

                TreeGridCameraImagesCell icons = Assert.IsType<TreeGridCameraImagesCell>(cameraRow.CellState);
                Assert.Equal(EImagesBoxState.Active, icons.GetState(TreeGridCameraImagesCell.EItems.PlayLive));
                Assert.Equal(EImagesBoxState.Idle, icons.GetState(TreeGridCameraImagesCell.EItems.Rec));
            }
        }

        [Fact]
        public void AlarmPanelRowDrawsItsDeviceStatusIcons()
        {
            using (DeviceTreeGridView grid = new DeviceTreeGridView())
            {
                grid.Columns.Add(new TreeGridColumn { Name = "colName" });
                grid.Columns.Add(new TreeGridImagesColumn { Name = "colState" });

                TreeGridNodeAlarmCentral panelRow = new TreeGridNodeAlarmCentral(new DeviceCentral(), grid);
                grid.Nodes.Add(panelRow);

                // The connected and error icons are in the list the cell draws.
                Assert.Equal(2, panelRow.CellState.Images.Count);
            }
        }
    }

    // An IP encoder and its channel: the project's own base classes, with nothing to talk to.
    internal class LocalEncoder : VideoEncoderIP
    {
        public LocalEncoder(int channels) : base(null, channels) { }
        protected override ICamera CreateDefaultCamera() => new LocalChannel(this);
    }

    internal class LocalChannel : CameraChannel
    {
        public LocalChannel(IDevice owner) : base(owner, 0) { }
        protected override ReturnCode FillBuffer() => ReturnCode.Ok;
    }
}
