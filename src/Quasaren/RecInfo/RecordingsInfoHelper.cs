/*
 * Builds recording reports for all configured devices: an XML reference snapshot of each device
 * and its channels (name, version, connection state, recording range, overwrite time, disk and
 * recording status), and a CSV report that recomputes the same values and marks what differs from
 * that snapshot. Before the CSV is written, IP devices that are not connected can be connected one
 * at a time on a background task so they refresh their recording data. The task's finally block
 * then calls CreateRecordingsInfoCSV again with IsFromEndRefresh set, so that second call writes
 * the file instead of starting another refresh. The static fields hold this shared refresh state:
 * the pending device list, the running task, the loop flag and the output path.
 */
namespace Quasaren.RecInfo
{
    using Root = global::Quasaren.Common.Root;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Xml.Linq;
    using Quasaren.Common;
    using Quasaren.Common.Enums;
    using Quasaren.Common.Enums.Devices;
    using Quasaren.Common.Enums.LogSystem;
    using Quasaren.Common.Interfaces;
    using Quasaren.Common.Interfaces.Devices;
    using Quasaren.Common.Interfaces.Devices.IP;
    using static Quasaren.Common.Root;
    using Quasaren.Common.Static;
    using Quasaren.Devices;
    using Quasaren.Devices.DvrHD;
    using Quasaren.Devices.QUASARENDevice;
    using Quasaren.Devices.Nvr6k;
    using NvrRs;
    using Quasaren.Vss.Enums;
    using Quasaren.Vss.Interfaces;
    using IP = Quasaren.Common.Interfaces.Devices.IP;

    public static partial class RecordingsInfoHelper
    {
        /// <summary>
        /// Milliseconds RefreshPeriodically sleeps after a successful Connect before it starts
        /// polling the device's update flags.
        /// </summary>
        private const int EstablishingConnectionDelay = 7000;

        /// <summary>
        /// Set when a refresh run starts, and set again by generateReport when a report is
        /// requested while a run is already active.
        /// </summary>
        private static DateTime timeLastRefreshPeriodically;

        /// <summary>
        /// IP devices waiting to be connected. UpdateDevicesToRefresh refills it and
        /// RefreshPeriodically empties it each time it takes a snapshot, both under a lock on this
        /// list.
        /// </summary>
        private static List<IDevice> devsToRefresh = new List<IDevice>();

        /// <summary>
        /// Devices still to be processed in the current pass: first the snapshot size, then the
        /// remaining count after each device.
        /// </summary>
        private static int cntToConnect = 0;
        /// <summary>
        /// The running background refresh, or null when none runs. RefreshPeriodically stops before
        /// the next device if it is null, and clears it when it ends.
        /// </summary>
        private static Task actionPeriodicallyRefresh;
        /// <summary>
        /// Loop flag for RefreshPeriodically. generateReport sets it, and clearing it stops the run
        /// before the next device and ends the pass loop.
        /// </summary>
        private static bool connectAndRefresh = false;

        /// <summary>
        /// Output path of the CSV report, kept so that the end of a background refresh can write
        /// the report requested earlier.
        /// </summary>
        private static string pathWithName;
        /// <summary>
        /// True only while RefreshPeriodically's finally block calls CreateRecordingsInfoCSV, which
        /// makes that call write the report instead of starting a new refresh.
        /// </summary>
        private static bool isFromEndRefresh;

        public static int licznikAssync = 0;

        /// <summary>
        /// Writes the reference snapshot as XML. Items/DeviceList holds one Device per configured
        /// device, keyed by an id attribute from QuasarenId, and each Device holds one Channel per
        /// non-division channel, also keyed by id. CreateRecordingsInfoCSV later matches entries by
        /// these ids and compares their text values, so values here must be produced the same way
        /// as there. The file at the given path is replaced, and the method ends with a message
        /// box.
        /// </summary>
        public static void CreateRecordingsReferenceFile(string PathWithName)
        {
            XElement devs = new XElement("DeviceList");

            string outCvs = "";

            foreach (IDevice dev in BaseQuasarenRoot.Devices.Devices)
            {
                outCvs += ",,,,,,\n";

                // Defaults for a device that reports nothing: disconnected, unsupported version,
                // no last-connect date and a failed last attempt.
                string connectionState = StaticTexts.text_disconnected;
                string version = StaticTexts.text_unsupported;
                string lastConectDate = "";
                string lastState = StaticTexts.text_Failed;

                // Only IP devices can be shown as connected. The connect date is then the current
                // time, unless a connection report below replaces it.
                if (dev is IP.IDeviceIP && (dev as IP.IDeviceIP).IsConnected)
                {
                    connectionState = StaticTexts.text_connected;
                    lastConectDate = DateTime.Now.ToString();
                }

                // Version precedence: a QuasarenDevice's non-null server version is taken first,
                // then the IDevFirmware firmware version, which wins when a device implements
                // both.
                if (dev is QuasarenDevice)
                {
                    QuasarenDevice quasarenDev = (dev as QuasarenDevice);
                    if (quasarenDev.ServerVersion != null) version = quasarenDev.ServerVersion.ToString();
                }

                if (dev is IDevFirmware) version = (dev as IDevFirmware).FirmwareVersion;

                // Devices that keep a connection report supply the last successful connection
                // date, which replaces the current-time date set above, and whether the last
                // attempt was authorized.
                if (dev is IStatusConnectReport)
                {
                    IStatusConnectReport devReportStat = (IStatusConnectReport)dev;
                    lastConectDate = devReportStat.lastDateSuccesedConnection.ToString();
                    lastState = devReportStat.lastTryConnectStateRaport ? StaticTexts.text_authorizationSuccessful : StaticTexts.text_Failed;
                }

                outCvs += dev.Name.ToString() + "," + version + "," + connectionState + "," + lastConectDate + "," + lastState + ",,,,\n";

                XElement device = new XElement(
                            "Device",
                            new XAttribute("id", dev.QuasarenId),
                            new XElement("DeviceName", dev.Name.ToString()),
                            new XElement("Version", version),
                            new XElement("ConnectionState", connectionState),
                            new XElement("LastConnectDate", lastConectDate),
                            new XElement("LastState", lastState));

                // Channels flagged IsDivisionStream get no entry in the reference.
                foreach (ICamera channel in dev.Channels) if (!channel.IsDivisionStream)
                {
                    string recordFrom = channel.Record.RecordFrom.ToString();
                    string recordTo = channel.Record.RecordTo.ToString();

                    // DateTime.MinValue in either bound, and DateTime.MaxValue as the end, mean no
                    // recording data and become empty text.
                    if (channel.Record.RecordFrom == DateTime.MinValue) recordFrom = "";
                    if (channel.Record.RecordTo == DateTime.MinValue) recordTo = "";
                    if (channel.Record.RecordTo == DateTime.MaxValue) recordTo = "";

                    // The remote recorder's range is used only when the channel has no local range
                    // at all, and both extreme DateTime values are blanked the same way.
                    if (recordFrom == "" && recordTo == "" && channel is IRemoteRecorder)
                    {
                        if ((channel as IRemoteRecorder).RemoteRecordInfo != null)
                        {
                            recordFrom = (channel as IRemoteRecorder).RemoteRecordInfo.RecordFrom.ToString();
                            recordTo = (channel as IRemoteRecorder).RemoteRecordInfo.RecordTo.ToString();

                            if ((channel as IRemoteRecorder).RemoteRecordInfo.RecordFrom == DateTime.MinValue || (channel as IRemoteRecorder).RemoteRecordInfo.RecordFrom == DateTime.MaxValue) recordFrom = "";
                            if ((channel as IRemoteRecorder).RemoteRecordInfo.RecordTo == DateTime.MinValue || (channel as IRemoteRecorder).RemoteRecordInfo.RecordTo == DateTime.MaxValue) recordTo = "";
                        }
                    }


                    // No range means no overwrite time either: a channel whose two bounds both
                    // came out empty gets an empty Overwrite element.
                    string overwriteTime = Overwrite(channel);
                    if (recordFrom == "" && recordTo == "") overwriteTime = "";

                    string hddStatus = "";
                    string statusRec = "";
                    // Only channels that report status get disk and recording values. The disk
                    // status is blanked like the overwrite time when there is no range, while the
                    // recording flag always yields online or offline.
                    if (channel is IChannelStatusReport)
                    {
                        Quasaren.Common.Interfaces.IChannelStatusReport chRep = channel as Quasaren.Common.Interfaces.IChannelStatusReport;
                        hddStatus = EnumsTranslator.GetStatusTranslation(chRep.HddStatus);
                        hddStatus = (recordFrom == "" && recordTo == "") ? "" : hddStatus;

                        if (chRep.RecordingState) statusRec = "online";
                        else statusRec = "offline";
                    }
                    outCvs += ",,,,," + channel.Name + "," + overwriteTime + "," + recordFrom + "," + recordTo + "," + hddStatus + "," + statusRec + "\n";

                    XElement newFieldChannel = new XElement(
                        "Channel",
                        new XAttribute("id", channel.QuasarenId),
                        new XElement("ChannelName", channel.Name),
                        new XElement("Overwrite", overwriteTime),
                        new XElement("From", recordFrom),
                        new XElement("To", recordTo),
                        new XElement("hddStatus", hddStatus),
                        new XElement("statusrecord", statusRec));

                    device.Add(newFieldChannel);
                }

                devs.Add(device);
            }

            // CreateRecordingsInfoCSV finds Device and Channel elements with Descendants, so this
            // nesting can change without breaking the lookup as long as the element names and id
            // attributes stay.
            XDocument doc = new XDocument(
                                 new XDeclaration("1.0", "utf-8", null),
                                 new XElement("Items", devs));

            doc.Save(PathWithName);
            MessageBox.Show("Save raport");
        }

        /// <summary>
        /// Returns the warnings for one device joined with "; ", or an empty string when nothing
        /// differs. Only DeviceName, Version and ConnectionState produce warnings. A key absent
        /// from the dictionary is skipped, but a compared child missing from the reference element
        /// makes Element return null and the Value access throw. String.Equals is ordinal and
        /// case-sensitive, so a name changed from Cam1 to cam1 counts as renamed.
        /// </summary>
        private static string compareDevicesWithRef(XElement deviceToCompare, IDictionary<string, string> stateDevice)
        {
            List<string> warnings = new List<string>();
            string description = "";

            string devName = "";
            string version = "";
            string connectionState = "";
            string lastState = "";

            if (stateDevice.TryGetValue("DeviceName", out devName)) if (!devName.Equals(deviceToCompare.Element("DeviceName").Value.ToString())) warnings.Add(StaticTexts.text_changeName);

            // A null current version is compared as an empty value.
            if (stateDevice.TryGetValue("Version", out version)) if (!(version??"").Equals(deviceToCompare.Element("Version").Value.ToString())) warnings.Add(StaticTexts.text_VersionFirmwareChange);

            if (stateDevice.TryGetValue("ConnectionState", out connectionState)) if (!connectionState.Equals(deviceToCompare.Element("ConnectionState").Value.ToString())) warnings.Add(StaticTexts.text_ConnectOrDisonnectDevice);

            description = String.Join("; ", warnings.ToArray());

            return description;
        }

        /// <summary>
        /// Same scheme for a channel: ChannelName, Overwrite, hddStatus and statusrecord are
        /// compared with the reference element's children, each mismatch adds its own text, and the
        /// texts are joined with "; ". The From and To values are not passed in, so a changed
        /// recording range alone gives no warning.
        /// </summary>
        private static string compareChannelWithRef(XElement channelToCompare, IDictionary<string, string> stateChannel)
        {
            List<string> warnings = new List<string>();
            string description = "";

            string channelName = "";
            string overwrite = "";
            string hddStatus = "";
            string statusRec = "";


            if (stateChannel.TryGetValue("ChannelName", out channelName)) if (!channelName.Equals(channelToCompare.Element("ChannelName").Value.ToString())) warnings.Add(StaticTexts.text_changeName);
            if (stateChannel.TryGetValue("Overwrite", out overwrite)) if (!overwrite.Equals(channelToCompare.Element("Overwrite").Value.ToString())) warnings.Add(StaticTexts.text_OverwriteChange);
            if (stateChannel.TryGetValue("hddStatus", out hddStatus)) if (!hddStatus.Equals(channelToCompare.Element("hddStatus").Value.ToString())) warnings.Add(StaticTexts.text_hddStatus);
            if (stateChannel.TryGetValue("statusrecord", out statusRec)) if (!statusRec.Equals(channelToCompare.Element("statusrecord").Value.ToString())) warnings.Add(StaticTexts.text_recordingStatus);

            description = String.Join("; ", warnings.ToArray());

            return description;
        }

        /// <summary>
        /// Asks each connected NVR4k-family IP device to update its recording info once, then
        /// blocks until that device clears AllowToUpdateRecordingsInfoOnce or NhdrRecInfoTimeout
        /// minutes pass, polling every 100 ms. Devices are handled one after another, so the
        /// worst-case wait is the timeout times the number of devices: a 2-minute timeout with
        /// three devices can block for 6 minutes. Nothing is done while RecOpenWindow is set.
        /// </summary>
        private static void allowToUpdateConnectedNvr4k()
        {
            if (RecOpenWindow) return;

            List<IDevice> result1 = BaseQuasarenRoot.Devices.Devices.Where(d => d is INvr4kCommon && d is IP.IDeviceIP && (d as IP.IDeviceIP).IsConnected).ToList();

            result1.ForEach((x) =>
            {
                INvr4kCommon newDev = x as INvr4kCommon;
                newDev.AllowToUpdateRecordingsInfoOnce = true;
                DateTime timeout = DateTime.Now.AddMinutes(Root.Setup.NhdrRecInfoTimeout);
                while (DateTime.Now < timeout && newDev.AllowToUpdateRecordingsInfoOnce) Thread.Sleep(100);
            });
        }

        /// <summary>
        /// Entry point for the CSV report. If no refresh task runs, this is not the call made at
        /// the end of one, and some IP devices are disconnected, it only starts the background
        /// refresh through generateReport; RefreshPeriodically writes the file later by calling
        /// back here. Otherwise it writes the report at once, comparing the current state with
        /// ReferenceRecordConfig.xml in the configuration directory. Any exception is shown in a
        /// message box and ends the call.
        /// </summary>
        public static void CreateRecordingsInfoCSV(string PathWithName)
        {
            // Stored in the static property so that the later call from RefreshPeriodically uses
            // the same output path. The local pathWithName below is the reference file path, not
            // this one.
            RecordingsInfoHelper.PathWithName = PathWithName;

            string pathWithName = Quasaren.Common.Static.Paths.ConfigurationDirectory + "\\ReferenceRecordConfig.xml";
            List<int> devListExist = new List<int>();

            // Recomputes the disconnected IP devices so that the branch choice below sees the
            // current connection state.
            UpdateDevicesToRefresh();

            // When a refresh task is already running, the report is written right away from
            // whatever state the devices have now.
            if (ActionPeriodicallyRefresh == null && !IsFromEndRefresh && devsToRefresh.Count != 0) generateReport();
            else
            {
                try
                {
                    // On the first run the reference is created from the current state, which also
                    // shows its message box, so the report that follows compares against a
                    // snapshot taken moments earlier.
                    if (!File.Exists(Quasaren.Common.Static.Paths.ConfigurationDirectory + "\\ReferenceRecordConfig.xml"))
                    {
                        CreateRecordingsReferenceFile(pathWithName);
                    }

                    XDocument xdoc;
                    xdoc = XDocument.Load(Quasaren.Common.Static.Paths.ConfigurationDirectory + "\\ReferenceRecordConfig.xml");

                    // Twelve columns, with the fourth and fifth holding the last-connect date and
                    // last status. Device rows fill the first five columns and the twelfth;
                    // channel rows fill the sixth to twelfth.
                    string outCvs = StaticTexts.text_device + "," + StaticTexts.text_Version + "," + StaticTexts.text_networkState + ",Ostatnia aktualizacja,Ostatni status," + StaticTexts.text_channelName + "," + StaticTexts.text_overwriteTime + "," + StaticTexts.text_from + "," + StaticTexts.text_to + "," + StaticTexts.text_hddStatus + "," + StaticTexts.text_state + "," + StaticTexts.text_CaptionWarning + "\n";
                    outCvs += ",,,,,,,,,\n";

                    // Device state is computed the same way as in CreateRecordingsReferenceFile,
                    // so an unchanged device gives the same strings and no warning.
                    foreach (IDevice device in BaseQuasarenRoot.Devices.Devices)
                    {
                        IDictionary<string, string> stateDevice = new Dictionary<string, string>();
                        outCvs += ",,,,,,,\n";

                        string connectionState = StaticTexts.text_disconnected;
                        string version = StaticTexts.text_unsupported;
                        string lastConectDate = "";
                        string lastState = StaticTexts.text_Failed;

                        if (device is IP.IDeviceIP && (device as IP.IDeviceIP).IsConnected)
                        {
                            connectionState = StaticTexts.text_connected;
                            lastConectDate = DateTime.Now.ToString();
                        }

                        if (device is QuasarenDevice)
                        {
                            QuasarenDevice quasarenDev = (device as QuasarenDevice);
                            if (quasarenDev.ServerVersion != null) version = quasarenDev.ServerVersion.ToString();
                        }

                        if (device is IDevFirmware) version = (device as IDevFirmware).FirmwareVersion;

                        if (device is IStatusConnectReport)
                        {
                            IStatusConnectReport devReportStat = (IStatusConnectReport)device;
                            lastConectDate = devReportStat.lastDateSuccesedConnection.ToString();
                            lastState = devReportStat.lastTryConnectStateRaport ? StaticTexts.text_authorizationSuccessful : StaticTexts.text_Failed;
                        }

                        // Reference entries are matched by the id attribute against QuasarenId as text,
                        // not by name, so a renamed device still matches and is flagged as
                        // renamed.
                        var referenceDevices =
                            from xe in xdoc.Descendants("Device")
                            where xe.Attribute("id").Value == device.QuasarenId.ToString()
                            select xe;

                        string description = "";
                        // Only devices found in the reference are compared and recorded in
                        // devListExist. checkAllDevices later lists the reference ids that were
                        // never recorded here.
                        if (referenceDevices.FirstOrDefault() != null)
                        {
                            stateDevice.Add("DeviceName", device.Name.ToString());
                            stateDevice.Add("Version", version);
                            stateDevice.Add("ConnectionState", connectionState);
                            stateDevice.Add("LastState", lastState);
                            description = compareDevicesWithRef(referenceDevices.FirstOrDefault(), stateDevice);
                            devListExist.Add(device.QuasarenId);
                        }
                        else
                        {
                            description = StaticTexts.text_DeviceNotExistInReferenceFile;
                        }

                        outCvs += device.Name.ToString() + "," + version + "," + connectionState + "," + lastConectDate + "," + lastState + ",,,,,,," + description + "\n";

                        // Each channel stream is cast to ICamera, and division streams are skipped
                        // as in the reference file.
                        foreach (ICameraStream chann in device.Channels)
                        {
                            ICamera channel = (ICamera)chann;
                            if (!channel.IsDivisionStream)
                            {
                                IDictionary<string, string> stateChannel = new Dictionary<string, string>();

                                string recordFrom = channel.Record.RecordFrom.ToString();
                                string recordTo = channel.Record.RecordTo.ToString();

                                if (channel.Record.RecordFrom == DateTime.MinValue) recordFrom = "";
                                if (channel.Record.RecordTo == DateTime.MinValue) recordTo = "";
                                if (channel.Record.RecordTo == DateTime.MaxValue) recordTo = "";

                                if (recordFrom == "" && recordTo == "" && channel is IRemoteRecorder)
                                {
                                    if ((channel as IRemoteRecorder).RemoteRecordInfo != null)
                                    {
                                        recordFrom = (channel as IRemoteRecorder).RemoteRecordInfo.RecordFrom.ToString();
                                        recordTo = (channel as IRemoteRecorder).RemoteRecordInfo.RecordTo.ToString();

                                        // Here the remote range also treats one hour after
                                        // DateTime.MinValue, and DateTime.MaxValue less 9999
                                        // ticks, as no data; the reference file builder does not.
                                        if ((channel as IRemoteRecorder).RemoteRecordInfo.RecordFrom == DateTime.MinValue || (channel as IRemoteRecorder).RemoteRecordInfo.RecordFrom == DateTime.MaxValue || (channel as IRemoteRecorder).RemoteRecordInfo.RecordFrom == DateTime.MinValue.AddHours(1)) recordFrom = "";
                                        if ((channel as IRemoteRecorder).RemoteRecordInfo.RecordTo == DateTime.MinValue || (channel as IRemoteRecorder).RemoteRecordInfo.RecordTo == DateTime.MaxValue || (channel as IRemoteRecorder).RemoteRecordInfo.RecordTo == DateTime.MaxValue.AddTicks(-9999)) recordTo = "";
                                    }
                                }

                                // The overwrite time is computed only for remote recorders here,
                                // and it is blanked as in the reference when there is no range.
                                string overwriteTime = "";
                                if (channel is IRemoteRecorder)
                                {
                                    overwriteTime = Overwrite(channel);
                                }
                                if (recordFrom == "" && recordTo == "") overwriteTime = "";

                                string hddStatus = "";
                                string statusRec = "";
                                if (channel is IChannelStatusReport)
                                {
                                    Quasaren.Common.Interfaces.IChannelStatusReport chRep = channel as Quasaren.Common.Interfaces.IChannelStatusReport;
                                    hddStatus = EnumsTranslator.GetStatusTranslation(chRep.HddStatus);
                                    hddStatus = (recordFrom == "" && recordTo == "") ? "" : hddStatus;

                                    if (chRep.RecordingState) statusRec = "online";
                                    else statusRec = "offline";
                                }

                                // Channels are searched only under the matched reference device. A
                                // channel of a device missing from the reference is therefore
                                // always reported as missing too, and its id is not added to
                                // devListExist.
                                var referenceChannels =
                                from xe in referenceDevices.Descendants("Channel")
                                where xe.Attribute("id").Value == channel.QuasarenId.ToString()
                                select xe;

                                if (referenceChannels.FirstOrDefault() != null)
                                {
                                    stateChannel.Add("ChannelName", channel.Name);
                                    stateChannel.Add("Overwrite", overwriteTime);
                                    stateChannel.Add("hddStatus", hddStatus);
                                    stateChannel.Add("statusrecord", statusRec);
                                    description = compareChannelWithRef(referenceChannels.FirstOrDefault(), stateChannel);
                                    // Channel ids go into the same list as device ids, because
                                    // checkAllDevices reads every id attribute in the reference.
                                    devListExist.Add(channel.QuasarenId);
                                }
                                else
                                {
                                    description = StaticTexts.text_DeviceNotExistInReferenceFile;
                                }

                                outCvs += ",,,,," + channel.Name + "," + overwriteTime + "," + recordFrom + "," + recordTo + "," + hddStatus + "," + statusRec + "," + description + "\n";
                            }
                        }
                    }
                    // Appends the names of reference entries whose ids were not seen in this run,
                    // or nothing if all of them were seen.
                    string checkAll = checkAllDevices(devListExist, xdoc);

                    if (checkAll != "")
                        outCvs += checkAll;

                    SaveStringToFile(PathWithName, outCvs);
                    Root.LogApplication(Quasaren.Common.Static.StaticTexts.text_SaveRecordingReport, Priority.PRIORITY_MEDIUM, LogType.LOGTYPE_BASE_GUI);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// Lists reference entries, devices and channels alike, whose id is missing from
        /// devListExist. Each id value is parsed with Convert.ToInt32, so a non-numeric id throws.
        /// Except also drops duplicates, so each missing id is listed once. For example, reference
        /// ids 3, 4 and 7 with devListExist holding 3 and 4 give a heading row followed by the name
        /// of entry 7.
        /// </summary>
        private static string checkAllDevices(List<int> devListExist, XDocument referenceRaport)
        {
            string checkAll = Quasaren.Common.Static.StaticTexts.text_deviceRemoved + ":,,,,,,,,,,,,,,,,\n";
            List<int> list = referenceRaport.Descendants().Attributes("id").Select(x => Convert.ToInt32( x.Value)).ToList();
            list = list.Except(devListExist).ToList();
            if (list.Count == 0) return checkAll = "";
            IEnumerable<XElement> allElements = referenceRaport.Descendants();

            foreach (int idElement in list)
            {
                // The first element in document order with that id is used, and its first child
                // node gives the name: DeviceName for a Device and ChannelName for a Channel,
                // since CreateRecordingsReferenceFile writes those first.
                XElement element = referenceRaport.Descendants().Where(x => x.HasAttributes && (string)x.Attribute("id") == Convert.ToString(idElement)).FirstOrDefault();
                XElement elementNode = (XElement)element.FirstNode;
                string nameElement = elementNode.Value.ToString();
                checkAll += nameElement + ",,,,,,,,,,,,,,,,\n";
            }

            return checkAll;
        }

        /// <summary>
        /// When there are disconnected IP devices and no refresh is running, it starts one and
        /// returns false, because the report will come later. When nothing needs to be started it
        /// returns true. If a refresh already runs, it only stamps TimeLastRefreshPeriodically; the
        /// devices just recomputed stay in the shared list, where a later pass of that run can pick
        /// them up.
        /// </summary>
        private static bool generateReport()
        {
            UpdateDevicesToRefresh();
            string consoleLog = "";
            if (devsToRefresh.Count() != 0)
            {
                // Devs to connect
                connectAndRefresh = true;
                if (ActionPeriodicallyRefresh == null)
                {
                    consoleLog = StaticTexts.text_QuasarenStarting;
                    // Task.Run returns at once, and ActionPeriodicallyRefresh holds the task,
                    // which RefreshPeriodically checks before each device.
                    ActionPeriodicallyRefresh = Task.Run(() =>
                    {
                        RefreshPeriodically();
                    });
                    return false;
                }
                else
                {
                    TimeLastRefreshPeriodically = DateTime.Now;
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// File.WriteAllLines ends every piece with a line break, so the trailing \n of the text
        /// becomes one extra empty last line. Encoding.UTF8 writes a byte order mark first, and an
        /// existing file is replaced.
        /// </summary>
        private static void SaveStringToFile(string PathWithName, string output)
        {
            File.WriteAllLines(PathWithName, output.Split('\n'), Encoding.UTF8);
        }

        /// <summary>
        /// Formats a span as days, hours and minutes, leaving out the day part when it is zero or
        /// negative and dropping seconds. 1 day 2 h 5 min gives "1[D] 2[H] 5[M]", and 45 minutes
        /// gives "0[H] 45[M]".
        /// </summary>
        private static string TimeSpanToString(TimeSpan ts)
        {
            string strOut = "";

            if (ts.Days > 0)
            {
                strOut += ts.Days.ToString() + "[D] ";
            }

            strOut += ts.Hours.ToString() + "[H] " + ts.Minutes.ToString() + "[M]";

            return strOut;
        }

        public static DateTime TimeLastRefreshPeriodically
        {
            get { return timeLastRefreshPeriodically; }
            set { timeLastRefreshPeriodically = value; }
        }

        public static List<IDevice> DevsToRefresh
        {
            get { return devsToRefresh; }
            set { devsToRefresh = value; }
        }

        public static int CntToConnect
        {
            get { return cntToConnect; }
            set { cntToConnect = value; }
        }

        public static Task ActionPeriodicallyRefresh
        {
            get { return actionPeriodicallyRefresh; }
            set { actionPeriodicallyRefresh = value; }
        }

        public static bool ConnectAndRefresh
        {
            get { return connectAndRefresh; }
            set { connectAndRefresh = value; }
        }

        public static string PathWithName
        {
            get { return pathWithName; }
            set { pathWithName = value; }
        }

        public static bool IsFromEndRefresh
        {
            get { return isFromEndRefresh; }
            set { isFromEndRefresh = value; }
        }

        /// <summary>
        /// Replaces the shared list with each IP device not connected at this moment. Devices that
        /// are not IP devices are never included.
        /// </summary>
        public static void UpdateDevicesToRefresh()
        {
            lock (devsToRefresh)
            {
                devsToRefresh = BaseQuasarenRoot.Devices.Devices.Where(d => d is IP.IDeviceIP && !(d as IP.IDeviceIP).IsConnected).ToList();
            }
        }

        /// <summary>
        /// Works through the pending devices in passes. Each pass snapshots and empties the shared
        /// list, connects each device that is disconnected or in connecting error, waits for it to
        /// update its recording information, then disconnects it. It then sleeps 10 seconds and
        /// starts another pass, ending when a snapshot is empty or connectAndRefresh is cleared. A
        /// device queued during a pass is handled in the next pass, and unless isForceConnect is
        /// set, the finally block writes the CSV requested earlier.
        /// </summary>
        public static void RefreshPeriodically(bool isForceConnect = false)
        {
            try
            {
                // Connected NVR4k devices update first, which can block for several timeouts
                // before any disconnected device is touched.
                allowToUpdateConnectedNvr4k();

                List<IDevice> DevsToRefresh = null;
                TimeLastRefreshPeriodically = DateTime.Now;

                do
                {
                    lock (devsToRefresh)
                    {
                        // Copying under the lock lets UpdateDevicesToRefresh refill the shared
                        // list while this pass works on its own copy.
                        if (devsToRefresh.Count > 0) DevsToRefresh = new List<IDevice>(devsToRefresh);
                        else DevsToRefresh = new List<IDevice>();
                        devsToRefresh.Clear();
                    }

                    CntToConnect = DevsToRefresh.Count;
                    for (int i = 0; i < DevsToRefresh.Count; ++i)
                    {
                        IP.IDeviceIP device = DevsToRefresh[i] as IP.IDeviceIP;

                        // Checked before each device, so clearing either one stops the run between
                        // devices; the return still goes through the finally block.
                        if (ActionPeriodicallyRefresh == null || !connectAndRefresh) return;
                       
                        if (device != null)
                        {
                            bool isDeviceRefreshed = false;

                            // Only devices in these two states are connected here. A device in any
                            // other state is left as it is.
                            if (device.State == DeviceIPState.DISCONNECTED || device.State == DeviceIPState.CONNECTINGERROR)
                            {
                                if (device.Connect() == ReturnCode.OK)
                                {
                                    try
                                    {
                                        // A fixed wait for the connection to settle, then up to
                                        // NhdrRecInfoTimeout minutes for the device to finish its
                                        // recording-info update, checked every 100 ms. Each device
                                        // type has its own progress flag, and DvrHD and NvrRs stop
                                        // waiting as soon as the connection drops. Other device
                                        // types get only the fixed wait.
                                        Thread.Sleep(EstablishingConnectionDelay);
                                        DateTime timeout = DateTime.Now.AddMinutes(Root.Setup.NhdrRecInfoTimeout);

                                        if (device is DvrHDDevice)
                                        {
                                            while ((device as DvrHDDevice).UpdatingRecInfoStatus == UpdatingRecInfoStatus.inProgress
                                                && DateTime.Now < timeout
                                                && (device as DvrHDDevice).IsConnected)
                                            {
                                                Thread.Sleep(100);
                                            }
                                        }
                                        else if (device is NvrRsDevice)
                                        {
                                            while (DateTime.Now < timeout
                                                && (device as NvrRsDevice).UpdateInProgress
                                                && (device as NvrRsDevice).IsConnected)
                                            {
                                                Thread.Sleep(100);
                                            }
                                        }
                                        else if (device is Nvr6kDev)
                                        {
                                            // Nvr6k checks the connection once before waiting, not
                                            // on each poll.
                                            if (device.IsConnected) while (DateTime.Now < timeout && (device as Nvr6kDev).UpdateInProgress)
                                                {
                                                    Thread.Sleep(100);
                                                }
                                        }
                                    }
                                    finally
                                    {
                                        // Runs even if the wait throws, so Disconnect is always
                                        // called after a successful Connect here, and the device
                                        // is recorded as successfully reached at this time.
                                        if (device is IStatusConnectReport)
                                        {
                                            IStatusConnectReport devReportStat = (IStatusConnectReport)device;
                                            devReportStat.lastTryConnectStateRaport = true;
                                            devReportStat.lastDateSuccesedConnection = DateTime.Now;
                                        }

                                        device.Disconnect();
                                        isDeviceRefreshed = true;
                                    }
                                }
                                else
                                {
                                    // A failed connect marks the last attempt as failed but keeps
                                    // the previous success date.
                                    if (device is IStatusConnectReport)
                                    {
                                        IStatusConnectReport devReportStat = (IStatusConnectReport)device;
                                        devReportStat.lastTryConnectStateRaport = false;
                                    }
                                }
                            }
                            else
                            {
                                isDeviceRefreshed = true;
                            }

                            // Devices left in this pass: for 3 devices it is 2 after the first and
                            // 0 after the last. It is not updated for entries that are not IP
                            // devices.
                            cntToConnect = DevsToRefresh.Count - (i + 1);
                        }
                    }

                    // An empty snapshot means no device was queued since the previous pass, so the
                    // run ends without the 10-second sleep.
                    if (DevsToRefresh.Count < 1)
                    {
                        break;
                    }

                    Thread.Sleep(10000);
                } while (connectAndRefresh);
            }
            catch (Exception e)
            {
                // Any exception ends the whole run. It is logged, and the finally block still
                // writes the report.
                Quasaren.Common.Root.LogException("FromRecordingInfo: " + e);
            }
            finally
            {
                // Cleared first so that the CreateRecordingsInfoCSV call below sees no running
                // task and, with IsFromEndRefresh set, takes the branch that writes the file
                // instead of starting a new refresh.
                actionPeriodicallyRefresh = null;
                    IsFromEndRefresh = true;
                    if (PathWithName != null)
                    {
                        if(!isForceConnect) CreateRecordingsInfoCSV(PathWithName);

                    }
                    IsFromEndRefresh = false;
            }
        }
    }
}
