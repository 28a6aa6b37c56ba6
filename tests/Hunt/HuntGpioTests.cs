using System.Collections.Generic;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices.Hunt.HuntIP;
using Quasaren.Tests.Net;
using Xunit;

namespace Quasaren.Tests.Hunt
{
    using Root = global::Quasaren.Common.Root;
    using DIO = global::Quasaren.Common.Base.DIO.DIO;

    /// <summary>
    /// A Hunt camera on 127.0.0.1 answering its CGI pages (GetCameraType, GetVer, GetMAC,
    /// GetMultimedia, GetIO, SetIO) as "name=value&lt;br&gt;" lines: connecting reads its outputs'
    /// states into the device's outputs, and switching an output asks the camera to.
    /// </summary>
    [Collection("Root")]
    public class HuntGpioTests
    {
        [Fact]
        public void ConnectingReadsTheOutputsAndSwitchingOneAsksTheCamera()
        {
            var outputs = new[] { "0", "1" };
            var asked = new List<string>();
            using (var camera = new LoopbackDevice(context =>
            {
                string page = context.Request.Url.AbsolutePath;
                lock (asked) asked.Add(context.Request.Url.PathAndQuery);
                string answer = "";
                if (page == "/GetCameraType.cgi")
                    answer = "CameraType=71<br>Device=0<br>VideoNum=2<br>AudioNum=1<br>IO_InputNum=1<br>IO_OutputNum=2<br>" +
                        "Resolution1=1280x720<br>CodecType1=h264<br>Resolution2=640x360<br>CodecType2=h264<br>Ptz=0<br>";
                else if (page == "/GetVer.cgi")
                    answer = "Version=1.0.2<br>";
                else if (page == "/GetMAC.cgi")
                    answer = "LMAC_address=00:1B:9D:00:12:34<br>";
                else if (page == "/GetMultimedia.cgi")
                    answer = "Mode=h264<br>Video_Size=1280x720<br>Stream_Mode=0<br>";
                else if (page == "/GetIO.cgi")
                    answer = "Output1=" + outputs[0] + "<br>Output2=" + outputs[1] + "<br>";
                else if (page == "/SetIO.cgi")
                {
                    string[] set = context.Request.Url.Query.TrimStart('?').Split('=');
                    outputs[int.Parse(set[0].Substring("Output".Length)) - 1] = set[1];
                    answer = "OK";
                }
                LoopbackDevice.Write(context, answer);
            }))
            {
                var oldRoot = Root.BaseQuasarenRoot;
                Root.BaseQuasarenRoot = null;
                IDeviceIP device = HuntCreator.CreateDevice(new AddressIP("127.0.0.1:" + camera.Port), DeviceType.NvIP_TC5401C_MPX2);
                try
                {
                    Assert.Equal(ReturnCode.OK, device.Connect());

                    Assert.Equal(2, device.DIO.Outputs.Count);
                    Assert.False(((DIO)device.DIO.Outputs[0]).Value);
                    Assert.True(((DIO)device.DIO.Outputs[1]).Value);

                    device.SetOutput(0, true);

                    Assert.Contains("/SetIO.cgi?Output1=1", asked);
                    Assert.Equal("1", outputs[0]);
                    Assert.True(((DIO)device.DIO.Outputs[0]).Value);
                }
                finally
                {
                    device.Disconnect();
                    Root.BaseQuasarenRoot = oldRoot;
                }
            }
        }
    }
}
