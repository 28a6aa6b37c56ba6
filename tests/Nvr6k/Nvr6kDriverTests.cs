using System;
using System.IO;
using System.Linq;
using System.Threading;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Devices.Nvr6k;
using Quasaren.Vss.Devices.Nvr6kClient;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Stubs.Nvr6k;
using Xunit;

namespace Quasaren.Tests.Nvr6k
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The 6000-series recorder driver over the client, against the stand-in recorder on
    /// 127.0.0.1: made from its device type as the device factory's creators make it, opened as the
    /// root opens an added device, connected with the user's login. It is driven as a unit, outside
    /// the program's root: the root's watchdog cuts off the root's IP devices within 5 s when the
    /// licence does not cover their points, and there is no licence here.
    /// </summary>
    [Collection("Root")]
    public class Nvr6kDriverTests
    {
        private static T WaitFor<T>(Func<T> value, int milliseconds = 10000) where T : class
        {
            for (int i = 0; i < milliseconds / 100; i++)
            {
                T result = value();
                if (result != null)
                    return result;
                Thread.Sleep(100);
            }
            return value();
        }

        /// <summary>
        /// The test runner loads the library from a shadow copy, where Mono looks for the native
        /// libraries it calls (the stand-in of the recorder's encryption library): they are put
        /// beside it.
        /// </summary>
        private static void NativeLibrariesBesideTheLibrary()
        {
            string shadow = Path.GetDirectoryName(typeof(Nvr6kDev).Assembly.Location);
            string target = Path.Combine(shadow, "libDataEncryptInterface.so");
            if (!File.Exists(target))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libDataEncryptInterface.so"), target);
        }

        [Fact]
        public void TheDriverLogsInListsTheChannelsAndReceivesLiveFrames()
        {
            NativeLibrariesBesideTheLibrary();
            // no program root (another test's root, with its login, would look the recorder up in
            // its list)
            var oldRoot = Root.BaseQuasarenRoot;
            Root.BaseQuasarenRoot = null;
            using (var recorder = new StandInRecorder(2))
            {
                Nvr6kDev device = null;
                try
                {
                    device = Nvr6kDev.Create(AddressIP.Create("127.0.0.1:" + recorder.Port), DeviceType.Nvr6kDevice);
                    device.Login = recorder.User;
                    device.Password = recorder.Password;
                    device.OpenInit(null);

                    Assert.Equal(ReturnCode.OK, device.Connect());
                    Assert.Equal(1, recorder.LoginCount);
                    // a main and a sub stream camera for each of the recorder's channels, named after
                    // it
                    Assert.Equal(4, device.Cameras.Count);
                    Assert.Equal(new[] { "Camera 1", "Camera 1", "Camera 2", "Camera 2" }, device.Cameras.Select(c => c.Name.Substring(0, 8)));
                    Assert.Equal(recorder.SoftwareVersion, device.FirmwareVersion);

                    Nvr6kChn camera = (Nvr6kChn)device.Cameras[2];
                    Assert.Equal(ReturnCode.Ok, camera.PlayLive());
                    // watched, as a video window keeps marking the camera it shows
                    var keyFrame = WaitFor(() =>
                    {
                        camera.IsWatching = true;
                        return camera.GetLastVideoKeyFrame() as DataFrame;
                    });
                    Assert.NotNull(keyFrame);
                    Assert.Equal(FrameType.VideoKeyH264, keyFrame.head.FrameType);
                    Assert.Equal(new byte[] { 0, 0, 0, 1, 0x65 }, keyFrame.data.Take(5).ToArray());
                    Assert.Equal(1920, keyFrame.VideoHeader.Resolution.Width);
                    camera.StopLive();
                }
                finally
                {
                    device?.Disconnect();
                    Root.BaseQuasarenRoot = oldRoot;
                }
            }
        }

        /// <summary>
        /// The client's network configuration call, over the connection the driver makes, asks the
        /// recorder for its network configuration, not for its network status.
        /// </summary>
        [Fact]
        public void TheNetworkConfigurationCallSendsTheNetworkConfigurationQuery()
        {
            NativeLibrariesBesideTheLibrary();
            using (var recorder = new StandInRecorder(1))
            {
                INvr6kClient client = Factory.CreateClient(QuasarenLogger.Instance.Video);
                try
                {
                    Assert.Equal(ConnectionState.Connected, client.Connect("127.0.0.1", recorder.Port, recorder.User, recorder.Password));

                    client.GetNetConfig();

                    lock (recorder.Queries)
                        Assert.Contains("queryNetCfg", recorder.Queries);
                }
                finally
                {
                    client.Disconnect();
                }
            }
        }
    }
}
