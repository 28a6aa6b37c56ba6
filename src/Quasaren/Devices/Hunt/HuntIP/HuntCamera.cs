/*
 * Implements a camera channel that reads and writes stream settings through the device's
 * GetMultimedia.cgi and SetMultimedia.cgi HTTP endpoints, and sends 16-bit PCM audio back to the
 * camera over a raw TCP connection. The Path value "0" or "1" chooses which channel (CH=0 or CH=1)
 * each settings query targets, and changing it on a connected device restarts playback. The
 * settings properties branch on three groups of device types and return null when the device is
 * absent or disconnected. GetCurrentResolution caches its answer in currResolution, which
 * GetFPSList then reads, and SetCamera builds a query string per device group and sends it on a
 * background task gated by IsLoadedSettings. For back audio, PlayAudioSampleOnCamera opens the
 * link on first use, Init2WayAudio sends a handshake, SendAudioFrame sends G.711 frames and stamps
 * the time, and OnEverySecond uses that stamp to call DisconnectBackAudio once the link has been
 * idle for two seconds.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Net;
using System.Net.Sockets;
using Task = System.Threading.Tasks.Task;
using Quasaren.Audio.G711;
using Quasaren.Globalizator;
using System.Linq;

namespace Quasaren.Devices.Hunt.HuntIP
    {
    /// <summary>
    /// Abstract base for the device's camera channels. The owner is fixed at construction and
    /// exposed as HuntDevice. Every network member reaches the camera through that owner's address,
    /// login and password.
    /// </summary>
    [Serializable]
    public abstract class HuntCamera : CameraChannel, IMediaPath, IMotion, ICameraSetup, ICameraSpeaker
        {
        /// <summary>
        /// Holds the last value built by GetCurrentResolution, in the form "640x480 H.264".
        /// GetFPSList reads it for the first device group on the main channel. Until
        /// GetCurrentResolution has been read it stays empty, and that fps list falls back to the
        /// 2–30 range.
        /// </summary>
        [XmlIgnore]
        public string currResolution = "";

        /// <summary>
        /// Runs once, before the type is first used, and passes the type to TranslateStaticStrings;
        /// text_cameraName is the static string field declared here.
        /// </summary>
        static HuntCamera()
            {
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(HuntCamera));
            }

        public static string text_cameraName = "Stream";

        //   абстрактный класс камеры серии HunPro VE
        //   конструктор процесса камеры
        public HuntCamera(HuntDevice owner, int id)
            : base(owner, id)
            {
            }

        //   хозяин
        public HuntDevice Device
            {
            // Casts the base owner to HuntDevice. An owner of another type throws
            // InvalidCastException here, while a null owner yields null, which the settings
            // properties test for before any request.
            get
                {
                return (HuntDevice)base.Device;
                }
            }

        /// <summary>
        /// Relative query paths for the two streams: the first asks for video 0 with audio 0, the
        /// second for video 1 with no audio parameter.
        /// </summary>
        internal static readonly String StreamPathFirst = "GetStream.cgi?Video=0&Audio=0";
        internal static readonly String StreamPathSecond = "GetStream.cgi?Video=1";
        /// <summary>
        /// True only when Path is exactly the string "1". Any other value, including a default
        /// PublicIndex that is not "1", counts as the first stream.
        /// </summary>
        internal bool IsSecondStream
            {
            get
                {
                if (Path == "1")
                    {
                    return true;
                    }
                return false;
                }
            }

        /// <summary>
        /// Reports ReturnCode.Error unconditionally; no buffer filling happens at this level.
        /// </summary>
        protected override ReturnCode FillBuffer()
            {
            return ReturnCode.Error;
            }

        internal enum ReceiveState { DataHeader, SystemHeader, Data }

        /// <summary>
        /// Creates the per-camera holder only when it is absent, so repeated initialisation keeps
        /// the existing instance. It then defers to the base initialisation and returns its code.
        /// </summary>
        protected override ReturnCode InitVar()
            {

            if (varCH == null)
                {
                varCH = new VarCameraHunt();
                }

            return base.InitVar();
            }

        /// <summary>
        /// Serializable holder for per-camera state; it carries a single flag.
        /// </summary>
        [Serializable]
        protected class VarCameraHunt
            {
            public bool isSecondStream;
            }

        protected VarCameraHunt varCH;
        /// <summary>
        /// Backing field for Path; it stays empty until the getter supplies the default or the
        /// setter assigns a value.
        /// </summary>
        private String path;
        public string Path
            {
            get
                {
                if (string.IsNullOrEmpty(path)) //   умолчательное значение
                    {
                    // The default is written into the field, so later reads keep returning this
                    // value even if PublicIndex changes afterwards.
                    path = PublicIndex;
                    }
                return path;
                }
            set
                {
                // Compares before assigning so that only a real change triggers a restart;
                // assigning the current value just stores it again.
                bool allow4ReconnectToApplyPathChange = path != value;
                path = value;
                // Playback is restarted only while the device is connected; on a disconnected or
                // absent device the setter just stores the new value.
                if (Device != null && Device.IsConnected && allow4ReconnectToApplyPathChange) DeviceIP.AsyncCameraPlay(this, true);
                }
            }

        //    полный путь к потоку:
        //<тип потока>://<ИП адрес камеры>:<порт>/<путь к потоку>
        public String FullPath
            {
            get
                {
                // A null device gives an empty string rather than null. The path set on the cloned
                // address is PublicIndex, not the Path property.
                IDeviceIP device = Device;
                if (device != null)
                    {
                    AddressIP fullAddress = device.Address.Clone();  //   копируем адрес IP
                    fullAddress.Path = PublicIndex;
                    return String.Format("{0}", fullAddress.ToStringNoTypeUrl());
                    }

                return "";
                }
            }

        //   возможные пути трансляции
        [XmlIgnore]
        public virtual List<string> AvailablePaths
            {
            get
                {
                // Builds a new list on each read, so callers may change it freely; the strings
                // match the Path values tested throughout the class.
                return new List<string>(new string[] { "0", "1" });
                }
            }

        /// <summary>
        /// Resolution and codec lists.
        /// </summary>
        [XmlIgnore]
        public List<string> GetResolutionAndCodecList
            {
            // Returns labels of the form "WxH CODEC", which SetCamera later parses back. Reading
            // it may block on a network request, and it returns null when there is no connection
            // or the device type is not in one of the three groups below.
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                // First device group: the main channel offers every size in both H.264 and MJPEG,
                // while the other channel is limited by the input size the camera reports.
                if ((Device.Type == DeviceType.HT2201MVSHDPRO) ||
                    (Device.Type == DeviceType.HT2000DSSVEPRO) ||
                    (Device.Type == DeviceType.HV1NWVEPRO))
                    {
                    if (Path == "0")
                        {
                        return new List<string>()
                        {
                        "1600x1200 H.264",
                        "1280x1024 H.264",
                        "1280x960 H.264",
                        "1280x720 H.264",
                        "800x592 H.264",
                        "640x480 H.264",
                        "320x240 H.264",
                        "176x144 H.264",
                        "1600x1200 MJPEG",
                        "1280x1024 MJPEG",
                        "1280x960 MJPEG",
                        "1280x720 MJPEG",
                        "800x592 MJPEG",
                        "640x480 MJPEG",
                        "320x240 MJPEG",
                        "176x144 MJPEG",
                        };
                        }
                    else
                        {
                        string str = "";
                        // Sends a blocking request to channel 1 with the device login and password
                        // and a 5000 ms timeout, on every read of the property. The reply's <br>
                        // separators become newlines before ParseValue looks up the key.
                        str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                        string res = HttpAPI.ParseValue("Video_Input_Size", str.Replace("<br>", "\n"));
                        // Checks run from the largest size down and use substring matching, so the
                        // first size found wins. For example, a reported 1280x960 skips the first
                        // two branches and returns the twelve entries from "1280x960 H.264" down
                        // to "176x144 MJPEG". Anything unmatched gets the ten-entry 1280x720 list.
                        if (res.Contains("1600x1200")) //   максимальное качество камеры
                            {
                            return new List<string>()
                            {
                            "1600x1200 H.264",
                            "1280x1024 H.264",
                            "1280x960 H.264",
                            "1280x720 H.264",
                            "800x592 H.264",
                            "640x480 H.264",
                            "320x240 H.264",
                            "176x144 H.264",
                            "1600x1200 MJPEG",
                            "1280x1024 MJPEG",
                            "1280x960 MJPEG",
                            "1280x720 MJPEG",
                            "800x592 MJPEG",
                            "640x480 MJPEG",
                            "320x240 MJPEG",
                            "176x144 MJPEG",
                            };
                            }
                        else if (res.Contains("1280x1024"))
                            {
                            return new List<string>()
                            {
                            "1280x1024 H.264",
                            "1280x960 H.264",
                            "1280x720 H.264",
                            "800x592 H.264",
                            "640x480 H.264",
                            "320x240 H.264",
                            "176x144 H.264",
                            "1280x1024 MJPEG",
                            "1280x960 MJPEG",
                            "1280x720 MJPEG",
                            "800x592 MJPEG",
                            "640x480 MJPEG",
                            "320x240 MJPEG",
                            "176x144 MJPEG",
                            };
                            }
                        else if (res.Contains("1280x960"))
                            {
                            return new List<string>()
                            {
                            "1280x960 H.264",
                            "1280x720 H.264",
                            "800x592 H.264",
                            "640x480 H.264",
                            "320x240 H.264",
                            "176x144 H.264",
                            "1280x960 MJPEG",
                            "1280x720 MJPEG",
                            "800x592 MJPEG",
                            "640x480 MJPEG",
                            "320x240 MJPEG",
                            "176x144 MJPEG",
                            };
                            }
                        else
                            {
                            return new List<string>()
                            {
                            "1280x720 H.264",
                            "800x592 H.264",
                            "640x480 H.264",
                            "320x240 H.264",
                            "176x144 H.264",
                            "1280x720 MJPEG",
                            "800x592 MJPEG",
                            "640x480 MJPEG",
                            "320x240 MJPEG",
                            "176x144 MJPEG",
                            };
                            }
                        }
                    }
                // Second device group: MPEG4 and MJPEG sizes, with channel 1 limited to 640x480
                // and below.
                if ((Device.Type == DeviceType.HT1100DSF2VEPRO) ||
                    (Device.Type == DeviceType.HT1100IRVEPRO) ||
                    (Device.Type == DeviceType.HT1050MVEPRO))
                    {
                    if (Path == "0")
                        {
                        return new List<string>()
                        {
                        "1280x1024 MPEG4",
                        "640x480 MPEG4",
                        "320x240 MPEG4",
                        "160x120 MPEG4",
                        "1280x1024 MJPEG",
                        "640x480 MJPEG",
                        "320x240 MJPEG",
                        "160x120 MPEG4"
                        };
                        }
                    else
                        {
                        return new List<string>()
                        {
                        "640x480 MPEG4",
                        "320x240 MPEG4",
                        "160x120 MPEG4",
                        "640x480 MJPEG",
                        "320x240 MJPEG",
                        "160x120 MPEG4"
                        };
                        }
                    }
                // Third device group: one list for both paths, five sizes in each of three codecs,
                // fifteen entries in total.
                if ((Device.Type == DeviceType.HT4000MXWVE) ||
                    (Device.Type == DeviceType.HT4000MXWVEPRO))
                    {
                    return new List<string>()
                    {
                     "1280x800 H.264",
                     "1280x720 H.264",
                     "640x480 H.264",
                     "320x240 H.264",
                     "176x144 H.264",
                     "1280x800 MPEG4",
                     "1280x720 MPEG4",
                     "640x480 MPEG4",
                     "320x240 MPEG4",
                     "176x144 MPEG4",
                     "1280x800 MJPEG",
                     "1280x720 MJPEG",
                     "640x480 MJPEG",
                     "320x240 MJPEG",
                     "176x144 MJPEG"
                    };
                    }

                // Any other device type gets no list.
                return null;
                }
            }


        /// <summary>
        /// FPS list.
        /// </summary>
        [XmlIgnore]
        public List<string> GetFPSList
            {
            // Returns the selectable frame rates as strings, highest first, and null when there is
            // no connection or the type is not in one of the three groups.
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                if ((Device.Type == DeviceType.HT2201MVSHDPRO) ||
                    (Device.Type == DeviceType.HT2000DSSVEPRO) ||
                    (Device.Type == DeviceType.HV1NWVEPRO))
                    {
                    if (Path == "0")
                        {
                        // Uses the value cached by GetCurrentResolution instead of querying the
                        // camera. For example, a cached "1280x1024 H.264" gives FpsGenerator(2,
                        // 22), the 21 values from 22 down to 2. An empty cache matches nothing and
                        // yields 2–30.
                        if (currResolution.Contains("1600x1200"))
                            {
                            return FpsGenerator(2, 15);
                            }
                        if (currResolution.Contains("1280x1024"))
                            {
                            return FpsGenerator(2, 22);
                            }
                        if (currResolution.Contains("1280x960"))
                            {
                            return FpsGenerator(2, 25);
                            }
                        return FpsGenerator(2, 30);
                        }
                    else
                        {
                        string str = "";
                        // Channel 1's limit follows the input size the camera reports, mapped with
                        // the same thresholds as the main channel: a top rate of 15, 22, 25 or 30.
                        str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                        string res = HttpAPI.ParseValue("Video_Input_Size", str.Replace("<br>", "\n"));
                        if (res.Contains("1600x1200"))
                            {
                            return FpsGenerator(2, 15);
                            }
                        if (res.Contains("1280x1024"))
                            {
                            return FpsGenerator(2, 22);
                            }
                        if (res.Contains("1280x960"))
                            {
                            return FpsGenerator(2, 25);
                            }
                        return FpsGenerator(2, 30);
                        }
                    }
                if ((Device.Type == DeviceType.HT1100DSF2VEPRO) ||
                    (Device.Type == DeviceType.HT1100IRVEPRO) ||
                    (Device.Type == DeviceType.HT1050MVEPRO))
                    {
                    if (Path == "0")
                        {
                        return FpsGenerator(2, 30);
                        }
                    else
                        {
                        return FpsGenerator(2, 30);
                        }
                    }
                if ((Device.Type == DeviceType.HT4000MXWVE) ||
                    (Device.Type == DeviceType.HT4000MXWVEPRO))
                    {
                    return FpsGenerator(2, 30);
                    }

                return null;
                }
            }

        //   генератор диапазонов FPS
        public List<string> FpsGenerator(Int32 from, Int32 to)
            {
            // Counts down from 'to' to 'from' inclusive, so (2, 15) gives 14 strings starting with
            // "15". If from is greater than to, the list is empty.
            List<string> FramerateList = new List<string>();
            for (int i = to; i >= from; i--)
                {
                FramerateList.Add(i.ToString());
                }
            return FramerateList;
            }

        /// <summary>
        /// Get compression type list.
        /// </summary>
        [XmlIgnore]
        public List<string> GetCompressionTypeList
            {
            get
                {
                // These two strings are the ones SetCamera looks for with Contains, and the ones
                // GetCurrentCompressionType returns.
                return new List<string>() { "CBR", "VBR" };
                }
            }

        /// <summary>
        /// Get compression value list.
        /// </summary>
        [XmlIgnore]
        public List<string> GetCompressionValueList
            {
            // Each group returns two strings that bound the VBR scale, not every step in it. The
            // caller works out the values in between.
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                if ((Device.Type == DeviceType.HT2201MVSHDPRO) ||
                    (Device.Type == DeviceType.HT2000DSSVEPRO) ||
                    (Device.Type == DeviceType.HV1NWVEPRO))
                    {
                    //   1 - лучшее качество
                    //   10 - худшее качество
                    return new List<string>() { "1", "10" };
                    }
                if ((Device.Type == DeviceType.HT1100DSF2VEPRO) ||
                    (Device.Type == DeviceType.HT1100IRVEPRO) ||
                    (Device.Type == DeviceType.HT1050MVEPRO))
                    {
                    //   1 - лучшее качество
                    //   31 - худшее качество
                    return new List<string>() { "1", "31" };
                    }
                if ((Device.Type == DeviceType.HT4000MXWVE) ||
                    (Device.Type == DeviceType.HT4000MXWVEPRO))
                    {
                    //   1 - лучшее качество
                    //   31 - худшее качество
                    return new List<string>() { "1", "31" };
                    }

                return null;
                }
            }

        /// <summary>
        /// Get bitrate value list.
        /// </summary>
        [XmlIgnore]
        public List<string> GetBitrateValueList
            {
            // Returns the lower and upper bitrate bounds as a two-element list, lower first, in
            // the same form as the compression value list.
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                if ((Device.Type == DeviceType.HT2201MVSHDPRO) ||
                    (Device.Type == DeviceType.HT2000DSSVEPRO) ||
                    (Device.Type == DeviceType.HV1NWVEPRO))
                    {
                    //   32 - minimum quality
                    //   8000 - highest quality
                    return new List<string>() { "32", "8000" };
                    }
                if ((Device.Type == DeviceType.HT1100DSF2VEPRO) ||
                    (Device.Type == DeviceType.HT1100IRVEPRO) ||
                    (Device.Type == DeviceType.HT1050MVEPRO))
                    {
                    //   64 - minimum quality
                    //   4000 - highest quality
                    return new List<string>() { "64", "4000" };
                    }
                if ((Device.Type == DeviceType.HT4000MXWVE) ||
                    (Device.Type == DeviceType.HT4000MXWVEPRO))
                    {
                    //   32 - minimum quality
                    //   8000 - highest quality
                    return new List<string>() { "32", "8000" };
                    }

                return null;
                }
            }

        /// <summary>
        /// Get JPEG quality value list.
        /// </summary>
        [XmlIgnore]
        public List<string> GetJPEGQualityValueList
            {
            // Returns the same bounds for every device, without checking the connection.
            get
                {
                //   1 - высокое качество
                //   5 - низкое качество
                return new List<string>() { "1", "5" };
                }
            }

        /// <summary>
        /// Признак, что на камере были загружены текущие настройки.
        /// </summary>
        [XmlIgnore]
        public bool IsLoadedSettings { get; set; }

        /// <summary>
        /// Get current resolution.
        /// </summary>
        [XmlIgnore]
        public string GetCurrentResolution
            {
            // Builds a label in the same "WxH CODEC" form as the lists above, from two fields of
            // the selected channel's multimedia reply.
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                string str = "";
                // Path selects the channel that is queried. A path other than "0" or "1" sends
                // nothing and leaves an empty string to be parsed.
                if (Path == "0")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=0", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                if (Path == "1")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                string res = HttpAPI.ParseValue("Video_Size", str.Replace("<br>", "\n"));
                string codec = HttpAPI.ParseValue("Mode", str.Replace("<br>", "\n"));
                // Maps the device's lowercase mode names to the labels used in the lists, so the
                // result can be matched against them. For example, Video_Size 640x480 with Mode
                // h264 gives "640x480 H.264". An unrecognised mode is only upper-cased.
                if (codec == "h264")
                    {
                    codec = "H.264";
                    }
                if (codec == "mjpeg")
                    {
                    codec = "MJPEG";
                    }
                if (codec == "mpeg4")
                    {
                    codec = "MPEG4";
                    }
                string res2 = res + " " + codec.ToUpper();
                // Caches the label for GetFPSList; reading this property is the only thing in this
                // class that refreshes the cache.
                currResolution = res2;
                return res2;
                }
            }

        /// <summary>
        /// Get current fps.
        /// </summary>
        [XmlIgnore]
        public string GetCurrentFPS
            {
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                string str = "";
                if (Path == "0")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=0", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                if (Path == "1")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }

                // Returns the Fps field exactly as the camera sends it, with no conversion to a
                // number.
                return HttpAPI.ParseValue("Fps", str.Replace("<br>", "\n"));
                }
            }

        /// <summary>
        /// Get current compression type.
        /// </summary>
        [XmlIgnore]
        public string GetCurrentCompressionType
            {
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                string str = "";
                if (Path == "0")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=0", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                if (Path == "1")

                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }

                // The device encodes CBR as "0", which matches what SetCamera sends. Any other
                // value, including an absent one, reads as VBR.
                string type = HttpAPI.ParseValue("Compression_Type", str.Replace("<br>", "\n"));
                if (type == "0")
                    {
                    return "CBR";
                    }
                else
                    {
                    return "VBR";
                    }
                }
            }

        /// <summary>
        /// Get current compression value.
        /// </summary>
        [XmlIgnore]
        public string GetCurrentCompressionValue
            {
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                string str = "";
                if (Path == "0")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=0", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                if (Path == "1")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                string type = HttpAPI.ParseValue("Compression_Type", str.Replace("<br>", "\n"));
                // Returns the VBR level field, the same key SetCamera writes when VBR is chosen.
                return HttpAPI.ParseValue("VBR", str.Replace("<br>", "\n"));
                }
            }

        /// <summary>
        /// Get current Bitrate value.
        /// </summary>
        [XmlIgnore]
        public string GetCurrentBitrateValue
            {
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                string str = "";
                if (Path == "0")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=0", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                if (Path == "1")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                string type = HttpAPI.ParseValue("Compression_Type", str.Replace("<br>", "\n"));
                // Returns the Bitrate field, the same key SetCamera writes when CBR is chosen.
                return HttpAPI.ParseValue("Bitrate", str.Replace("<br>", "\n"));
                }
            }

        /// <summary>
        /// Get current JPEG quality value.
        /// </summary>
        [XmlIgnore]
        public string GetCurrentJPEGQualityValue
            {
            get
                {
                //   связь отсутствует
                if (Device == null || !Device.IsConnected)
                    {
                    return null;
                    }
                string str = "";
                if (Path == "0")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=0", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                if (Path == "1")
                    {
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                    }
                // Returns the Jpeg_Quality field, the same key SetCamera always writes.
                return HttpAPI.ParseValue("Jpeg_Quality", str.Replace("<br>", "\n"));
                }
            }

        /// <summary>
        /// Show resolution field. (always visible).
        /// </summary>
        [XmlIgnore]
        public bool ShowResolutionField
            {
            // Each Show*Field property returns a constant true, so every settings field is offered
            // whatever the device type or connection state.
            get
                {
                return true;
                }
            }


        /// <summary>
        /// Show fps field. (always visible).
        /// </summary>
        [XmlIgnore]
        public bool ShowFpsField
            {
            get
                {
                return true;
                }
            }


        /// <summary>
        /// Show compression type field. (always visible).
        /// </summary>
        [XmlIgnore]
        public bool ShowCompressionTypeField
            {
            get
                {
                return true;
                }
            }


        /// <summary>
        /// Show compression value field. (always visible).
        /// </summary>
        [XmlIgnore]
        public bool ShowCompressionValueField
            {
            get
                {
                return true;
                }
            }


        /// <summary>
        /// Show bitrate field. (always visible).
        /// </summary>
        [XmlIgnore]
        public bool ShowBitrateField
            {
            get
                {
                return true;
                }
            }


        /// <summary>
        /// Show jpeg quality value field. (always visible).
        /// </summary>
        [XmlIgnore]
        public bool ShowJPEGQualityValueField
            {
            get
                {
                return true;
                }
            }

        /// <summary>
        /// Установить параметры на устройстве.
        /// </summary>
        /// <param name="resolution">Разрешение.</param>
        /// <param name="fps">FPS.</param>
        /// <param name="compressionType">Тип сжатия.</param>
        /// <param name="compressionValue">Значение сжатия.</param>
        /// <param name="bitrate">Битрейт.</param>
        /// <param name="quality">Качество JPEG.</param>
        /// <returns></returns>
        public bool SetCamera(string resolution, string fps, string compressionType, string compressionValue, string bitrate, string quality)
            {
            // The device requests run on a thread-pool task, and the method returns without
            // waiting for them.
            Task.Run(() =>
            {
                // Acts only when IsLoadedSettings is already true, and clears it while sending. A
                // call made while an earlier one is still running is therefore ignored, and
                // nothing is sent unless the flag was set beforehand.
                if (IsLoadedSettings)
                    {
                    // Any exception inside is swallowed and the flag restored, for example a
                    // non-numeric fps in Convert.ToInt16 or a resolution without an 'x'.
                    try
                        {
                    IsLoadedSettings = false;
                    if ((Device.Type == DeviceType.HT2201MVSHDPRO) ||
                    (Device.Type == DeviceType.HT2000DSSVEPRO) ||
                    (Device.Type == DeviceType.HV1NWVEPRO))
                        {
                        string cmdStat = "";
                        // CBR sends type 0 with the bitrate, and VBR sends type 1 with the VBR
                        // level. Because the tests use Contains on the caller's text, a value
                        // holding neither adds no compression parameters.
                        if (compressionType.Contains("CBR"))
                            {
                            cmdStat = cmdStat + "&Compression_Type=0";
                            cmdStat = cmdStat + "&Bitrate=" + bitrate;
                            }
                        if (compressionType.Contains("VBR"))
                            {
                            cmdStat = cmdStat + "&Compression_Type=1";
                            cmdStat = cmdStat + "&VBR=" + compressionValue;
                            }
                        cmdStat = cmdStat + "&Jpeg_Quality=" + quality;
                        // The fps is passed through Int16, so "015" goes out as "15"; values
                        // outside the Int16 range throw.
                        cmdStat = cmdStat + "&Fps=" + (Convert.ToInt16(fps)).ToString();
                        // Strips spaces and codec names before splitting on 'x': "1280x720 H.264"
                        // becomes "1280x720" and then ["1280", "720"].
                        string[] resolSplitter = resolution.Replace(" ", "").Replace("H.264", "").Replace("MJPEG", "").Replace("MPEG4", "").Split('x');
                        cmdStat = cmdStat + "&Video_Size=" + resolSplitter[0] + "x" + resolSplitter[1] + "";
                        // Only the main channel also sets the input size, taken from the largest
                        // listed size the requested resolution names. Any other size, such as
                        // 640x480, gets 1280x720. The channel-1 lists and fps ranges read this
                        // value back from the camera.
                        if (Path == "0")
                            {
                            if (resolution.Contains("1600x1200"))
                                {
                                cmdStat = cmdStat + "&Video_Input_Size=1600x1200";
                                }
                            else if (resolution.Contains("1280x1024"))
                                {
                                cmdStat = cmdStat + "&Video_Input_Size=1280x1024";
                                }
                            else if (resolution.Contains("1280x960"))
                                {
                                cmdStat = cmdStat + "&Video_Input_Size=1280x960";
                                }
                            else
                                {
                                cmdStat = cmdStat + "&Video_Input_Size=1280x720";
                                }
                            }
                        // These mode names are the lowercase forms that GetCurrentResolution maps
                        // back to labels.
                        if (resolution.Contains("H.264"))
                            {
                            cmdStat = cmdStat + "&Mode=h264";
                            }
                        if (resolution.Contains("MJPEG"))
                            {
                            cmdStat = cmdStat + "&Mode=mjpeg";
                            }
                        if (resolution.Contains("MPEG4"))
                            {
                            cmdStat = cmdStat + "&Mode=mpeg4";
                            }

                        // For the main channel a second request follows, which applies the same
                        // video size to channel 1.
                        if (Path == "0")
                            {
                            HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/SetMultimedia.cgi?CH=0" + cmdStat, new NetworkCredential(Device.Login, Device.Password), 2000);
                            string res = "";
                            if (resolution.Contains("H.264"))
                                {
                                res = "&Mode=h264";
                                }
                            if (resolution.Contains("MJPEG"))
                                {
                                res = "&Mode=mjpeg";
                                }
                            if (resolution.Contains("MPEG4"))
                                {
                                res = "&Mode=mpeg4";
                                }
                            else
                                {
                                res = "";
                                }
                            HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/SetMultimedia.cgi?CH=1&Video_Size=" + resolSplitter[0] + "x" + resolSplitter[1] + "" + res, new NetworkCredential(Device.Login, Device.Password), 2000);
                            }
                        if (Path == "1")
                            {
                            HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/SetMultimedia.cgi?CH=1" + cmdStat, new NetworkCredential(Device.Login, Device.Password), 2000);
                            }

                        }
                    // Second device group: the same compression, quality and fps parameters, but
                    // the size is sent as a named resolution.
                    if ((Device.Type == DeviceType.HT1100DSF2VEPRO) ||
                    (Device.Type == DeviceType.HT1100IRVEPRO) ||
                    (Device.Type == DeviceType.HT1050MVEPRO))
                        {
                        string cmdStat = "";

                        if (compressionType.Contains("CBR"))
                            {
                            cmdStat = cmdStat + "&Compression_Type=0";
                            cmdStat = cmdStat + "&Bitrate=" + bitrate;
                            }
                        if (compressionType.Contains("VBR"))
                            {
                            cmdStat = cmdStat + "&Compression_Type=1";

                            cmdStat = cmdStat + "&VBR=" + compressionValue;
                            }
                        cmdStat = cmdStat + "&Jpeg_Quality=" + quality;
                        cmdStat = cmdStat + "&Fps=" + (Convert.ToInt16(fps)).ToString();
                        string[] resolSplitter = resolution.Replace(" ", "").Replace("H.264", "").Replace("MJPEG", "").Replace("MPEG4", "").Split('x');
                        // Picks the device's resolution keyword from the width alone: 1280 gives
                        // d1, 640 gives vga, 320 gives qvga and 160 gives qqvga. For example,
                        // "640x480 MPEG4" adds &Resolution=vga and &Mode=mpeg4.
                        if (resolSplitter[0].Contains("1280"))
                            {
                            cmdStat = cmdStat + "&Resolution=d1";
                            }
                        if (resolSplitter[0].Contains("640"))
                            {
                            cmdStat = cmdStat + "&Resolution=vga";
                            }
                        if (resolSplitter[0].Contains("320"))
                            {
                            cmdStat = cmdStat + "&Resolution=qvga";
                            }
                        if (resolSplitter[0].Contains("160"))
                            {
                            cmdStat = cmdStat + "&Resolution=qqvga";
                            }
                        if (resolution.Contains("H.264"))
                            {
                            cmdStat = cmdStat + "&Mode=h264";
                            }
                        if (resolution.Contains("MJPEG"))
                            {
                            cmdStat = cmdStat + "&Mode=mjpeg";
                            }
                        if (resolution.Contains("MPEG4"))
                            {
                            cmdStat = cmdStat + "&Mode=mpeg4";
                            }

                        // The whole query goes to CH=0 or CH=1 according to Path; this group sends
                        // no second request.
                        if (Path == "0")
                            {
                            HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/SetMultimedia.cgi?CH=0" + cmdStat, new NetworkCredential(Device.Login, Device.Password), 2000);
                            }
                        if (Path == "1")
                            {
                            HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/SetMultimedia.cgi?CH=1" + cmdStat, new NetworkCredential(Device.Login, Device.Password), 2000);

                            }

                        }
                    // Third device group: the same common parameters, but the resolution keyword
                    // is chosen from the full size.
                    if ((Device.Type == DeviceType.HT4000MXWVE) ||
                    (Device.Type == DeviceType.HT4000MXWVEPRO))
                        {
                        String cmdStat = "";

                        if (compressionType.Contains("CBR"))
                            {
                            cmdStat = cmdStat + "&Compression_Type=0";
                            cmdStat = cmdStat + "&Bitrate=" + bitrate;
                            }
                        if (compressionType.Contains("VBR"))
                            {
                            cmdStat = cmdStat + "&Compression_Type=1";

                            cmdStat = cmdStat + "&VBR=" + compressionValue;
                            }
                        cmdStat = cmdStat + "&Jpeg_Quality=" + quality;
                        cmdStat = cmdStat + "&Fps=" + (Convert.ToInt16(fps)).ToString();
                        string[] resolSplitter = resolution.Replace(" ", "").Replace("H.264", "").Replace("MJPEG", "").Replace("MPEG4", "").Split('x');
                        // Matches on the whole WxH string because two sizes share the width 1280.
                        // 1280x800 and 1280x720 pass through literally, while 640x480, 320x240 and
                        // 176x144 become vga, cif and qcif.
                        string resl2 = resolution.Replace(" ", "").Replace("H.264", "").Replace("MJPEG", "").Replace("MPEG4", "");
                        if (resl2.Contains("1280x800"))
                            {
                            cmdStat = cmdStat + "&Resolution=1280x800";
                            }
                        if (resl2.Contains("1280x720"))
                            {
                            cmdStat = cmdStat + "&Resolution=1280x720";
                            }
                        if (resl2.Contains("640x480"))
                            {
                            cmdStat = cmdStat + "&Resolution=vga";
                            }
                        if (resl2.Contains("320x240"))
                            {
                            cmdStat = cmdStat + "&Resolution=cif";
                            }
                        if (resl2.Contains("176x144"))
                            {
                            cmdStat = cmdStat + "&Resolution=qcif";
                            }
                        if (resolution.Contains("H.264"))
                            {
                            cmdStat = cmdStat + "&Mode=h264";
                            }
                        if (resolution.Contains("MJPEG"))
                            {
                            cmdStat = cmdStat + "&Mode=mjpeg";
                            }
                        if (resolution.Contains("MPEG4"))
                            {
                            cmdStat = cmdStat + "&Mode=mpeg4";
                            }

                        if (Path == "0")
                            {
                            HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/SetMultimedia.cgi?CH=0" + cmdStat, new NetworkCredential(Device.Login, Device.Password), 2000);
                            }
                        if (Path == "1")
                            {
                            HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/SetMultimedia.cgi?CH=1" + cmdStat, new NetworkCredential(Device.Login, Device.Password), 2000);

                            }

                        }
                        }
                    catch
                        {

                        IsLoadedSettings = true;
                        }
                    // Sets the gate again after a completed run so the next call is accepted.
                    IsLoadedSettings = true;
                    }
            });




            return false;
            }


        /// <summary>
        /// Get current fps list by resolution.
        /// </summary>
        /// <returns>FPS list.</returns>
        public List<string> GetFpsListByResolution(string reso)
            {
            // Uses the same thresholds as GetFPSList, but the main channel takes the resolution
            // from the argument rather than the cache, so fps choices can follow a resolution that
            // has not been applied yet. The channel-1 branch ignores the argument and queries the
            // camera.
            if ((Device.Type == DeviceType.HT2201MVSHDPRO) ||
                    (Device.Type == DeviceType.HT2000DSSVEPRO) ||
                    (Device.Type == DeviceType.HV1NWVEPRO))
                {
                if (Path == "0")
                    {
                    if (reso.Contains("1600x1200"))
                        {
                        return FpsGenerator(2, 15);
                        }
                    if (reso.Contains("1280x1024"))
                        {
                        return FpsGenerator(2, 22);
                        }
                    if (reso.Contains("1280x960"))
                        {
                        return FpsGenerator(2, 25);
                        }
                    return FpsGenerator(2, 30);
                    }
                else
                    {
                    string str = "";
                    str = HttpAPI.SendRequest("http://" + Device.Address.GetIP() + "/GetMultimedia.cgi?CH=1", new NetworkCredential(Device.Login, Device.Password), 5000);
                    string res = HttpAPI.ParseValue("Video_Input_Size", str.Replace("<br>", "\n"));
                    if (res.Contains("1600x1200"))
                        {
                        return FpsGenerator(2, 15);
                        }
                    if (res.Contains("1280x1024"))
                        {
                        return FpsGenerator(2, 22);
                        }
                    if (res.Contains("1280x960"))
                        {
                        return FpsGenerator(2, 25);
                        }
                    return FpsGenerator(2, 30);
                    }
                }
            // The second and third groups return 2–30 whatever the resolution or path.
            if ((Device.Type == DeviceType.HT1100DSF2VEPRO) ||
                (Device.Type == DeviceType.HT1100IRVEPRO) ||
                (Device.Type == DeviceType.HT1050MVEPRO))
                {
                return FpsGenerator(2, 30);
                }
            if ((Device.Type == DeviceType.HT4000MXWVE) ||
                (Device.Type == DeviceType.HT4000MXWVEPRO))
                {
                return FpsGenerator(2, 30);
                }
            return null;
            }


        public void UpdateCurrentProfile()
            {
            }


        protected override void OnEverySecond()
            {
            // Closes the back-audio link when more than two seconds, measured in ticks, have
            // passed since SendAudioFrame last stamped LastBackAudioStamp and the client is still
            // connected. Errors are ignored so that base.OnEverySecond still runs afterwards.
            try
                {
                // отключение неактивного бэктрэка после отправки аудио с компа в камеру 
                if ((DateTime.Now.Ticks - Device.LastBackAudioStamp.Ticks) > (TimeSpan.FromSeconds(2).Ticks) && (Device.TcpClientBackAudio != null && Device.TcpClientBackAudio.Connected == true))
                    {
                    DisconnectBackAudio();
                    }
                }
            catch
                {

                }
            base.OnEverySecond();
            }

        /// <summary>
        /// Reports the device's capability. The setter passes the value to the base class, but this
        /// getter never reads it back.
        /// </summary>
        [XmlIgnore]
        public override bool IsAudioOut
            {
            get
                {
                return Device.IsCameraCanSpeak;
                }
            protected set
                {
                base.IsAudioOut = value;
                }
            }

        public bool PlayAudioSampleOnCamera(short[] data)
            {

            try
                {
                //   Установить параметры
                if (Device.IsCameraCanSpeak == false)
                    {
                    return false;
                    }

                // Opens the back-audio TCP link to the device's web port on first use or after it
                // has dropped, then sends the handshake before any frame. The client and stream
                // are stored on the owning device, not on the camera.
                if (Device.TcpClientBackAudio == null || Device.TcpClientBackAudio.Connected == false)
                    {
                    Device.TcpClientBackAudio = new System.Net.Sockets.TcpClient();
                    Device.TcpClientBackAudio.Connect(Device.Address.GetIP(), Device.WWWPort);
                    Device.StreamBackAudio = Device.TcpClientBackAudio.GetStream();
                    Init2WayAudio(Device.StreamBackAudio, Device.Login, Device.Password);
                    }

                // Gets a new stream from the existing client when the current one is missing or
                // not writable, and repeats the handshake on it.
                if (Device.StreamBackAudio == null || Device.StreamBackAudio.CanWrite == false)
                    {
                    Device.StreamBackAudio = Device.TcpClientBackAudio.GetStream();
                    Init2WayAudio(Device.StreamBackAudio, Device.Login, Device.Password);
                    }


                // The device connection state is checked only after the link has been set up.
                if (Device.IsConnected == false)
                    {
                    return false;
                    }

                // Encoding follows the audio format the camera reports in its stream statistics.
                // G.711 mu-law and A-law each turn one 16-bit sample into one byte, so n samples
                // give an n-byte payload.
                if (CameraStats != null && CameraStats.AudioInfo != null)
                    {
                    if (CameraStats.AudioInfo.FrameType == FrameType.aG711_ULaw)
                        {
                        // Отправка аудио формата Мю-лоу.    
                        SendAudioFrame(Device.StreamBackAudio, MuLawEncoder.MuLawEncode(data));
                        return true;
                        }
                    if (CameraStats.AudioInfo.FrameType == FrameType.aG711_ALaw)
                        {
                        // Отправка аудио формата А-law.    
                        SendAudioFrame(Device.StreamBackAudio, ALawEncoder.ALawEncode(data));
                        return true;
                        }
                    }
                // When there is no audio info or the format is another one, nothing is sent and a
                // message is written to the console.
                Console.WriteLine("Unsupported codec");
                return true;
                }
            catch
                {
                }
            // Reached only when a socket, stream or encoding step throws.
            return false;
            }

        private bool Init2WayAudio(Stream CamHandle, string root, string pass)
            {
            try
                {
                // Sends a GET request line and a Basic Authorization header holding base64 of
                // "login:password", then ends the header block with an empty line. The binary
                // frame is written straight after on the same stream, without reading any reply.
                string strDat = "GET /Chatting.cgi?Chatting=1 HTTP/1.1" + "\r\n" + "Authorization:Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(root + ":" + pass)) + '\n' + '\n';
                ASCIIEncoding asc = new ASCIIEncoding();
                CamHandle.Write(asc.GetBytes(strDat), 0, asc.GetBytes(strDat).Length);

                // The frame begins with a four-byte marker, a version byte and a type byte. The
                // type here is the one used to start the session, while SendAudioFrame uses 0x05.
                byte[] magic = { 0x33, 0x32, 0x39, 0x37 }; // 3297
                byte version = 0x14; // 20 (2.0)
                byte dataType = 0x0b; // type system_Header (11)

                //Unknown = 1 bit 1
                string un1 = ValueToBits(1, 1);
                // CmdData  last 10 bits
                string un2 = ValueToBits(0, 10);

                //Unknown = 3 bits
                string un3 = ValueToBits(7, 3);
                //frameSeqNumber = 16 bits
                string un4 = ValueToBits(1, 1);
                // ValueToBits writes each field as a zero-padded binary string. A value wider than
                // its field is not cut, so the fixed group sizes below hold only while every value
                // fits.
                string un5 = ValueToBits(0, 16);

                //timestamp = 17 bits
                string un6 = ValueToBits(1, 1);
                string un7 = ValueToBits(0, 16);
                //datalen = 25 bits
                string un8 = ValueToBits(1, 1);
                // The length field is given 3 here, and three one-byte fields follow the header
                // below.
                string un9 = ValueToBits(3, 24);
                //Unknown = 6 bits
                string un10 = ValueToBits(63, 6);
                //SessionIDExt = 16 bits
                string un11 = ValueToBits(1, 1);
                string un12 = ValueToBits(0, 15);

                //SessionID  = 16 bits
                string un13 = ValueToBits(1, 1);
                string un14 = ValueToBits(0, 15);
                //ReservedExt= 15 bits
                string un15 = ValueToBits(1, 1);
                // Fields are joined by prepending, so the first one built (un1) ends up as the
                // lowest bit of its group. The groups are unknown = 1+10+3+1+16+1 = 32 bits,
                // unknown2 = 16, unknown3 = 1+24+6+1 = 32, and unknown4 and unknown5 = 16 each.
                string unknown = un1;
                unknown = un2 + unknown;
                unknown = un3 + unknown;
                unknown = un4 + unknown;
                unknown = un5 + unknown;
                unknown = un6 + unknown;
                string unknown2 = un7;
                string unknown3 = un8;
                unknown3 = un9 + unknown3;
                unknown3 = un10 + unknown3;
                unknown3 = un11 + unknown3;
                string unknown4 = un12;
                unknown4 = un13 + unknown4;
                string unknown5 = un14;
                unknown5 = un15 + unknown5;

                // Builds three more one-byte fields. cameraBitMask's 6 bits sit above
                // cameraCount's 2, and ChannelEnabled's single bit sits above channelIndex's 7;
                // for example, cameraCount2 is "001000" + "01".
                string deviceType = ValueToBits(2, 8);
                string cameraCount = ValueToBits(1, 2);
                string cameraBitMask = ValueToBits(8, 6);
                string channelIndex = ValueToBits(32, 7);
                string ChannelEnabled = ValueToBits(1, 1);

                string deviceType2 = deviceType;
                string cameraCount2 = cameraCount;
                cameraCount2 = cameraBitMask + cameraCount2;
                string channelIndex2 = channelIndex;
                channelIndex2 = ChannelEnabled + channelIndex2;

                // The frame layout in bytes is 4 marker, 1 version, 1 type, then 4, 2, 4, 2 and 2
                // for the bit groups, then 3 single bytes: 23 bytes in all.
                List<byte> initSessionFrame = new List<byte>();
                initSessionFrame.AddRange(magic);
                initSessionFrame.Add(version);
                initSessionFrame.Add(dataType);
                initSessionFrame.AddRange(GetBytes(unknown));
                initSessionFrame.AddRange(GetBytes(unknown2));
                initSessionFrame.AddRange(GetBytes(unknown3));
                initSessionFrame.AddRange(GetBytes(unknown4));
                initSessionFrame.AddRange(GetBytes(unknown5));
                initSessionFrame.AddRange(GetBytes(deviceType2));
                initSessionFrame.AddRange(GetBytes(cameraCount2));
                initSessionFrame.AddRange(GetBytes(channelIndex2));

                // The whole handshake frame is written in one call. Any exception, here or in the
                // request write, makes the method return false.
                CamHandle.Write(initSessionFrame.ToArray(), 0, initSessionFrame.ToArray().Length);

                return true;
                }
            catch
                {
                return false;
                }
            }
        /// <summary>
        /// Converts a bit string to bytes eight characters at a time, most significant bit first
        /// within each byte, then reverses the byte order so the lowest byte comes first. For
        /// example, "0000000100000010" gives 0x01, 0x02 and returns {0x02, 0x01}. Spaces are
        /// removed first, and trailing bits short of a full byte are dropped.
        /// </summary>
        byte[] GetBytes(string bitString)
            {
            bitString = bitString.Replace(" ", "");
            var bytes = Enumerable.Range(0, bitString.Length / 8).
            Select(pos => Convert.ToByte(bitString.Substring(pos * 8, 8), 2)).ToArray();
            List<byte> bytesList = new List<byte>();
            for (int i = bytes.Length - 1; i >= 0; i--)
                {
                bytesList.Add(bytes[i]);
                }
            return bytesList.ToArray();
            }
        /// <summary>
        /// Returns the binary digits of value padded with leading zeros to numberOfBits; for
        /// example, (8, 6) gives "001000". A longer value keeps all its digits, and a negative
        /// value yields Convert.ToString's 32-digit two's-complement form.
        /// </summary>
        string ValueToBits(int value, int numberOfBits)
            {
            return Convert.ToString(value, 2).PadLeft(numberOfBits, '0');
            }

        bool SendAudioFrame(Stream CamHandle, byte[] Data)
            {
            try
                {
                // помечаем время отправки фрейма чтобы дисконектить сессию 
                Device.LastBackAudioStamp = DateTime.Now;

                // Uses the same header as the handshake, except for the type byte and the length
                // field, which here holds the payload length. With no extra bytes the header is 20
                // bytes, and the payload follows in a second write.
                byte[] magic = { 0x33, 0x32, 0x39, 0x37 }; // 3297
                byte version = 0x14; // 20 (2.0)
                byte dataType = 0x05; // type System_Audio_frame (5)

                //Unknown = 1 bit 1
                string un1 = ValueToBits(1, 1);
                // CmdData  last 10 bits
                string un2 = ValueToBits(0, 10);

                //Unknown = 3 bits
                string un3 = ValueToBits(7, 3);
                //frameSeqNumber = 16 bits
                string un4 = ValueToBits(1, 1);
                string un5 = ValueToBits(0, 16);

                //timestamp = 17 bits
                string un6 = ValueToBits(1, 1);
                string un7 = ValueToBits(0, 16);
                //datalen = 25 bits
                string un8 = ValueToBits(1, 1);
                // The payload must stay below 16,777,216 bytes for the 24-bit field. For example,
                // a 320-byte payload becomes "000000000000000101000000".
                string un9 = ValueToBits(Data.Length, 24);
                //Unknown = 6 bits
                string un10 = ValueToBits(63, 6);
                //SessionIDExt = 16 bits
                string un11 = ValueToBits(1, 1);
                string un12 = ValueToBits(0, 15);

                //SessionID  = 16 bits
                string un13 = ValueToBits(1, 1);
                string un14 = ValueToBits(0, 15);
                //ReservedExt= 15 bits
                string un15 = ValueToBits(1, 1);
                string unknown = un1;
                unknown = un2 + unknown;
                unknown = un3 + unknown;
                unknown = un4 + unknown;
                unknown = un5 + unknown;
                unknown = un6 + unknown;
                string unknown2 = un7;
                string unknown3 = un8;
                unknown3 = un9 + unknown3;
                unknown3 = un10 + unknown3;
                unknown3 = un11 + unknown3;
                string unknown4 = un12;
                unknown4 = un13 + unknown4;
                string unknown5 = un14;
                unknown5 = un15 + unknown5;

                List<byte> audioFrame = new List<byte>();
                audioFrame.AddRange(magic);
                audioFrame.Add(version);
                audioFrame.Add(dataType);
                audioFrame.AddRange(GetBytes(unknown));
                audioFrame.AddRange(GetBytes(unknown2));
                audioFrame.AddRange(GetBytes(unknown3));
                audioFrame.AddRange(GetBytes(unknown4));
                audioFrame.AddRange(GetBytes(unknown5));


                // Header and payload are written back to back. The idle stamp is taken before
                // either write, so a failed send still resets the two-second timer and the method
                // returns false.
                CamHandle.Write(audioFrame.ToArray(), 0, audioFrame.ToArray().Length);
                CamHandle.Write(Data, 0, Data.Length);

                return true;
                }
            catch
                {
                return false;
                }
            }

        public bool DisconnectBackAudio()
            {
            try
                {
                // Returns false without touching the link when the device cannot speak.
                if (Device.IsCameraCanSpeak == false)
                    {
                    return false;
                    }

                if (Device.TcpClientBackAudio != null || Device.StreamBackAudio != null)
                    {
                    // Writes 512 zero bytes, then closes the client and the stream and clears both
                    // references. The next PlayAudioSampleOnCamera therefore opens a fresh link
                    // and repeats the handshake.
                    byte[] magic = new byte[512];
                    Device.StreamBackAudio.Write(magic, 0, magic.Length);

                    Device.TcpClientBackAudio.Close();
                    Device.StreamBackAudio.Close();

                    Device.StreamBackAudio.Dispose();

                    Device.TcpClientBackAudio = null;

                    Device.StreamBackAudio = null;
                    }

                }
            catch
                {
                // Any failure while writing or closing yields false, and the references may then
                // remain set.
                return false;
                }
            return true;
            }
        /// <summary>
        /// Reads the device's capability; assignments to it have no effect.
        /// </summary>
        public bool CanSpeak
            {
            get
                {
                return Device.IsCameraCanSpeak;
                }

            set
                { }
            }


        }
    }
