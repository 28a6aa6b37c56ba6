using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Map.Maps;
using Quasaren.Map.Maps.Elements;
using Quasaren.Map.Maps.Node;
using Quasaren.Root;
using Seldelor.Utilities.Serializers;
using Xunit;

namespace Quasaren.Tests.Maps
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// A map as the editor (EditMap) saves it, opened for viewing over the program's root. The
    /// map windows and the viewer's control hold the WPF file dialogs (ViewBaseElement through
    /// FormHint), which don't load on Mono, so the file is written and read the way EditMap.Save
    /// and ViewMap.LoadPath do, and the map is taken in the way ViewMapControl.CurrentRoot does.
    /// </summary>
    [Collection("Root")]
    public class MapViewTests
    {
        /// <summary>An IP camera of the root that answers to its stream path; nothing to talk to.</summary>
        class PathChannel : CameraChannel, IMediaPath
        {
            public PathChannel(IDevice owner) : base(owner, 0) { }
            protected override ReturnCode FillBuffer() => ReturnCode.Ok;
            public string Path { get; set; }
            public string FullPath => Path;
            public List<string> AvailablePaths => new List<string> { Path };
        }

        class PathEncoder : VideoEncoderIP
        {
            public PathEncoder() : base(null, 1) { }
            protected override ICamera CreateDefaultCamera() => new PathChannel(this);
        }

        [Fact]
        public void SavedMapOpensWithItsLevelsAndFindsItsCamera()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                PathEncoder encoder = new PathEncoder { Visible = true };
                PathChannel channel = (PathChannel)encoder.Cameras[0];
                channel.Path = "rtsp://127.0.0.1/door";
                Assert.True(root.Devices.Add(encoder, -1, false));
                // The user's group is given the camera, so the element on the map shows it.
                DevicesSaver granted = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver;
                Assert.True(granted.AddDevice(encoder.QuasarenId));
                granted.AddElement(encoder.QuasarenId, channel.QuasarenId);

                // The editor's tree: a site with one floor, a camera placed on the floor.
                LevelElement site = new LevelElement { BaseName = "Site" };
                LevelElement floor = new LevelElement { BaseName = "Floor 1" };
                site.AddLavel(floor);
                floor.CalsavexElements.Add(new CameraElement { Path = channel.Path, X = 40, Y = 30 });

                string file = Path.Combine(folder, "site.map");
                using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.ReadWrite))
                    new Serializer(Constants.SerializationMethod).Serialize(fs, new MapConfig { Levels = site });
                MapConfig read;
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    read = new Serializer(SerializationMethod.Xml).Deserialize<MapConfig>(fs, false);

                // What ViewMapControl.CurrentRoot does with the map: the tree over its levels, then
                // the binding of its elements to the root's devices.
                BaseNode siteNode = new BaseNode();
                siteNode.Element = read.Levels;
                read.Levels.SetQuasarenRoot(root, null);

                BaseNode floorNode = Assert.IsType<BaseNode>(siteNode.Nodes.Cast<TreeNode>().Single());
                Assert.Equal(new[] { "Site", "Floor 1" }, new[] { siteNode.Text, floorNode.Text });
                CameraElement camera = Assert.IsType<CameraElement>(floorNode.Element.CalsavexElements.Single());
                Assert.Equal(new[] { 40, 30 }, new[] { camera.X, camera.Y });
                Assert.Same(channel, camera.Camera);
                Assert.True(camera.Visible);
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
