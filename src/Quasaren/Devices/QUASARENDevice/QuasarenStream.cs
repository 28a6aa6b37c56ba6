/*
 * Represents one camera stream served by a remote recording server. Its RTSP-style URL is built
 * from the owning QuasarenDevice's address and RTSP port plus this stream's Path, and its
 * recording, disk and speaker state are read from the device's server stream list. Joystick motion
 * goes through Device.SendPTZCommand. Presets, tracks, scans, tours, the PTZ timer, idle
 * ("keeper") actions, home position and wiper are sent with Device.SendWelrinixPtzRequest as
 * query-string fragments for this Path. The Get...List methods refill cached id and name lists,
 * and the run, remove, timer and idle methods index into those lists by position, so a list should
 * be fetched before its names are used. Tour parsing also chooses the command format that
 * TourAddPreset uses later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Capture;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Net.PlaybackServer.PlaybackCamera;
using Quasaren.Vss.Enums;
using DorteZa.Command;

namespace Quasaren.Devices.QUASARENDevice
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// One camera stream of a remote recording server. Live address, recording and disk state come
    /// from the owning QuasarenDevice; PTZ, preset, track, scan, tour, timer and idle commands are
    /// sent through that device for this stream's Path.
    /// </summary>
    [Serializable]
    public class QuasarenStream : RtspCamera, IRemoteRecorder, IMotion, IRemoteQuasarenObject, ICameraSpeaker, IWelrinix, IChannelStatusReport, IStatusReport
    {
        #region fields
        /// <summary>
        /// Set internally through RemoteRecordInfo and excluded from binary serialization.
        /// </summary>
        [NonSerialized]
        RecordInfo remoteRecords;
        /// <summary>
        /// Set through StreamParams, whose setter raises OnStreamParamsChanged.
        /// </summary>
        [NonSerialized]
        StreamDescribe streamParams;

        /// <summary>
        /// The raw timer lists are parallel: index i of _beginTime, _endTime, _typeTime and
        /// _valueTime is one timer segment. _timerList holds the display row for the same segment.
        /// </summary>
        List<string> _timerList;
        List<string> _beginTime;
        List<string> _endTime;
        List<string> _typeTime;
        List<string> _valueTime;

        /// <summary>
        /// Filled by GetTimer: _TimerIsOnce is true when timerMode is "1", and _TimerDateTime holds
        /// the timer date at midnight.
        /// </summary>
        bool _TimerIsOnce;
        DateTime _TimerDateTime;
        #endregion
        #region init
        /// <summary>
        /// Chains to the main constructor with no owner and id 0. Members such as MakeUrl check
        /// Device for null before using it.
        /// </summary>
        public QuasarenStream()
            : this(null, 0)
        {
        }

        public QuasarenStream(QuasarenDevice owner, int id)
            : base(owner, id)
        {
        }
        #endregion

        #region props
        /// <summary>
        /// Hides the base property with a cast to QuasarenDevice. The cast throws
        /// InvalidCastException if the base device is of another type.
        /// </summary>
        public new QuasarenDevice Device
        {
            get
            {
                return (QuasarenDevice)base.Device;
            }
        }

        /// <summary>
        /// Always false for this stream type.
        /// </summary>
        public override bool IsFixed
        {
            get { return false; }
        }

        public int RemoteNMSid { get; set; }
        public int RemoteOwnerNMSid { get; set; }

        /// <summary>
        /// Finds the first recordings-status entry whose Path equals this stream's Path. Returns
        /// Invalid when the device status, its list or a matching entry is missing.
        /// </summary>
        public ParamStatus HddStatus
        {
            get
            {
                if ((Device.CurrentQuasarenHddStatus != null) && (Device.CurrentQuasarenHddStatus.RecordingsStatus != null))
                {
                    var hddStatus = Device.CurrentQuasarenHddStatus.RecordingsStatus.FirstOrDefault(x => x.Path == Path);
                    return hddStatus != null ? hddStatus.Status : ParamStatus.Invalid;
                }
                else
                    return ParamStatus.Invalid;
            }
        }

        /// <summary>
        /// Derived only from the server stream info and false when that info is absent. The setter
        /// discards any assigned value.
        /// </summary>
        [XmlIgnore]
        public bool RecordingState
        {
            get { return (StreamInfo?.State == ECameraState.Recording); }
            set { }
        }
        #region PTZ
        /// <summary>
        /// Time of the last joystick command. StatusPTZ compares it against the idle time.
        /// </summary>
        DateTime ptzLastTimeStamp = DateTime.MinValue;
        [XmlIgnore]
        public DateTime PtzLastTimeStamp
        {
            get { return ptzLastTimeStamp; }
            set { ptzLastTimeStamp = value; }
        }
        string statusPTZ = "";
        [XmlIgnore]
        public string StatusPTZ
        {
            // Clears the stored status once the last PTZ timestamp is older than
            // Version.PtzIdleTime seconds. For example, with an idle time of 10 and a last command
            // 12 s ago, the getter returns "" and the cleared value stays cleared.
            get
            {
                if (PtzLastTimeStamp < DateTime.Now.AddSeconds(-Quasaren.Common.Static.Version.PtzIdleTime)) statusPTZ = ""; // ze isteklo sa vreme drzania joysticka ?
                return statusPTZ;
            }
            set { statusPTZ = value; }
        }
        /// <summary>
        /// Starts at 5 and is only stored and returned here.
        /// </summary>
        int ptzLastPriority = 5;
        [XmlIgnore]
        public int PtzLastPriority
        {
            get { return ptzLastPriority; }
            set { ptzLastPriority = value; }
        }
        int ptzLastId = 0;
        [XmlIgnore]
        public int PtzLastId
        {
            get { return ptzLastId; }
            set { ptzLastId = value; }
        }
        #endregion
        protected override string MakeUrl()
        {
            if (Device == null) return null;
            if (Device.Address == null) return null;

            AddressIP address = Device.Address;

            var sb = new StringBuilder();

            if (String.IsNullOrEmpty(address.TypeUrl))
                sb.Append("rtsp://");
            else
                sb.Append(String.Format("{0}://", address.TypeUrl.Replace("://", "")));

            sb.Append(String.Format("{0}:{1}", address.GetAddress(), Device.RtspPort));

            if (!String.IsNullOrEmpty(Path))
                sb.Append("/" + Path);

            return sb.ToString();
        }
        /// <summary>
        /// The stream Path doubles as the public index.
        /// </summary>
        public override string PublicIndex
        {
            get { return Path; }
        }


        /// <summary>
        /// Reads CameraSpeakerSupport for this Path from the server stream list, and returns false
        /// when the list or entry is missing. The setter stores into the base class, but this
        /// getter does not read that stored value.
        /// </summary>
        [XmlIgnore]
        public override bool IsAudioOut
        {
            get
            {
                var foundDevice = Device.StreamListFromServer;
                if (foundDevice != null)
                {
                    var foundCamera = foundDevice.GetCameraInfo(Path);
                    if (foundCamera != null)
                        return foundDevice.GetCameraInfo(Path).CameraSpeakerSupport;
                }
                return false;
            }
            protected set { base.IsAudioOut = value; }
        }

        /// <summary>
        /// Stored and returned only through IsWelrinix.
        /// </summary>
        [NonSerialized]
        bool isWelrinix = false;
        [XmlIgnore]
        public bool IsWelrinix
        {
            get { return isWelrinix; }
            set { isWelrinix = value; }
        }

        [XmlIgnore]
        public RecordInfo RemoteRecordInfo
        {
            get { return remoteRecords; }
            internal set
            {
                remoteRecords = value;
            }
        }

        /// <summary>
        /// Stores the value before raising the hook, so an override of OnStreamParamsChanged sees
        /// the new parameters.
        /// </summary>
        [XmlIgnore]
        public StreamDescribe StreamParams
        {
            get { return streamParams; }
            internal set
            {
                streamParams = value;
                OnStreamParamsChanged();
            }
        }

        /// <summary>
        /// Null when the device, its stream list or an entry for this Path is absent.
        /// </summary>
        public ServerStreamInfo StreamInfo => Device?.StreamListFromServer?.GetCameraInfo(Path);
        #endregion
        #region virtual
        /// <summary>
        /// Empty hook for derived classes, called after StreamParams is assigned.
        /// </summary>
        protected virtual void OnStreamParamsChanged()
        {
        }
        #endregion
        /// <summary>
        /// AllowMetadata is true only when the server version is known and below this constant. For
        /// example, 1.22.27 gives true, while 1.22.28, any later version or an unknown version
        /// gives false.
        /// </summary>
        static readonly System.Version VER_DISABLE_METADATA = new System.Version("1.22.28");
        protected override bool AllowMetadata
        {
            get
            {
                if (Device.ServerVersion != null)
                {
                    if (Device.ServerVersion < VER_DISABLE_METADATA) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reports the failure through TextState with the shared authorization text.
        /// </summary>
        protected override void OnAuthorizationFailed()
        {
            TextState = StaticTexts.text_authorizationFailed;
        }


        #region IReceivingImage Members

        protected override ReturnCode DoPlayLive()
        {
            return base.DoPlayLive();
        }

        /// <summary>
        /// Sends x, y and z as a manual-control PTZ command with no extra arguments. It returns
        /// true whether or not the device accepted the command.
        /// </summary>
        protected override bool OnPtzMove(int x, int y, int z)
        {
            Device.SendPTZCommand(Path, x, y, z, PTZfunctionMain.PTZfunctionMainNone, PTZcameraFunction.PTZcameraFunctionManualControl, new int[]{});
            return true;
        }

        /// <summary>
        /// A zero vector with function None stops motion.
        /// </summary>
        protected override bool OnPtzStop()
        {
            Device.SendPTZCommand(Path, 0, 0, 0, PTZfunctionMain.PTZfunctionMainNone, PTZcameraFunction.PTZcameraFunctionNone, new int[]{});
            return true;
        }

        /// <summary>
        /// Passes num as the single argument of the chosen camera function, for example a preset
        /// number.
        /// </summary>
        protected override bool OnRunPtzFunction(PTZcameraFunction function, int num)
        {
            Device.SendPTZCommand(Path, 0, 0, 0, PTZfunctionMain.PTZfunctionMainNone, function, new int[] { num });
            return true;
        }
        #endregion

        #region ICameraSpeaker Members

        /// <summary>
        /// Wraps the samples with this Path and sends them as an AudioBackQuestion play command.
        /// Any exception yields false, so true only means the send did not throw.
        /// </summary>
        public bool PlayAudioSampleOnCamera(short[] data)
        {
            try
            {
                var x = new AudioBackQuestionPackage();
                x.data = data;
                x.Path = Path;

                Device.SendCommand(CommandType.PlayCommand, CommandParameters.AudioBackQuestion, x);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same package type with null data and the AudioBackDisconnect parameter.
        /// </summary>
        public bool DisconnectBackAudio()
        {
            try
            {
                var x = new AudioBackQuestionPackage();
                x.data = null;
                x.Path = Path;

                Device.SendCommand(CommandType.PlayCommand, CommandParameters.AudioBackDisconnect, x);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors IsAudioOut in both directions.
        /// </summary>
        public bool CanSpeak
        {
            get { return IsAudioOut; }
            set { IsAudioOut = value; }
        }

        #endregion

        #region ISNL Members

        /// <summary>
        /// presetIdList and presetNameList are filled together by PTZListParser from one reply.
        /// They are read by position in RunPreset, tour parsing, the timer helpers and IdleRun.
        /// </summary>
        [NonSerialized]
        List<string> presetIdList = new List<string>();
        [NonSerialized]
        List<string> presetNameList = new List<string>();

        [NonSerialized]
        List<string> trackIdList = new List<string>();
        [NonSerialized]
        List<string> trackNameList = new List<string>();

        [NonSerialized]
        List<string> scanIdList = new List<string>();
        [NonSerialized]
        List<string> scanNameList = new List<string>();

        /// <summary>
        /// GetTourList replaces the tour lists with new empty lists before each request.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public List<string> tourIdList = new List<string>();
        [NonSerialized]
        [XmlIgnore]
        public List<string> tourNameList = new List<string>();

        /// <summary>
        /// Rebuilt by GetTourList and exposed to IWelrinix through the explicit property below.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public List<Tour> Tours = new List<Tour>();
        [XmlIgnore]
        List<Tour> IWelrinix.Tours { get => Tours; set => Tours = value; }

        /// <summary>
        /// Starts as "v1" and is switched to "v3" by ParseTour_v3. TourAddPreset builds its request
        /// from this value.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        string WELRINIX_version = "v1";

        /// <summary>
        /// Vrati zoznam volnych ID pre presety.
        /// </summary>
        public override List<string> GetAvailablePresets()
        {
            var list = new List<string>();
            // Offers ids 1 to 255 that are not in the cached preset ids, as strings. For example,
            // cached ids "1" and "3" give "2", "4", ..., "255". The result is only as current as
            // the last GetPresetList.
            for (int i = 1; i <= 255; i++)
                if (!presetIdList.Contains(i.ToString()))
                    list.Add(i.ToString());
            return list;
        }
        /// <summary>
        /// priradi k poziícii id a name
        /// </summary>
        public void AddPreset(string presetName, string presetId)
        {
            string dodatekWelrinix;
            // The name and id are appended to the fragment as given, and the reply is not used.
            dodatekWelrinix = "&cameraID=1&action=presetAdd&presetID=" + presetId + "&presetName=" + presetName;
            String presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        /// <summary>
        /// Vrati ListID pripadne listName
        /// </summary>
        public List<string> GetPresetList()
        {
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=listPreset";
            // A null reply returns a new empty list and leaves the cached lists unchanged.
            // Otherwise both cached lists are replaced, and the cached name list itself is
            // returned.
            String presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            if (presetFromCamera == null) return new List<string>();

            PTZListParser(presetFromCamera, ref presetIdList, "presetID" ,ref presetNameList, "presetName");
            return presetNameList;
        }
        public void RunPreset(string presetName)
        {
            // Maps a name to its position and then to the stored id at that position. For example,
            // names ["Door","Gate"] with ids ["4","7"] turn "Gate" into position 1 and
            // presetInvoke with presetID=7.
            int X = presetNameList.IndexOf(presetName);
            if (presetIdList.Count > X) X = int.Parse(presetIdList[X]);
            if (X == -1) return;
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=presetInvoke&presetID=" + X;
            String presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }
        public void RemovePreset(int id)
        {
            string dodatekWelrinix;
            // id is a position in the cached list, not a preset id. The stored id at that position
            // is sent.
            dodatekWelrinix = "&cameraID=1&action=presetDelete&presetID=" + presetIdList[id];
            String presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            
        }

        public void RemoveTrack(int id)
        {
            string dodatekWelrinix;
            // id is a position in the cached track id list, as in RemovePreset.
            dodatekWelrinix = "&cameraID=1&action=trackDelete&trackID=" + trackIdList[id];
            String trackFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        public List<string> GetAvailableTrackList()
        {
            var list = new List<string>();
            // The camera's track ids are zero-based, while offered numbers are one-based, so
            // number i is offered when id i-1 is not cached. For example, cached ids "0" and "2"
            // give "2", "4", "5", "6".
            for (int i = 1; i <= 6; i++)
            {
                if (!trackIdList.Contains((i - 1).ToString())) list.Add(i.ToString());
            }
            return list;
        }
        public void AddBeginTrack(string trackId)
        {
            // Converts the one-based number to the camera's zero-based id, so "3" becomes "2". A
            // non-numeric string makes int.Parse throw.
            trackId = (int.Parse(trackId) - 1).ToString();
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=trackAddBegin&trackID=" + trackId;
            String trackFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }


        public void AddEndTrack(string trackName, string trackId)
        {
            // Uses the same one-based to zero-based conversion as AddBeginTrack, and adds the
            // track name.
            trackId = (int.Parse(trackId) - 1).ToString();
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=trackAddEnd&trackID=" + trackId + "&trackName=" + trackName;
            String trackFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        /// <summary>
        /// Vrati ListID pripadne listName
        /// </summary>
        public List<string> GetTrackList()
        {
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=listTrack";
            // Same pattern as GetPresetList: a null reply returns an empty list and keeps the
            // cache, otherwise both track lists are replaced.
            String trackFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            if (trackFromCamera == null) return new List<string>();

            PTZListParser(trackFromCamera,ref trackIdList, "trackID", ref trackNameList, "trackName");
            return trackNameList;
        }
        public void RunTrack(string trackName)
        {
            // Sends the stored zero-based id unchanged, unlike the add methods, which subtract 1
            // from a one-based number.
            int X = trackNameList.IndexOf(trackName);
            X = int.Parse(trackIdList[X]);
            if (X == -1) return;
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=trackInvoke&trackID=" + X;
            String trackFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        ///////////////////////////////////////// SCAN/////////////////////////////////
        public void RemoveScan(int id)
        {
            string dodatekWelrinix;
            // id is a position in the cached scan id list.
            dodatekWelrinix = "&cameraID=1&action=scanDelete&scanID=" + scanIdList[id];
            String scanFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        public List<string> GetAvailableScanList()
        {

            var list = new List<string>();
            // Same one-based offer over zero-based cached ids as tracks, but for numbers 1 to 12.
            for (int i = 1; i <= 12; i++) 
            {
                if (!scanIdList.Contains((i-1).ToString())) list.Add(i.ToString());
            }
            return list;
           
        }
        public void AddBeginScan(string scanId)
        {
            // "1" becomes scan id "0".
            scanId = (int.Parse(scanId) - 1).ToString();
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=scanAddBegin&scanID=" + scanId;
            String scanFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }


        public void AddEndScan(string scanName, string scanId)
        {
            // Uses the same conversion as AddBeginScan, and adds the scan name.
            scanId = (int.Parse(scanId) - 1).ToString();
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=scanAddEnd&scanID=" + scanId + "&scanName=" + scanName;
            String scanFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        /// <summary>
        /// Vrati ListID pripadne listName
        /// </summary>
        public List<string> GetScanList()
        {
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=listScan";
            // A null reply returns a new empty list and keeps the cached scan lists.
            String scanFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            if (scanFromCamera == null)
                return new List<string>();

            PTZListParser(scanFromCamera, ref scanIdList, "scanID", ref scanNameList, "scanName");

            return scanNameList;
        }
        public void RunScan(string scanName)
        {
            // Maps a name to its position and then to the stored zero-based scan id, which is sent
            // as is.
            int X = scanNameList.IndexOf(scanName);
            X = int.Parse(scanIdList[X]);
            if (X == -1)
                return;
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=scanInvoke&scanID=" + X;
            String scanFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        // TOUR
        public List<string> GetAvailableTourList()
        {
            // Each call issues a listTour request through GetTourList and rebuilds Tours first.
            // Tour ids are already one-based after parsing, so they are compared directly with 1
            // to 12.
            var list = new List<string>();
            var usedIds = new List<string>();
            GetTourList();
            foreach (Tour t in Tours)
                usedIds.Add(t.Id);

            for (int i = 1; i <= 12; i++)
            {
                if (!usedIds.Contains(i.ToString()))
                    list.Add(i.ToString());
            }
            return list;
        }

        public virtual void GetTourList()
        {
            // Resetting before the request means a null or empty reply leaves Tours empty. Preset
            // names inside tours resolve only through the cached preset lists, so GetPresetList is
            // needed first for them to appear.
            tourIdList = new List<string>();
            tourNameList = new List<string>();
            Tours = new List<Tour>();
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=listTour";
            String tourFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            if (string.IsNullOrEmpty(tourFromCamera))
                return;
            ParseTour(tourFromCamera);
        }

        /// <summary>
        /// A reply that contains "tourCount" is read as the first format. Anything else goes to the
        /// newer parser, which also switches WELRINIX_version.
        /// </summary>
        private void ParseTour(string range)
        {
            int tourCount = 0;
            // A reply containing "tourCount" is parsed here only if it also contains "tourID".
            // Otherwise Tours stays empty, and WELRINIX_version keeps its current value.
            if (range.Contains("tourCount")) // ak tour v1
            {
                if (range.Contains("tourID"))
                {
                    tourCount = int.Parse(HttpAPI.ParseValue("tourCount", range));
                    // Drops everything before the first "tourID =" entry, so header lines cannot
                    // land in a tour buffer.
                    range = range.Remove(0, range.IndexOf("tourID ="));
                    // Cuts the reply from "tourEnd" to its end.
                    range = range.Remove(range.IndexOf("tourEnd"), range.Length - range.IndexOf("tourEnd"));
                    if (tourCount > 0)
                    {
                        range = range.Replace("\r", "");
                        string[] tokens = range.Split('\n');

                        // One text buffer per counted tour. Each "tourID =" line advances the
                        // index, and every line is appended to the current buffer.
                        string[] tours = new string[tourCount];

                        int tour_IDX = -1;
                        foreach (string s in tokens)
                        {
                            if (s.Contains("tourID =")) tour_IDX++;
                            tours[tour_IDX] += s + "\n";
                        }

                        foreach (var oneTour in tours)
                        {
                            var splited = oneTour.Split('\n');
                            var newTour = new Tour();
                            foreach (var tourComponent in splited)
                            {
                                if (tourComponent.Contains("tourID ="))
                                {
                                    newTour.Id = tourComponent.Replace("tourID =", "");
                                    // The stored id is one-based, so "tourID =0" becomes Id "1".
                                    // The v1 format has a space before "=", unlike v3.
                                    newTour.Id = ((int.Parse(newTour.Id)) + 1).ToString();
                                }
                                if (tourComponent.Contains("tourName=")) newTour.Name = tourComponent.Replace("tourName=", "");
                                if (tourComponent.Contains("presetID="))
                                {
                                    // Preset ids missing from the cached preset list are skipped,
                                    // while their "time=" values are still added. presetNames and
                                    // presetSpeeds can therefore differ in length.
                                    if (presetIdList.IndexOf(tourComponent.Replace("presetID=", "")) >= 0)
                                        newTour.presetNames.Add(presetNameList[presetIdList.IndexOf(tourComponent.Replace("presetID=", ""))]);
                                }
                                if (tourComponent.Contains("time=")) newTour.presetSpeeds.Add(tourComponent.Replace("time=", ""));
                            }
                            Tours.Add(newTour);
                        }
                    }
                }
            }
            else
                ParseTour_v3(range);
        }



        void ParseTour_v3(string range)
        {
            // The version is set before the empty check, so any reply that reaches this parser
            // switches TourAddPreset to the v3 format.
            WELRINIX_version = "v3";
            if (string.IsNullOrEmpty(range)) return;
            string Tour_raw;
            do
            {
                // Each pass cuts one block from "tourID" up to the next "next_tour" and shortens
                // range. An empty block ends the loop, because continue in a do-while goes
                // straight to the condition.
                Tour_raw = SelectTour_v3(ref range, "tourID", "next_tour");
                var splited = Tour_raw.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (splited.Length == 0) continue;
                var newTour = new Tour();
                foreach (var tourComponent in splited)
                {
                    if (tourComponent.Contains("tourID="))
                    {
                        newTour.Id = tourComponent.Replace("tourID=", "");
                        // Same one-based id as v1, for example "tourID=2" becomes Id "3". Lines
                        // are split on CRLF only.
                        newTour.Id = ((int.Parse(newTour.Id)) + 1).ToString();
                    }
                    if (tourComponent.Contains("tourName=")) newTour.Name = tourComponent.Replace("tourName=", "");
                    if (tourComponent.Contains("presetID="))
                    {
                        if (presetIdList.IndexOf(tourComponent.Replace("presetID=", "")) >= 0)
                            newTour.presetNames.Add(presetNameList[presetIdList.IndexOf(tourComponent.Replace("presetID=", ""))]);
                    }
                    if (tourComponent.Contains("time=")) newTour.presetSpeeds.Add(tourComponent.Replace("time=", ""));
                }
                Tours.Add(newTour);

            }
            while (Tour_raw != string.Empty);
        }

        public static string SelectTour_v3(ref string range, string startStamp, string stopStamp)
        {
            // Searches for the stop marker from one character past the start, so a marker at the
            // start position is not found. For example, for "tourID=0 ... next_tour tourID=1 ...",
            // the first call returns "tourID=0 ... " and leaves range starting at "next_tour".
            // When no stop marker follows, the rest is returned and range becomes empty.
            int startIndex = range.IndexOf(startStamp);
            if (startIndex < 0) return string.Empty;
            int endIndex = range.IndexOf(stopStamp, startIndex + 1);
            string result;
            if (endIndex < 0)
            {
                result = range.Substring(startIndex);
                range = "";
            }
            else
            {
                result = range.Substring(startIndex, endIndex - startIndex);
                range = range.Substring(endIndex);
            }
            return result;
        }

        /// <summary>
        /// RunTour podla Id
        /// </summary>
        public void RunTour(Tour tour)
        {
            string dodatekWelrinix;
            // tour.IdToSend is sent as given, and the reply is ignored.
            dodatekWelrinix = "&cameraID=1&action=tourRun&tourID=" + tour.IdToSend;
            String tourFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        public void RemoveTour(Tour tour)
        {
            string dodatekWelrinix;
            // Deletes by tour.IdToSend, the same value RunTour sends.
            dodatekWelrinix = "&cameraID=1&action=tourDelete&tourID=" + tour.IdToSend;
            String tourFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);

        }
        public void TourAddStart(string tourId)
        {
            int i;
            // One-based tour number to zero-based id, so "1" becomes "0". int.Parse throws on
            // non-numeric input.
            i = int.Parse(tourId);
            i--;
            tourId = i.ToString();
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=tourAddBegin&tourID=" + tourId;
            String tourFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }
        public void TourAddPreset(string tourId, string presetId, string time)
        {
            int i;
            i = int.Parse(tourId);
            i--;
            tourId = i.ToString();
            // The presetId parameter is looked up as a preset name and replaced with the cached id
            // at that position.
            i = presetNameList.IndexOf(presetId);
            presetId = presetIdList[i];
            string dodatekWelrinix="";
            // The v1 format carries tourID and a fixed speed=1. The v3 format sends only preset
            // and time. Any other version value sends nothing.
            if (WELRINIX_version == "v1")
                dodatekWelrinix = "&cameraID=1&action=tourAddPreset&tourID=" + tourId + "&presetID=" + presetId + "&speed=1&time=" + time;
            else if (WELRINIX_version == "v3")
                dodatekWelrinix = "&cameraID=1&action=tourAddPreset&presetID=" + presetId + "&time=" + time;

            if (dodatekWelrinix != "")
                Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }
        public void TourAddEnd(string tourId, string tourName)
        {
            int i;
            // Same zero-based conversion as TourAddStart, with the tour name appended.
            i = int.Parse(tourId);
            i--;
            tourId = i.ToString();
            string dodatekWelrinix;
            dodatekWelrinix = "&cameraID=1&action=tourAddEnd&tourID=" + tourId + "&tourName=" + tourName;
            String tourFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }

        public void SetNorthPosition()
        {
            string dodatekNoth;
            dodatekNoth = "&cameraID=1&action=setNorthPosition";
            // The reply is not used.
            String northPosition = Device.SendWelrinixPtzRequest(true, dodatekNoth, Path);
        }
        #endregion
        #region Timer


        /// <summary>
        /// Wrappers over the timer fields. GetTimer and UpdateTimerRawLists replace or refill them.
        /// </summary>
        [XmlIgnore] public List<string> timerList { get { return _timerList; } set { _timerList = value; } }
        [XmlIgnore] public List<string> beginTime { get { return _beginTime; } set { _beginTime = value; } }
        [XmlIgnore] public List<string> endTime { get { return _endTime; } set { _endTime = value; } }
        [XmlIgnore] public List<string> typeTime { get { return _typeTime; } set { _typeTime = value; } }
        [XmlIgnore] public List<string> valueTime { get { return _valueTime; } set { _valueTime = value; } }


        [XmlIgnore] public bool TimerIsOnce { get { return _TimerIsOnce; } set => _TimerIsOnce = value; }
        [XmlIgnore] public DateTime TimerDateTime { get { return _TimerDateTime; } set => _TimerDateTime = value; }

        /// <summary>
        /// Vrati True, ak operacia prebehla v poriadku a uz vygenerovane timerList, typeTime, valueTime, beginTime, endTime
        /// </summary>
        public bool GetTimer()
        {
            try
            {
                // The four raw lists are reset before the request. A failed GetTimer leaves them
                // empty, while timerList keeps its earlier rows.
                beginTime = new List<string>();
                endTime = new List<string>();
                typeTime = new List<string>();
                valueTime = new List<string>();
                string dodatek;
                dodatek = "&action=get&type=PTZTimer&cameraID=1";
                String timerFromCamera = Device.SendWelrinixPtzRequest(false, dodatek, Path);
                if (timerFromCamera == null)
                    return false;
                timerFromCamera = timerFromCamera.Replace("\r", "");
                // Without "PTZTimerEnableFlag=1" in the reply, the method returns false and leaves
                // timerList untouched.
                if (timerFromCamera.Contains("PTZTimerEnableFlag=1"))
                {
                    timerFromCamera = timerFromCamera ?? "";

                    string enable = HttpAPI.ParseValue("timerMode", timerFromCamera);
                    if (enable == "1")
                        TimerIsOnce = true;
                    else
                        TimerIsOnce = false;

                    string year = HttpAPI.ParseValue("year", timerFromCamera);
                    string mon = HttpAPI.ParseValue("month", timerFromCamera);
                    string day = HttpAPI.ParseValue("day", timerFromCamera);
                    try
                    {
                        // The date is taken at midnight from year, month and day. A parse or range
                        // failure stores a date before 1800, and the next check replaces it with
                        // DateTime.Now, as it does for any parsed date before 1800.
                        TimerDateTime = new DateTime(int.Parse(year), int.Parse(mon), int.Parse(day), 0, 0, 0);
                    }
                    catch
                    {
                        TimerDateTime = new DateTime(1799, 01, 01, 1, 1, 1);
                    }
                    if (TimerDateTime < new DateTime(1800, 1, 1, 1, 1, 1)) TimerDateTime = DateTime.Now;


                    // Text before the first "beginTime=" is dropped, so header fields cannot add
                    // entries to the segment lists.
                    int beginIndex = timerFromCamera.IndexOf("beginTime=");
                    if (beginIndex != -1)
                        timerFromCamera = timerFromCamera.Remove(0,beginIndex);

                    string[] tokens = timerFromCamera.Split('\n');
                    foreach (string s in tokens)
                    {
                        if (s.Contains("beginTime=")) beginTime.Add(s.Replace("beginTime=", ""));
                        if (s.Contains("endTime=")) endTime.Add(s.Replace("endTime=", ""));
                        if (s.Contains("PTZOperationType=")) typeTime.Add(s.Replace("PTZOperationType=", ""));
                        if (s.Contains("PTZOperationValue=")) valueTime.Add(s.Replace("PTZOperationValue=", ""));
                    }
                    timerList = new List<string>();
                    // Builds one display row per segment as begin, end and type/name joined by
                    // tabs. For example, 3600, 5400, type "16" and value "4", where preset 4 is
                    // named Door, give "1:00\t1:30\tPreset\tDoor". Missing entries in the other
                    // lists throw and are caught as false.
                    for (int i = 0; i < beginTime.Count; i++)
                        timerList.Add(SecToHourMin(beginTime[i]) + "\t" + SecToHourMin(endTime[i]) + "\t" + TimerTypeAndName(typeTime[i], valueTime[i]));
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// isOnce je cislo, ktore je konvertovatelne na int (0,1), isEnable je tiez takehoto typu (enable,disable)
        /// </summary>
        public void SetTime(string isOnce, string isEnable, DateTime time)
        {
            // Rebuilds the raw lists from timerList first, so the rows in timerList are what gets
            // sent, and their count is the segment count.
            if (timerList == null) 
                timerList = new List<string>();
            UpdateTimerRawLists();

            string options;
            // isOnce and isEnable are inserted as given. Only the date of time is used, and hour,
            // minute and second are sent as 0.
            options = "&PTZTimerEnableFlag=" + (isEnable) + "&timerMode=" + isOnce + "&year=" + (time.Year).ToString() + "&month=" + (time.Month).ToString() + "&day=" + (time.Day).ToString() + "&hour=0&minute=0&second=0" + "&PTZTimerTimeSegmentCount=" + (timerList.Count).ToString();
            options += "&PTZTimerAction=cover";
            options += "&PTZTimerTimeSegmentBegin&";
            string beginTime, endTime, opType, opValue;
            for (int i = 0; i < timerList.Count; i++)
            {
                // Segments after the first are preceded by a one-based next_PTZTimerTimeSegmentURL
                // marker. For example, two rows give
                // "...Begin&beginTime=..&PTZOperationValue=..&next_PTZTimerTimeSegmentURL=2&beginTime=...".
                if (i > 0) options += "&next_PTZTimerTimeSegmentURL=" + ((i + 1).ToString()) + "&";
                beginTime = this.beginTime[i];
                endTime = this.endTime[i];
                opType = typeTime[i];
                opValue = valueTime[i];
                options += "beginTime=" + beginTime + "&endTime=" + endTime + "&PTZOperationType=" + opType + "&PTZOperationValue=" + opValue;
            }
            options += "&PTZTimerTimeSegmentEnd";

            string dodatek;
            dodatek = "&action=set&type=PTZTimer&cameraID=1" + options;
            // Uses false as the first argument, like GetTimer, unlike the preset, track, scan and
            // tour commands. The reply is ignored.
            String senging = Device.SendWelrinixPtzRequest(false, dodatek, Path);
        }

        /// <summary>
        /// Needs every timerList row to have tab-separated fields in the form TimerTypeAndName
        /// writes. A row without the fourth field gets an empty name.
        /// </summary>
        public void UpdateTimerRawLists()
        {
            if (beginTime == null)
                beginTime = new List<string>();
            if (endTime == null)
                endTime = new List<string>();
            if (typeTime == null)
                typeTime = new List<string>();
            if (valueTime == null)
                valueTime = new List<string>();

            // Clears the lists and refills them from timerList. For example, the row
            // "1:00\t1:30\tPreset\tDoor" yields "3600", "5400", "16" and the cached id of Door. A
            // row with fewer than three fields throws.
            beginTime.Clear();
            endTime.Clear();
            typeTime.Clear();
            valueTime.Clear();
            if (timerList != null)
            {
                for (int i = 0; i < timerList.Count; i++)
                {
                    var x = timerList[i].Split('\t');
                    beginTime.Add(HourMinToSec(x[0]));
                    endTime.Add(HourMinToSec(x[1]));
                    typeTime.Add(TypeToInt(x[2]));
                    valueTime.Add(NameToInt(TypeToInt(x[2]), x.Length > 3 ? x[3] : ""));
                }
            }
        }


        #region pomoceOperacieTimer
        /// <summary>
        /// Prave meno na int
        /// </summary>
        public string NameToInt(string type, string p)
        {
            // Types 16, 21 and 28 map a name through the cached preset, scan and track lists. For
            // a tour, the IdToSend of the last tour with that name is returned, or "empty" when
            // none matches. Any other type, including "error", gives "0".
            string result = "empty";
            if (type == "16")
                return presetIdList[presetNameList.IndexOf(p)];
            else if (type == "21")
                return scanIdList[scanNameList.IndexOf(p)];
            else if (type == "28")
                return trackIdList[trackNameList.IndexOf(p)];
            else if (type == "34")
            {
                foreach (Tour t in Tours)
                    if (t.Name == p) result = t.IdToSend;
                return result;
            }
            else
                return "0";
        }

        /// <summary>
        /// Prevod stringu (TypeNazov citatelnom na type) na int
        /// </summary>
        public string TypeToInt(string p)
        {
            // Readable type names map to the numeric operation codes used in the timer reply.
            // Anything else becomes "error".
            if (p == "Preset") return "16";
            else if (p == "Scan") return "21";
            else if (p == "Track") return "28";
            else if (p == "Tour") return "34";
            else return "error";
        }

        /// <summary>
        /// Prevod z sekund na hodiny a minutu
        /// </summary>
        public string SecToHourMin(string sec)
        {
            try
            {
                // For example, "5400" becomes "1:30". Only the hours component of the TimeSpan is
                // shown, so 90000 s (25 h) becomes "1:00". Unparsable input returns "".
                int second = int.Parse(sec);
                TimeSpan time = new TimeSpan(0, 0, second);
                return time.Hours.ToString() + ":" + time.Minutes.ToString().PadLeft(2, '0');
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Prevod z hodin a minut na sekundy
        /// </summary>
        public string HourMinToSec(string time)
        {
            string[] splited = time.Split(':');
            // For example, "1:30" becomes "5400". Any seconds part is ignored, and input without
            // ':' throws.
            return ((int.Parse(splited[0]) * 60 * 60) + (int.Parse(splited[1]) * 60)).ToString();
        }
        /// <summary>
        /// Prevod meno na typeNazov
        /// </summary>
        public string TimerTypeAndName(string type, string value)
        {
            // value is parsed for every type, so a non-numeric value throws even for presets. The
            // value + 1 is used only for tours, to match their one-based Id: value "0" finds the
            // tour with Id "1".
            int ReallyValue = int.Parse(value);
            string result = "empty";
            ReallyValue++;
            switch (type)
            {

                case "16":
                    return "Preset" + "\t" + presetNameList[presetIdList.IndexOf(value)];
                case "21":
                    return "Scan" + "\t" + scanNameList[scanIdList.IndexOf(value)];
                case "28":
                    return "Track" + "\t" + trackNameList[trackIdList.IndexOf(value)];
                case "34":
                    foreach (Tour t in Tours)
                        if (t.Id == ReallyValue.ToString()) result = t.Name;
                    return "Tour" + "\t" + result;

                // An unknown type yields a single space.
                default: return " ";
            }
        }
        #endregion
        #endregion
        #region Idle
        public void IdleRun(int functionNumber, string itemName, int timeDelay)
        {
            int x = -1;
            string dodatekWelrinix = "";
            string presetFromCamera="";
            string scanIdStr = "";
            // Numbers 0, 1 and 2 select preset, track and scan, with keeperType 1, 3 and 2. Number
            // 3 selects a tour with keeperType 4. Other numbers send nothing. Names resolve
            // through the cached lists.
            switch (functionNumber)
            {
                case 0:
                    x = presetNameList.IndexOf(itemName);
                    dodatekWelrinix = "&cameraID=1&action=keeperSet&keeperType=1&keeperID=" + presetIdList[x] + "&time=" + timeDelay.ToString();
                    presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
                    break;
                case 1:
                    x = trackNameList.IndexOf(itemName);
                    dodatekWelrinix = "&cameraID=1&action=keeperSet&keeperType=3&keeperID=" + trackIdList[x] + "&time=" + timeDelay.ToString();
                    presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
                    break;
                case 2:
                    x = scanNameList.IndexOf(itemName);
                    dodatekWelrinix = "&cameraID=1&action=keeperSet&keeperType=2&keeperID=" + scanIdList[x] + "&time=" + timeDelay.ToString();
                    presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
                    break;
                case 3:
                    foreach (var t in Tours)
                    {
                        // The last tour with a matching name wins. With no match, keeperID is sent
                        // empty.
                        if (t.Name == itemName) scanIdStr = t.IdToSend;                  

                    }

                    dodatekWelrinix = "&cameraID=1&action=keeperSet&keeperType=4&keeperID=" + scanIdStr + "&time=" + timeDelay.ToString();
                    presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
                    break;
                default: break;
            }
            
        }
        public void IdleOn()
        {
            // IdleOn sends keeperRun with keeperID=2, and IdleOff sends the same action with
            // keeperID=0. Neither reply is used.
            string dodatekWelrinix = "&cameraID=1&action=keeperRun&keeperID=2";
            string presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }
        public void IdleOff()
        {
            string dodatekWelrinix = "&cameraID=1&action=keeperRun&keeperID=0";
            string presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
        }
        #endregion
        #region Speed Dome

        public static void PTZListParser(string range, ref List<string> idList, string idIndicator, ref List<string> nameList, string nameIndicator)
        {
            // Splits on CRLF, drops a leading "Count" line and then a leading "Begin" line. Each
            // remaining line then adds the text after its first '=' to the id list if it has the
            // id marker, otherwise to the name list if it has the name marker. For example,
            // "presetCount=1\r\npresetBegin\r\npresetID=4\r\npresetName=Door" gives ids ["4"] and
            // names ["Door"].
            List<string> tokens = range.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // New lists are assigned through ref, so the caller's fields receive fresh lists
            // rather than cleared old ones.
            idList = new List<string>();
            nameList = new List<string>();

            if (tokens.Count > 0) if (tokens[0].Contains("Count")) tokens.RemoveAt(0);
            if (tokens.Count > 0) if (tokens[0].Contains("Begin")) tokens.RemoveAt(0);

            foreach (string s in tokens)
                if (s.Contains(idIndicator)) idList.Add(s.Substring(s.IndexOf('=') + 1));
                else if (s.Contains(nameIndicator)) nameList.Add(s.Substring(s.IndexOf('=') + 1));
        }

        #endregion



        public override IVirtualCamera CreatePlaybackChannelRemote()
        {
            // Remote playback uses a PlaybackChannel bound to this stream with 1 and false.
            return new PlaybackChannel(this, 1, false);
        }

        public void CloseStreamOnServer()
        {
            // Only a true answer logs the disconnect and stops local playback through
            // DeviceIP.AsyncCameraPlay. A false answer does nothing.
            bool result = Device.SendQuestion(CommandParameters.CloseStreamOnServerQuestion, Path);
            if (result)
            {
                Quasaren.Common.Root.LogDevice(LogType.LogStreamCameraPauseCommand, Priority.Hight, Confirm.LogDisplayAndSend, Device, this, StaticTexts.text_Disconnect);
                DeviceIP.AsyncCameraPlay(this, false);
            }
        }
        public void OpenStreamOnServer()
        {
            // On success only a log entry is written. Local playback is not started here.
            bool result = Device.SendQuestion(CommandParameters.OpenStreamOnServerQuestion, Path);
            if (result)
                Quasaren.Common.Root.LogDevice(LogType.LogStreamCameraPauseCommand, Priority.Hight, Confirm.LogDisplayAndSend, Device, this, StaticTexts.text_Connect);
        }

        protected override bool StopOnPause
        {
            get
            {
                // With stream pause disabled in setup, the stream is stopped on pause; otherwise
                // the base decision applies.
                if (Root.Setup.EnableStreamPause == false)
                    return true;

                return base.StopOnPause;
            }
        }


        public List<string> GetAvailablePresetList()
        {
            // Same result as GetAvailablePresets.
            return GetAvailablePresets();
        }

        public bool SetCurrentPositionAsHome()
        {
            string dodatekWelrinix;
            dodatekWelrinix = " &action=setHome";
            // Success means only that a reply came back (non-null), not what it says.
            var presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            return presetFromCamera != null;
        }

        public bool ResetHomePosition()
        {
            string dodatekWelrinix;
            // Uses the same reply-is-success rule as SetCurrentPositionAsHome.
            dodatekWelrinix = " &action=restoreHome";
            var presetFromCamera = Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            return presetFromCamera != null;
        }

        public bool SetWiperState(bool enabled)
        {
            // true sends "open" and false sends "close". A non-null reply counts as success.
            var stateTxt = enabled ? "open" : "close";
            string dodatekWelrinix = "&type=Wiper&action=" + stateTxt;
            var result =   Device.SendWelrinixPtzRequest(true, dodatekWelrinix, Path);
            return result != null;
        }
    }


}
