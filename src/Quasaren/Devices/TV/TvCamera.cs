/*
 * Represents one video stream of a TV device as an ONVIF camera. On construction it picks a stream
 * profile that no sibling camera on the device uses yet. PTZ, iris, preset and lamp requests are
 * turned into TvCgi calls, and lamp commands toggle through the shared lightOn flag. Stream
 * configuration is fetched as XML over HTTP and deserialised into CameraConfig for compression
 * queries. Default fisheye parameters are derived from the current resolution and cached by width
 * in lastMainWeight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using Seldelor.Utilities.Communication;
using Seldelor.Utilities.IO;
using Seldelor.Utilities.Primitives;
using Quasaren.Common;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Devices.CameraApi.TV;
using Quasaren.Common.Devices.CameraApi.TV.Cgi;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Vss.Interfaces;

namespace Quasaren.Devices.TV
{
    [Serializable]
    [XmlType("Camera3000")]
    public class TvCamera : OnvifCamera
    {
        /// <summary>
        /// Width of the resolution the fisheye parameters were last built from;
        /// SetDefaultFisheyeParams returns early while the width is unchanged.
        /// </summary>
        [NonSerialized] protected int lastMainWeight;

        /// <summary>
        /// With a null device, the other constructor skips path selection, so Path keeps whatever
        /// the base sets.
        /// </summary>
        public TvCamera() : this(null, 0)
        {
        }

        [NonSerialized] private List<string> streams = new List<string>();
        /// <summary>
        /// Last explicit lamp command sent by this instance; LampOn and LampOff read it to decide
        /// between a direct command and auto mode.
        /// </summary>
        private bool lightOn = false;

        /// <summary>
        /// Takes the first profile not already used by any camera in device.Cameras, under a lock
        /// on the device. For example, if profile1 is taken, the new camera gets profile2; if every
        /// profile is taken, Path is left unchanged.
        /// </summary>
        public TvCamera(TvDevice device, int id) : base(device, id)
        {
            List<string> paths = AvailablePaths;
            if (paths != null && device != null)
            {
                lock (device)
                {
                    foreach (TvCamera cam in device.Cameras)
                        paths.Remove(cam.Path);
                }

                if (paths.Count > 0) Path = paths[0];
            }
        }

        [XmlIgnore]
        public override List<string> AvailablePaths
        {
            get
            {
                // A fresh list is built on each get, so the constructor can remove entries without
                // affecting later calls.
                List<string> paths = new List<string>
                {
                    "profile1",
                    "profile2"
                };

                // profile4 is offered only when the device reports a thermal model; with no device
                // only two profiles are listed.
                if (Device?.IsThermalModel ?? false) paths.Add("profile4");
                return paths;
            }
        }

        protected override bool AllowMetadata => false;

        public new TvDevice Device
        {
            get { return (TvDevice) base.Device; }
        }

        /// <summary>
        /// Is false when there is no device, because null is compared with this instance.
        /// </summary>
        public bool IsThermalStream
        {
            get => Device?.ThermalStream == this;
        }

        public override string Name
        {
            get
            {
                // A thermal stream takes the first camera's name plus the thermal suffix instead
                // of its own name.
                if (IsThermalStream)
                    return $"{Device?.Cameras.First()?.Name} ({StaticTexts.text_thermal})";
                return base.Name;
            }
            set { base.Name = value; }
        }

        /// <summary>
        /// Requires both that the device implements the alarm interface and that its details report
        /// audio or white-light alarm output; a null anywhere in the chain yields false.
        /// </summary>
        public override bool HasAudioLightIOAlarm
        {
            get
            {
                if (this.Device is ITvAudioLightIOAlarmDevice)
                {
                    if ((this.Device?.Details?.Alarm?.SupportAudioAlarmOut ?? false)
                        || (this.Device?.Details?.Alarm?.SupportWhiteLightAlarmOut ?? false))
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Does nothing unless there is a device with a non-null analytics type list; inputs are
        /// initialised only after the analytics array is rebuilt.
        /// </summary>
        public void InitializeAnalytics()
        {
            if (IsAnalyticsInicializationNecessary && this.Device.AvailableAnalyticsType != null)
            {
                InitializeAnalytics(this.Device.AvailableAnalyticsType);
                base.InitInputs();
            }
        }

        private bool IsAnalyticsInicializationNecessary
        {
            get { return this.Device != null; }
        }

        private void InitializeAnalytics(AnalysisType[] AvailableType)
        {
            if (AvailableType == null) return;
            // Replaces any existing analytics with one entry per available type, in the same
            // order.
            base.Analytics = new Analytics[AvailableType.Length];

            for (int i = 0; i < AvailableType.Length; i++)
                base.Analytics[i].Type = AvailableType[i];
        }

        protected void Iris(IncreaseDecrease direction) => TvCgi.Iris(Device, direction);
        protected string PtzGotoPreset(int id) => TvCgi.PtzGotoPreset(Device, id);
        protected void PtzSetPreset(int id) => TvCgi.ModifyPresetPosition(Device, id);
        protected string PtzRunTrace(int id) => TvCgi.PtzRunTrace(Device, id);
        protected string PtzRunCruise(int id) => TvCgi.PtzRunCruise(Device, id);
        protected string RandomScan() => TvCgi.PtzRunRandomScanOn(Device);
        /// <summary>
        /// The flag is set before the request, so it changes even if the request fails.
        /// </summary>
        protected string LightOn()
        {
            lightOn = true;
            return TvCgi.LightOn(Device);
        }

        protected string LightOff()
        {
            lightOn = false;
            return TvCgi.LightOff(Device);
        }

        protected string LightAuto() => TvCgi.LightAuto(Device);

        [XmlIgnore]
        public List<string> GetCompressionTypeList
        {
            get
            {
                // Returns a copy of the bit-rate type list, or null when there is no device or it
                // is disconnected.
                CameraConfig config = GetConfig();
                if (config != null)
                {
                    List<string> list =
                        new List<string>(config.types.bitRateType);
                    return list;
                }

                return null;
            }
        }

        [XmlIgnore]
        public override string GetCurrentCompressionType
        {
            get
            {
                // Any exception, including the null config returned while disconnected or an Index
                // outside the stream list, falls back to the base value.
                try
                {
                    CameraConfig config = GetConfig();
                    string bitRateType = config.streams.item[Index].bitRateType.Value;
                    return bitRateType;
                }
                catch (Exception)
                {
                    return base.GetCurrentCompressionType;
                }
            }
        }

        CameraConfig GetConfig()
        {
            if (Device == null || !Device.IsConnected) return null;

            // For example, Index 1 requests "<address>/GetVideoStreamConfig/1" with the device
            // credentials.
            string url = string.Format("{0}{1}",
                Device.AddressWithWWWPort,
                "/GetVideoStreamConfig/" + Index);

            string response = HttpAPI.SendRequest(url,
                Device.Credential);
            CameraConfig config = XmlTvConfigDeserialiser(response);

            return config;
        }

        void SetConfig(string xmlData)
        {
            // The XML is saved through DeveloperMenager under "xmlPOST" before the POST, and any
            // failure in either step is swallowed.
            try
            {
                DeveloperMenager.SaveFile(xmlData, "xmlPOST");
                string url = string.Format("{0}{1}",
                    Device.AddressWithWWWPort,
                    "/SetVideoStreamConfig/");
                HttpAPI.SendPOST(url, xmlData, Device.Credential);
            }
            catch (Exception)
            {
            }
        }

        CameraConfig XmlTvConfigDeserialiser(string xmlData)
        {
            // XDocument.Parse throws on malformed XML before the serializer is reached.
            XDocument xdoc = XDocument.Parse(xmlData);
            XmlSerializer serializer = new XmlSerializer(typeof(CameraConfig));
            using (StringReader reader = new StringReader(xmlData))
            {
                CameraConfig configuration =
                    (CameraConfig) serializer.Deserialize(reader);
                return configuration;
            }
        }

        static string TvXmlConfigSerialiser(CameraConfig configuratio)
        {
            XmlSerializer serializer = new XmlSerializer(configuratio.GetType());
            // The namespace set built below is passed to Serialize in place of the serializer's
            // default namespaces.
            StringWriter sw = new Utf8StringWriter();
            XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
            xmlSerializerNamespaces.Add(String.Empty, String.Empty);
            xmlSerializerNamespaces.Add(String.Empty, "http://www.ipc.com/ver10");
            serializer.Serialize(sw,
                configuratio, xmlSerializerNamespaces);
            return sw.ToString();
        }

        /// <summary>
        /// Handled cases return true, iris cases and any unlisted function fall through to the base
        /// handler, and an exception thrown by a handled command returns false.
        /// </summary>
        protected override bool OnPtzFunction(PTZcameraFunction function, int num)
        {
            try
            {
                switch (function)
                {
                    // Iris cases break instead of returning, so the base OnPtzFunction also runs
                    // after the iris command.
                    case PTZcameraFunction.IrisCloser:
                        Iris(IncreaseDecrease.Decrease);
                        break;
                    case PTZcameraFunction.IrisOpener:
                        Iris(IncreaseDecrease.Increase);
                        break;
                    case PTZcameraFunction.RunCruise:
                        PtzRunCruise(num);
                        return true;
                    case PTZcameraFunction.RunTrace:
                        PtzRunTrace(num);
                        return true;
                    case PTZcameraFunction.Preset:
                        PtzGotoPreset(num);
                        return true;
                    case PTZcameraFunction.SetPreset:
                        PtzSetPreset(num);
                        return true;
                    case PTZcameraFunction.Home:
                        // Home is sent as a go-to of preset 95.
                        PtzGotoPreset(95);
                        return true;
                    case PTZcameraFunction.RandomScan:
                        RandomScan();
                        return true;
                    case PTZcameraFunction.LampOn:
                        // With the lamp off, LampOn turns it on; a second LampOn switches to auto
                        // while lightOn stays true, so a following LampOff sends LightOff.
                        if (lightOn)
                            LightAuto();
                        else
                            LightOn();
                        return true;
                    case PTZcameraFunction.LampOff:
                        if (!lightOn)
                            LightAuto();
                        else
                            LightOff();
                        return true;
                    case PTZcameraFunction.FocusNear:
                        FocusAuto();
                        return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return base.OnPtzFunction(function, num);
        }

        /// <summary>
        /// Nudges zoom forward then back by 0.125, each for 50 ms, then stops continuous movement.
        /// </summary>
        protected override void FocusAuto()
        {
            PtzMove(PtzMode, new VectorXYZ {X = 0.0f, Y = 0.0f, Z = 0.125f});
            Thread.Sleep(50);
            PtzMove(PtzMode, new VectorXYZ {X = 0.0f, Y = 0.0f, Z = -0.125f});
            Thread.Sleep(50);
            ContinuousStop();
        }

        protected override bool SendAudio(short[] pcm, Codec encode = Codec.L8)
        {
            // The caller's codec is discarded; audio is always sent with Codec.Dynamic.
            encode = Codec.Dynamic;
            return base.SendAudio(pcm, encode);
        }

        protected override bool IsTalkbackSupported() => true;

        public override void SetDefaultFisheyeParams()
        {
            // No fisheye parameters are set until video info is known.
            if (CameraStats.VideoInfo == null) return;

            FisheyeParameters fec = new FisheyeParameters();
            fec.Projection = FisheyeProjection.Equirectangular;
            Size r = CameraStats.VideoInfo.Resolution;

            // Dont change if same resolution
            if (lastMainWeight == r.Width) return;
            // A change of height alone keeps the old parameters, since only the width is compared.
            fec.Width = r.Width;
            fec.Height = r.Height;

            // For 1920x1080 the center is (960, 540) and the diameter is 1080.
            fec.CenterX = r.Width / 2;
            fec.CenterY = r.Height / 2;
            fec.Diameter = r.Height;

            double focalLength = 250.0;
            if (Device == null)
                focalLength = 500.0;

            // For a height of 1080 this gives 270 with a device and 540 without; Convert.ToInt32
            // rounds, so 1081 gives 270.25 and then 270.
            fec.FocalLength = Convert.ToInt32(focalLength * r.Height / 1000);
            lastMainWeight = r.Width;
            FisheyeParams = fec;
        }
    }
}
