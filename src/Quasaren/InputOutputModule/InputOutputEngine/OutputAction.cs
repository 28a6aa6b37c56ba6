/*
 * Carries out one configured reaction of an input/output scenario. It stores which kind of output
 * it performs, the ActionConfig holding that kind's settings, and the logical operation and
 * negation flags it is combined with. Action is the entry point: it switches on the stored kind,
 * resolves camera and device ids through BaseQuasarenRoot.Devices, filters them by the logged-in
 * user's group where a login exists, and hands the work to AlvoLor, a popup helper or the counters
 * engine. AddDescription builds the text kept in description. Recording alerts go through
 * HandleNotificationTrigger, GenerateNotification and ListCameras, and counter operations go
 * through the static CounterExecute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.InputOutput;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Devices;
using Quasaren.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.InputOutputCommon.Counters;
using Quasaren.InputOutputModule.InputOutputEngine.Elements;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Quasaren.OutputManagement.AlvoLor;
using Quasaren.Vss.Interfaces;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable()]
    public class OutputAction : IOutputAction, IDescription
    {
        #region variables

        /// <summary>
        /// Left out of binary serialization here, and out of XML by the XmlIgnore on OwnerScenario,
        /// so after loading it is null until something assigns it again.
        /// </summary>
        [NonSerialized] private InputBlock ownerScenario;
        /// <summary>
        /// Selects which case of Action and AddDescription runs; a value that no case names falls
        /// to default and does nothing.
        /// </summary>
        private QUASARENEventOutput outAction;
        /// <summary>
        /// OR unless set; it is read and written through LogOperation and copied by Clone.
        /// </summary>
        private LogicalOperation logOperation = LogicalOperation.OR;
        private bool signalIsNegation = false;
        /// <summary>
        /// Starts as a fresh ActionConfig, so Action can read settings before any are assigned; the
        /// Config setter replaces the whole object.
        /// </summary>
        private ActionConfig config = new ActionConfig();

        #endregion

        #region ctors

        public LogicalOperation LogOperation
        {
            get { return logOperation; }
            set { logOperation = value; }
        }

        public bool SignalIsNegation
        {
            get { return signalIsNegation; }
            set
            {
                signalIsNegation = value;
            }
        }

        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs; it stores the output
        /// kind cast from -1 and leaves id at -1.
        /// </summary>
        public OutputAction()
            : this((QUASARENEventOutput)(-1))
        {
        }

        #endregion

        /// <summary>
        /// Stays -1 unless the two-argument constructor sets it; ID only reads it, and Clone does
        /// not carry it over.
        /// </summary>
        private int id = -1;
        /// <summary>
        /// Filled by AddDescription or the Desciption setter and copied by Clone.
        /// </summary>
        string description = "";

        public OutputAction(QUASARENEventOutput _outAction)
        {
            outAction = _outAction;
        }

        public OutputAction(QUASARENEventOutput _outAction, int _id)
        {
            outAction = _outAction;
            id = _id;
        }


        /// <summary>
        /// Maps the four PTZ functions that have a text to their localized name; any other value
        /// gives an empty string, so the description shows nothing after that colon.
        /// </summary>
        private string TranslatePTZFunctionName(PTZcameraFunction function)
        {
            string ret = "";
            switch (function)
            {

                case PTZcameraFunction.autoscan: ret = StaticTexts.text_autoscan; break;
                case PTZcameraFunction.tour: ret = StaticTexts.text_tour; break;
                case PTZcameraFunction.pattern: ret = StaticTexts.text_pattern; break;
                case PTZcameraFunction.preset: ret = StaticTexts.text_preset; break;
            }
            return ret;
        }


        public void AddDescription() // I przypisuje do pola description informację o akcji wyświetlaną w interesancie
        {
            if (config == null)
                description = "";
            // Kinds whose case body is empty end up with the text "{}".
            description = "{";
            switch (outAction)
            {
                case QUASARENEventOutput.AVIExport:
                    // The check treats CamId -1 as no camera chosen, and then nothing is added
                    // between the braces.
                    if (config.CamId != -1)
                    {
                        // A camera that no longer exists leaves the braces empty, as in the PTZ
                        // branch below.
                        ICamera cs = BaseQuasarenRoot.Devices.GetCameraById(config.CamId);
                        if (cs != null)
                            description += cs.Device.Name + DeviceIP.GetFormattedAddress(cs.Device as Quasaren.Common.Interfaces.Devices.IP.IDeviceIP) + ": " + cs.Name;
                    }
                    break;
                case QUASARENEventOutput.Buzzer:
                    break;
                case QUASARENEventOutput.CaptReport:
                    break;
                case QUASARENEventOutput.MultimediaNote:
                    break;
                case QUASARENEventOutput.Panic:
                    break;
                case QUASARENEventOutput.Popup:
                    break;
                case QUASARENEventOutput.ReportView:

                    break;
                case QUASARENEventOutput.SetCameraPTZ:
                    // Each camera that resolves adds one entry: device name, formatted address,
                    // camera name, the localized PTZ function and its number, followed by a
                    // newline and two spaces of indent. For example, presets on cameras 3 and 8
                    // give two such entries, while an id with no camera is skipped without a
                    // trace.
                    if (config.CamPTZSettings.Count > 0)
                    {

                        int devId = 0;
                        foreach (CameraPTZSettings s in config.CamPTZSettings)
                        {
                            ICamera ca = BaseQuasarenRoot.Devices.GetCameraById(s.QuasarenId);
                            if (ca != null)
                            {
                                devId = (ca.Device as Quasaren.Common.Interfaces.Devices.IDevice).QuasarenId;
                                description += ca.Device.Name + " " + DeviceIP.GetFormattedAddress(ca.Device as Quasaren.Common.Interfaces.Devices.IP.IDeviceIP) + "-> " + ca.Name + " " + StaticTexts.text_ptzFunction + ":" + TranslatePTZFunctionName(s.PTZFunction) + "  " + StaticTexts.text_number + ":" + s.PTZFunctionNum.ToString() + "\n  ";
                            }
                        }
                    }
                    break;
                case QUASARENEventOutput.SetDeviceOut:
                    break;
                case QUASARENEventOutput.ShowAudioInChannel:
                    break;
                case QUASARENEventOutput.ShutdownQUASAREN:
                    break;
                case QUASARENEventOutput.message:
                    break;
                case QUASARENEventOutput.SwitchOn:
                    break;
                case QUASARENEventOutput.ConnectionLogic:
                    break;
                case QUASARENEventOutput.SendSMS:
                    break;
                case QUASARENEventOutput.ShowPopupImage:
                    break;
                case QUASARENEventOutput.ExecuteBinaryAnalyticCounterOperationWithOptionalValue:
                    break;
                case QUASARENEventOutput.NotifyRecordingsGapOrAlert:
                    break;
                default:
                    break;




            }
            description += "}";


        }

        /// <summary>
        /// Runs the configured action once for the inputs that fired. It does nothing while
        /// BaseQuasarenRoot is null, for example before the application root is set up.
        /// </summary>
        public void Action(ICollection<IMaskInputBase> triggersInput)
        {
            if (BaseQuasarenRoot != null)
            {
                // Each kind reads its own part of config; triggersInput is used only by the
                // counter and recordings-alert kinds.
                switch (outAction)
                {
                    case QUASARENEventOutput.AVIExport:
                        // The export window surrounds now. With SecondNumberBefore 10 and
                        // SecondNumberAfter 5, it runs from 10 seconds ago to 5 seconds ahead.
                        // DateTime.Now is read once for each bound, so the two bounds can differ
                        // by the time between the reads.
                        AlvoLor.ExportAvi(BaseQuasarenRoot.Devices.GetCameraById(config.AviExportDet.CamId), DateTime.Now.AddSeconds(-1 * config.AviExportDet.SecondNumberBefore), DateTime.Now.AddSeconds(config.AviExportDet.SecondNumberAfter), config.AviExportDet.DestinationFolder, config.SendToFtp, config.AviExportDet.RemotePath, config.SendWithEmail, config.EmailList);
                        break;
                    case QUASARENEventOutput.Buzzer:
                        AlvoLor.PlayAudio(config.Buzzer, config.AudioPath);
                        break;
                    case QUASARENEventOutput.ShutdownQUASAREN:
                        // When the action is set to run instantly, it passes a delay of 0 and
                        // ignores ShutdownQUASAREN_delay_time.
                        if (config.ShutdownQUASAREN_IsInstantly)
                            AlvoLor.ShutdownQUASAREN(0, false);
                        else
                            AlvoLor.ShutdownQUASAREN(config.ShutdownQUASAREN_delay_time, false);
                        break;
                    case QUASARENEventOutput.Panic:
                        // Panic shares the shutdown delay settings and differs from ShutdownQUASAREN
                        // only in the second argument passed to ShutdownQUASAREN.
                        if (config.ShutdownQUASAREN_IsInstantly)
                            AlvoLor.ShutdownQUASAREN(0, true);
                        else
                            AlvoLor.ShutdownQUASAREN(config.ShutdownQUASAREN_delay_time, true);
                        break;
                    case QUASARENEventOutput.CaptReport:

                        List<int> captIds = new List<int>();
                        // With a user logged in, only devices that the user's owner group
                        // authorizes are reported; with no login, the whole DevIdList is passed on
                        // unfiltered.
                        if (BaseQuasarenRoot.CurrentLogin != null)
                        {
                            foreach (int id in config.DevIdList)
                            {
                                var device = BaseQuasarenRoot.Devices.GetDeviceById(id);
                                if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.IsAuthorizedDevice(device))
                                {
                                    captIds.Add(id);
                                }
                            }
                            AlvoLor.ShowReport(captIds, config.WriteOnDisk, config.LocalPath, config.SendToFtp, config.FTPRemotePath, true, config.EmailList, config.ShowSnapshotWindow, config.AlternativeName, config.Message);
                        }
                        else
                        {
                            AlvoLor.ShowReport(config.DevIdList, config.WriteOnDisk, config.LocalPath, config.SendToFtp, config.FTPRemotePath, true, config.EmailList, config.ShowSnapshotWindow, config.AlternativeName, config.Message);
                        }
                        break;

                    case QUASARENEventOutput.SetDeviceOut:

                        // DevOutputOnOff selects one of four modes; any other value sets no
                        // output.
                        switch (config.DevOutputOnOff)
                        {
                            case EDevOutActionType.OutputOn:
                                // Switches every listed output on synchronously, one after
                                // another, on the calling thread.
                                foreach (AllOutputId i in config.Output)
                                    AlvoLor.SetDeviceOut(BaseQuasarenRoot.Devices.GetDeviceById(i.QUASARENId), i.OutId, true);

                                break;

                            case EDevOutActionType.OutputTimeOn:
                                foreach (AllOutputId i in config.Output)
                                {
                                    // Each timed output starts in its own thread-pool task that is
                                    // not awaited, so Action does not wait for SetDeviceOut to
                                    // finish. The 20 ms pause before each start spaces the starts
                                    // out and blocks the caller, so five outputs keep Action busy
                                    // for about 100 ms. Each lambda captures its own i, because
                                    // foreach gives a fresh variable on every pass.
                                    System.Threading.Thread.Sleep(20);

                                    System.Threading.Tasks.Task.Run(() => AlvoLor.SetDeviceOut(BaseQuasarenRoot.Devices.GetDeviceById(i.QUASARENId), i.OutId, config.OutputActivePeriod, true));
                                }
                                break;

                            case EDevOutActionType.OutputOff:
                                foreach (AllOutputId i in config.Output)
                                    AlvoLor.SetDeviceOut(BaseQuasarenRoot.Devices.GetDeviceById(i.QUASARENId), i.OutId, false);

                                break;

                            case EDevOutActionType.OutputTimeOff:
                                foreach (AllOutputId i in config.Output)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    // Same pattern as OutputTimeOn, using OutputDeactivatePeriod
                                    // and the off state.
                                    System.Threading.Tasks.Task.Run(() => AlvoLor.SetDeviceOut(BaseQuasarenRoot.Devices.GetDeviceById(i.QUASARENId), i.OutId, config.OutputDeactivatePeriod, false));
                                }

                                break;
                        }
                        break;

                    case QUASARENEventOutput.message:
                        // Mail goes out only when EmailList is non-empty and Files is non-null;
                        // the subject is left empty.
                        if (config.EmailList != null && config.EmailList.Count > 0 && config.Files != null)
                            AlvoLor.SendMail(config.EmailList, "", config.Message, config.Files);
                        break;
                    case QUASARENEventOutput.SendSMS:
                        AlvoLor.SendSMSAsync(config.UserId, config.Message);
                        break;
                    case QUASARENEventOutput.MultimediaNote:
                        // SetPanic runs on a thread-pool task that is not awaited, so Action
                        // returns before it completes.
                        System.Threading.Tasks.Task.Run(() => AlvoLor.SetPanic());
                        break;
                    case QUASARENEventOutput.SwitchOn:
                        // Without a login nothing is shown. Cameras that do not exist, or that the
                        // user's group may not see, are dropped before the popup, and an empty
                        // list still reaches ShowPopup.
                        if (BaseQuasarenRoot.CurrentLogin != null)
                        {
                            List<ICamera> cams = new List<ICamera>();
                            foreach (int i in config.CameraIdList)
                            {
                                var cam = BaseQuasarenRoot.Devices.GetCameraById(i);
                                if (cam != null)
                                    if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.IsAuthorizedCamera(cam))
                                        cams.Add(cam);
                            }
                            // Config here is the property, which returns the same object as
                            // config.
                            VideoPopupHelper.ShowPopup(cams, Config.VideoWindow);
                        }
                        break;
                    case QUASARENEventOutput.ShowPopupImage:
                        List<int> cameraIds = new List<int>();
                        // Same filtering as CaptReport: a logged-in user gets only existing,
                        // authorized cameras, while without a login the configured ids pass
                        // unchanged, including ids with no camera.
                        if (BaseQuasarenRoot.CurrentLogin != null)
                        {
                            foreach (int i in config.CameraIdList)
                            {
                                var cam = BaseQuasarenRoot.Devices.GetCameraById(i);
                                if (cam != null)
                                {
                                    if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.IsAuthorizedCamera(cam))
                                    {
                                        cameraIds.Add(i);
                                    }
                                }
                            }
                            AlvoLor.ShowPopupImage(cameraIds, config.WriteOnDisk, config.LocalPath, config.SendToFtp, config.FTPRemotePath, config.SendWithEmail, config.EmailList, config.ShowSnapshotWindow, config.AlternativeName);
                        }
                        else
                        {
                            AlvoLor.ShowPopupImage(config.CameraIdList, config.WriteOnDisk, config.LocalPath, config.SendToFtp, config.FTPRemotePath, config.SendWithEmail, config.EmailList, config.ShowSnapshotWindow, config.AlternativeName);
                        }
                        break;
                    case QUASARENEventOutput.Popup:
                        AlvoLor.ShowPopup(config.Message);
                        break;
                    case QUASARENEventOutput.ReportView:
                        AlvoLor.SaveRecordingsRaport(config.RecordingsReportPath);
                        break;
                    case QUASARENEventOutput.SetCameraPTZ:

                        // Unlike the description, this loop does not skip ids that GetCameraById
                        // cannot resolve.
                        foreach (CameraPTZSettings s in config.CamPTZSettings)
                        {
                            AlvoLor.SetCameraPTZ(BaseQuasarenRoot.Devices.GetCameraById(s.QuasarenId), s.PTZFunction, s.PTZFunctionNum);
                        }
                        break;
                    case QUASARENEventOutput.StartRecording:
                        // Records every camera that exists, with no check against the user's
                        // group, and behaves the same with or without a login.
                        List<ICamera> cameras = new List<ICamera>();
                        foreach (int camId in config.CameraIdList)
                        {
                            ICamera cam = BaseQuasarenRoot.Devices.GetCameraById(camId);
                            if (cam != null)
                                cameras.Add(cam);
                        }
                        AlvoLor.StartRecordingSelectedChannels(cameras);
                        break;
                    case QUASARENEventOutput.ShowAudioInChannel:
                        if (BaseQuasarenRoot.CurrentLogin != null)
                        {
                            List<ICamera> audioCameras = new List<ICamera>();
                            foreach (int i in config.CameraIdList)
                            {
                                var cam = BaseQuasarenRoot.Devices.GetCameraById(i);
                                if (cam != null)
                                    if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.IsAuthorizedCamera(cam))
                                        audioCameras.Add(cam);
                            }
                            // Only the first authorized camera gets the highlight and sound; the
                            // others in the list are ignored.
                            if (audioCameras.Count > 0)
                                AlvoLor.HighlightFrameAndSwitchOnSound(audioCameras[0], Config.SoundOn);
                        }
                        break;
                    case QUASARENEventOutput.ConnectionLogic:
                        // An empty DevIdList skips the call.
                        if (config.DevIdList.Count > 0)
                            AlvoLor.ConnectOrDisconnect(config.ConnectFunction, config.DevIdList);
                        break;
                    case QUASARENEventOutput.ExecuteBinaryAnalyticCounterOperationWithOptionalValue:

                        // Takes analytics data only from the first trigger, and only when it is a
                        // MaskElementInputBase whose RefElement is an IInput_Analytics. Otherwise,
                        // including for an empty collection, data is null, and CounterExecute then
                        // keeps OptionalParameter in the trigger-data mode.
                        var data = (((triggersInput.FirstOrDefault() as MaskElementInputBase)?.RefElement as IInput_Analytics)?.Data);

                        CounterExecute(Config.CounterConfig, data);


                        break;
                    case QUASARENEventOutput.NotifyRecordingsGapOrAlert:
                        // Passes all triggers on; the handler picks out the recordings alerts
                        // itself.
                        HandleNotificationTrigger(triggersInput);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Collects the camera ids of recordings-gap and recordings-length triggers and sends one
        /// notification when at least one such trigger is present. Each matching trigger replaces
        /// its list instead of adding to it, so two gap triggers listing cameras [1, 2] and [3]
        /// report only [3]. Triggers of other types are skipped, and if none match, no notification
        /// is made.
        /// </summary>
        void HandleNotificationTrigger(ICollection<IMaskInputBase> triggersInput)
        {
            bool analyzed = false;
            List<int> cameraGaps = new List<int> { };
            List<int> cameraAlert = new List<int> { };

            foreach (var t in triggersInput)
            {
                var gapAlert = t as MaskElementInputRecordingsGapAlert;
                if (gapAlert != null)
                {
                    // The list assigned is the configuration's own instance, not a copy.
                    cameraGaps = gapAlert.Configuration.TriggersCamerasIds;
                    analyzed = true;
                }
                else
                {
                    var lengthAlert = t as MaskElementInputRecordingsLengthAlert;
                    if (lengthAlert != null)
                    {
                        cameraAlert = lengthAlert.Configuration.TriggersCamerasIds;
                        analyzed = true;
                    }
                }
            }
            if (analyzed)
                GenerateNotification(cameraGaps, cameraAlert);
        }


        /// <summary>
        /// Appends a heading line to summary, then one numbered line for each camera that still
        /// exists. The number is IndexOf(c) + 1, the first position of that id in the list. For ids
        /// [4, 7, 4] with camera 7 missing, the lines read 1. and then 1. again, so the numbering
        /// can repeat or skip.
        /// </summary>
        void ListCameras(ref string summary, string description, List<int> camerasIds)
        {
            summary += description + ":\n";
            foreach (var c in camerasIds)
            {
                var camera = BaseQuasarenRoot.Devices.GetCameraById(c);
                // PadRight receives a total width of 40 minus the address length. A 12-character
                // address is padded to 28 characters, which adds 16 spaces, and an address of 20
                // characters or more gets no padding before the tabs.
                if (camera != null)
                    summary += (camerasIds.IndexOf(c) + 1).ToString() + ". " + (camera.Device as Quasaren.Common.Interfaces.Devices.IP.IDeviceIP).Address.ToString().PadRight(40 - (camera.Device as Quasaren.Common.Interfaces.Devices.IP.IDeviceIP).Address.ToString().Length) + "\t\t" + camera.Device.Name + " - " + camera.Name + "\n";
            }
        }

        /// <summary>
        /// Builds a summary with a gap section, a length section or both, separated by a blank
        /// line. When config.Message is not empty, it is placed in front followed by a blank line,
        /// and the result is then mailed, shown, or both.
        /// </summary>
        private void GenerateNotification(List<int> gapTriggersIds, List<int> lengthTriggersIds)
        {
            string summary = "";
            if (gapTriggersIds.Count > 0)
                ListCameras(ref summary, StaticTexts.text_GapInRecordingsDetected, gapTriggersIds);
            if (lengthTriggersIds.Count > 0)
            {
                if (gapTriggersIds.Count > 0)
                    summary += "\n\n";
                ListCameras(ref summary, StaticTexts.text_IncorrectRecordingsLenghtDetected, lengthTriggersIds);
            }

            string message = "";
            if (config.Message.Length > 0)
                message = config.Message + "\n\n";
            else
                message = "";


            // Mail goes out first, because the modal ShowDialog below blocks the calling thread
            // until the dialog is closed, and anything after it waits for the user.
            if (config != null && config.SendEmail && config.EmailList != null && config.EmailList.Count > 0)
            {
                AlvoLor.SendMail(config.EmailList, StaticTexts.text_recorderEvents, message + summary, config.Files);
            }

            if (config != null && config.ShowPopup)
            {
                AdvancedNotificationPopup dialog = new AdvancedNotificationPopup(message + summary, StaticTexts.text_CaptionInformation);
                // The dialog is brought to the front, made topmost and focused before ShowDialog,
                // since ShowDialog does not return until the dialog closes.
                dialog.BringToFront();
                dialog.TopMost = true;
                dialog.Focus();
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Works out the value and operation to hand to Common.Root.CountersEngine for the counter
        /// CounterId. value starts as OptionalParameter and operationType as configured. The two
        /// summing modes compute value themselves and switch the operation to UseOptionalParameter
        /// before the final call.
        /// </summary>
        public static void CounterExecute(ActionConfig.ActionCounterConfig config, object triggerData)
        {

            int value = config.OptionalParameter;
            var operationType = config.OperationType;
            switch (config.OperationType)
            {
                case ActionCounterOutputOperationType.UseOptionalParameter:
                    //nothing to do

                    break;
                case ActionCounterOutputOperationType.UseOptionalParameterFromTriggerData:

                    // Reads the property described by PropertyDetail from the trigger data. If the
                    // data is missing or the result is not an int, OptionalParameter stays in
                    // place and the operation remains UseOptionalParameterFromTriggerData.
                    if (config.Parameter is ParamInfo prop && prop.PropertyDetail != null && triggerData != null)
                    {
                        var counterValue = prop.PropertyDetail?.GetValue(triggerData);
                        if (counterValue is int)
                            value = (int)counterValue;
                    }
                    break;
                case ActionCounterOutputOperationType.SetCounterValueToSumOfOtherCountersValue:
                    // A Parameter that is not a List<int> leaves both value and operation as
                    // configured.
                    var countersIds = config.Parameter as List<int>;
                    if (countersIds != null)
                    {
                        var counters = (Common.Root.CountersEngine as ActionCountersEngine)?.Counters;
                        int sum = 0;
                        // Adds up the counters whose Id is listed: counters 1 = 5 and 2 = 7 with
                        // ids [1, 2] give 12. Listed ids with no counter add nothing, and if
                        // CountersEngine is not an ActionCountersEngine, the chain short-circuits
                        // and the value becomes 0.
                        counters?.List.Where(x => countersIds.Contains(x.Id)).ToList().ForEach(c => sum += c.CounterValue);
                        value = sum;
                        operationType = ActionCounterOutputOperationType.UseOptionalParameter;
                    }
                    break;
                case ActionCounterOutputOperationType.SetCounterValueToSubOfSubstructAndOtherCountersValue:
                    var countersIdsToSubtract = config.Parameter as List<int>;
                    if (countersIdsToSubtract != null)
                    {
                        var counters = (Common.Root.CountersEngine as ActionCountersEngine)?.Counters;
                        // The result is the CounterIdSubstract counter minus the listed counters,
                        // for example 20 - (5 + 7) = 8, and it can go negative, as in 10 - 12 =
                        // -2. When that counter gives no value, or no ActionCountersEngine is
                        // present, value and operation stay as configured.
                        var substructCounter = counters?.GetCounterValue(config.CounterIdSubstract);
                        if (substructCounter != null)
                        {
                            int sub = 0;
                            (counters.List.Where(x => countersIdsToSubtract.Contains(x.Id))).ToList().ForEach(c => sub += c.CounterValue);
                            value = ((int)substructCounter) - sub;
                            operationType = ActionCounterOutputOperationType.UseOptionalParameter;
                        }
                    }
                    break;
            }
            // Reached after every branch, including the fallbacks where nothing was computed.
            Common.Root.CountersEngine.CounterExecute(config.CounterId, operationType, value);
        }

        #region Implementation of IOutputAction

        public QUASARENEventOutput OutAction
        {
            get
            {
                return outAction;
            }
            set
            {
                outAction = value;
            }
        }

        /// <summary>
        /// Empty; OutputBlock.Init calls it for each action.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// The setter swaps the whole config object; Action and AddDescription read whatever object
        /// is assigned at the time of the call.
        /// </summary>
        public ActionConfig Config
        {
            get { return config; }
            set { config = value; }
        }

        public int ID
        {
            get { return id; }
        }

        #endregion

        public override string ToString()
        {
            // object.ToString gives the full type name, so id 5 reads
            // "Quasaren.InputOutputModule.InputOutputEngine.OutputAction 5".
            return base.ToString() + " " + id.ToString();
        }

        public string Desciption
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public InputBlock OwnerScenario
        {
            get => ownerScenario;
            set => ownerScenario = value;
        }

        /// <summary>
        /// Copies the output kind, description, logical operation and negation flag, and gives the
        /// copy config.Clone() instead of sharing config; the copy keeps id -1 and has no owner
        /// scenario.
        /// </summary>
        public OutputAction Clone()
        {
            OutputAction action = new OutputAction(outAction);
            action.config = config.Clone();
            action.description = description;
            action.logOperation = logOperation;
            action.signalIsNegation = signalIsNegation;
            return action;
        }

        private delegate void DevOutDelegate(IDevice device, int channel, int time, bool on);

        private delegate void NoParameterDelegat();

    }
}
