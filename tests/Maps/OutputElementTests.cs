using System.IO;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using Quasaren.Map.Maps.Elements;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Maps
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// An output placed on a map, bound to the root's IP devices by its address the way
    /// ViewMapControl binds a map it opens and binds again on Find (BaseElements.SetQuasarenRoot).
    /// </summary>
    [Collection("Root")]
    public class OutputElementTests
    {
        /// <summary>An IP device with one camera and one digital output; nothing to talk to.</summary>
        class OutputEncoder : VideoEncoderIP
        {
            class Channel : CameraChannel
            {
                public Channel(IDevice owner) : base(owner, 0) { }
                protected override ReturnCode FillBuffer() => ReturnCode.Ok;
            }

            public OutputEncoder() : base(null, 1) { CreateDIO(0, 1); }
            protected override ICamera CreateDefaultCamera() => new Channel(this);
        }

        [Fact]
        public void DoubleClickAfterTheDeviceLeftItsAddressDoesNotThrow()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                OutputEncoder encoder = new OutputEncoder { Visible = true, Address = AddressIP.Create("127.0.0.1") };
                Assert.True(root.Devices.Add(encoder, -1, false));

                LevelElement floor = new LevelElement { BaseName = "Floor 1" };
                OutputElement output = new OutputElement { Address = "127.0.0.1" };
                floor.CalsavexElements.Add(output);
                floor.SetQuasarenRoot(root, null);
                Assert.Same(encoder, output.DeviceIp);

                // The device is given another address, and the map is bound again (Find).
                encoder.Address = AddressIP.Create("127.0.0.2");
                floor.SetQuasarenRoot(root, null);
                Assert.Null(output.DeviceIp);

                output.DoubleClick();
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
