/*
 * Gives each LogType a category, a display name and a place in a display order, and turns numeric
 * subtypes and event states into text. Category and Name are separate switches, so a LogType needs
 * a case in each to be classed as System or to get a StaticTexts name; without one it becomes
 * Event and shows its enum identifier. SortedList starts from a fixed order and then appends every
 * other defined value except Unknown. Subtype text and the available subtype lists both give
 * meaning only to AnalyticsDetection, through AnalysisType, and Alert, through DiskErrorTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Static;

namespace Quasaren.Common.Enums.LogSystem
{
    public class LogTypeAdditional
    {
        /// <summary>
        /// Decides the category by membership alone: the listed types return System, and every
        /// other value returns Event, including Unknown and any number outside the enum.
        /// </summary>
        public static Vss.Enums.LogCategory Category(LogType logType)
        {
            switch (logType)
            {
                case LogType.AplicationOn:
                case LogType.AplicationOff:
                case LogType.AplicationLoggedIn:
                case LogType.AplicationLogOut:
                case LogType.FirewallConfigurationError:
                case LogType.ConfigurationChanged:
                case LogType.ScenarioEventConfig:
                case LogType.ScenarioState:
                case LogType.BackupConfiguration:
                case LogType.Panic:
                case LogType.HDWarning:
                case LogType.GeneralError:
                case LogType.FileSavingError:
                case LogType.FtpError:
                case LogType.EmailSendError:
                case LogType.DiskLowSpace:
                case LogType.ServerStatus:
                case LogType.ServerConfiguration:
                case LogType.CounterState:
                case LogType.StreamSupervisor:
                case LogType.UserIsSleeping:
                case LogType.UserIsNotSleeping:
                case LogType.UserClickedBadButton:
                case LogType.RecordingsGapAlert:
                case LogType.SystemTimeChanged:
                case LogType.RemoteConnection:
                    {
                        return Vss.Enums.LogCategory.System;

                    }
                // For example AnalyticsDetection, Alert and MotionDetection have no case above, so
                // they are Event, while HDWarning and RemoteConnection are System.
                default:
                    {
                        return Vss.Enums.LogCategory.Event;
                    }
            }
        }
        /// <summary>
        /// Returns the StaticTexts entry for each LogType that has a case. Every case returns at
        /// once, so the order of cases has no effect on the result.
        /// </summary>
        public static string Name(LogType logType)
        {
            switch (logType)
            {
                case LogType.AplicationOn:
                    return StaticTexts.text_LogAplicationOn;
                case LogType.AplicationOff:
                    return StaticTexts.text_LogAplicationOff;
                case LogType.AplicationLoggedIn:
                    return StaticTexts.text_LogAplicationLoggedIn;
                case LogType.AplicationLogOut:
                    return StaticTexts.text_LogAplicationOut;
                case LogType.GeneralError:
                    return StaticTexts.text_loggingError;
                case LogType.RemoteConnection:
                    return StaticTexts.text_remoteConnection;
                case LogType.HDWarning:
                    return StaticTexts.text_LogHDWarning;
                // Alert returns the same text as HDWarning, so any list built from Name shows the
                // two types under one label.
                case LogType.Alert:
                    return StaticTexts.text_LogHDWarning;
                case LogType.ConfigurationChanged:
                    return StaticTexts.text_configurationChanged;
                case LogType.Panic:
                    return StaticTexts.text_panic;
                case LogType.ScenarioEventConfig:
                    return StaticTexts.text_eventScenarioConfig;
                case LogType.ScenarioState:
                    return StaticTexts.text_scenarioState;
                case LogType.FileSavingError:
                    return StaticTexts.text_fileSavingError;
                case LogType.FtpError:
                    return StaticTexts.text_ftpError;
                case LogType.EmailSendError:
                    return StaticTexts.text_emailError;
                case LogType.DiskLowSpace:
                    return StaticTexts.text_toLowDiskSpace;
                case LogType.BackupConfiguration:
                    return StaticTexts.text_backupConfiguration;
                case LogType.RecordingsGapAlert:
                    return StaticTexts.text_RecordingsGapAlert;
                case LogType.AviExportBroken:
                    return StaticTexts.text_aviExportBroken;
                case LogType.AviExport:
                    return StaticTexts.text_aviExport;
                case LogType.PakExport:
                    return StaticTexts.text_PakExport;
                case LogType.CaptureImage:
                    return StaticTexts.text_CaptureImage;
                case LogType.NetworkState:
                    return StaticTexts.text_networkState;
                case LogType.InputStateChange:
                    return StaticTexts.text_inputStateChange;
                case LogType.OutputStateChange:
                    return StaticTexts.text_outputStateChange;
                case LogType.ThermalState:
                    return StaticTexts.text_thermal;
                case LogType.DeviceState:
                    // DeviceState is the one case that returns a fixed literal rather than a
                    // StaticTexts entry, so changes to StaticTexts leave this name as it is.
                    return "Device Request Log";
                case LogType.NetworkConnectionLost:
                    return StaticTexts.text_networkConnectionLost;
                case LogType.Playback:
                    return StaticTexts.text_playback;
                case LogType.RecordingStatus:
                    return StaticTexts.text_recordingStatus;
                case LogType.MotionDetection:
                    return StaticTexts.text_motionDetection;
                case LogType.AnalyticsDetection:
                    return StaticTexts.text_analyticDetection;
                case LogType.RemoteConnectionManagement:
                    return StaticTexts.text_RemoteConnectionManagement;
                case LogType.CommunicationDetection:
                    return StaticTexts.text_communicateDetection;
                case LogType.CounterConfiguration:
                    return StaticTexts.text_deviceConfigurationChanged;
                case LogType.PartitionState:
                    return StaticTexts.text_partitionState;
                case LogType.Alarm:
                    return StaticTexts.text_alarm;
                case LogType.Fault:
                    return StaticTexts.text_fault;
                case LogType.Bypass:
                    return StaticTexts.text_bypass;
                case LogType.CommandOutputTriggered:
                    return StaticTexts.text_CommandOutputTriggered;
                case LogType.ServerStatus:
                    return StaticTexts.text_serverStatusChanged;
                case LogType.ServerConfiguration:
                    return StaticTexts.text_serverConfigurationChanged;
                case LogType.FirewallConfigurationError:
                    return StaticTexts.text_firewall;
                case LogType.StreamStatusChange:
                    return StaticTexts.text_StreamStatus;
                case LogType.RecordConfiguration:
                    return StaticTexts.text_recordConfiguration;
                case LogType.RecordError:
                    return StaticTexts.text_RecordBaseError;
                case LogType.RecordingAttachedToExistRecords:
                    return StaticTexts.text_AttachedToExistRecords;
                case LogType.RecordingLossOfStream:
                    return StaticTexts.text_LossOfStream;
                case LogType.DownloadingStream:
                    return StaticTexts.text_DownloadingStream;
                case LogType.Sabotage:
                    return StaticTexts.text_Sabotage;
                case LogType.UserIsSleeping:
                    return StaticTexts.text_userIsSleeping;
                case LogType.UserIsNotSleeping:
                    return StaticTexts.text_userIsNotSleeping;
                case LogType.UserClickedBadButton:
                    return StaticTexts.text_userClickedBadButton;
                case LogType.CounterState:
                    return StaticTexts.text_counters_CounterState;
                case LogType.StreamSupervisor:
                    return StaticTexts.text_streamSupervisors;
                case LogType.NBaseRecordDeleted:
                    return StaticTexts.text_NBaseRecordDeleted;
                case LogType.DeleteAfterChanged:
                    return StaticTexts.text_DeleteAfterChanged;
                case LogType.AnalogVideoLost:
                    return StaticTexts.text_AnalogVideoLost;
                case LogType.SystemTimeChanged:
                    return StaticTexts.text_SystemTimeChanged;
            }
            // Types with no case fall back to the enum identifier. For example LogType.Unknown
            // gives "Unknown", and a number that is not a defined member gives its digits as text.
            return logType.ToString();
        }

        /// <summary>
        /// Builds a new list on every read, so a caller may sort or edit the result without
        /// affecting later reads. Each read also repeats the scan in the loop below, one pass over
        /// the list for each enum value.
        /// </summary>
        public static List<LogType> SortedList
        {
            get
            {
                List<LogType> list = new List<LogType>();
                list.Add(LogType.AplicationOn);
                list.Add(LogType.AplicationOff);
                list.Add(LogType.AplicationLoggedIn);
                list.Add(LogType.AplicationLogOut);
                list.Add(LogType.GeneralError);
                list.Add(LogType.RemoteConnection);
                list.Add(LogType.HDWarning);
                list.Add(LogType.Panic);
                list.Add(LogType.ConfigurationChanged);
                list.Add(LogType.ScenarioEventConfig);
                list.Add(LogType.ScenarioState);
                list.Add(LogType.FileSavingError);
                list.Add(LogType.FtpError);
                list.Add(LogType.EmailSendError);
                list.Add(LogType.DiskLowSpace);
                list.Add(LogType.MotionDetection);
                list.Add(LogType.CommunicationDetection);
                list.Add(LogType.InputStateChange);
                list.Add(LogType.OutputStateChange);
                list.Add(LogType.ThermalState);
                list.Add(LogType.NetworkState);
                list.Add(LogType.NetworkConnectionLost);
                list.Add(LogType.StreamStatusChange);
                list.Add(LogType.DownloadingStream);
                list.Add(LogType.RecordingLossOfStream);
                list.Add(LogType.Playback);
                list.Add(LogType.RecordingStatus);
                list.Add(LogType.AviExport);
                list.Add(LogType.PakExport);
                list.Add(LogType.CaptureImage);
                list.Add(LogType.AviExportBroken);
                list.Add(LogType.CounterConfiguration);
                list.Add(LogType.RecordConfiguration);
                list.Add(LogType.RecordError);
                list.Add(LogType.RecordingsGapAlert);
                list.Add(LogType.RecordingAttachedToExistRecords);
                list.Add(LogType.ServerStatus);
                list.Add(LogType.ServerConfiguration);
                list.Add(LogType.FirewallConfigurationError);
                list.Add(LogType.PartitionState);
                list.Add(LogType.Alarm);
                list.Add(LogType.Fault);
                list.Add(LogType.Bypass);
                list.Add(LogType.CommandOutputTriggered);
                list.Add(LogType.BackupConfiguration);
                list.Add(LogType.Sabotage);
                list.Add(LogType.UserIsSleeping);
                list.Add(LogType.UserIsNotSleeping);
                list.Add(LogType.UserClickedBadButton);
                list.Add(LogType.CounterState);
                list.Add(LogType.StreamSupervisor);
                list.Add(LogType.DeleteAfterChanged);
                list.Add(LogType.NBaseRecordDeleted);
                list.Add(LogType.AnalogVideoLost);
                list.Add(LogType.DeviceState);

                // Appends every defined LogType not yet placed, in the order Enum.GetValues yields
                // them, which is by underlying value, and skips Unknown. Alert,
                // AnalyticsDetection, RemoteConnectionManagement and SystemTimeChanged are not in
                // the fixed part, so they end up here. The Where/Count test drops values already
                // added above, so each type appears once.
                foreach (LogType lt in Enum.GetValues(typeof(LogType)))
                    if (list.Cast<LogType>().Where(l => l == lt).Count() == 0)
                        if (lt != LogType.Unknown) list.Add(lt);

                return list;
            }
        }

        /// <summary>
        /// Turns a subtype number into text for a log type. A negative subtype means there is none
        /// and gives an empty string. Non-negative subtypes are looked up for AnalyticsDetection,
        /// as an AnalysisType, and for Alert, as a DiskErrorTypes value. Any other pairing gives
        /// text_unknown.
        /// </summary>
        public static string GetSubtypeLogText(LogType logType, int subtype)
        {
            // Zero counts as a real subtype here; only values of -1 and below skip the lookups.
            if (subtype > -1)
            {
                if (logType == LogType.AnalyticsDetection)
                {
                    // Enum.IsDefined guards the cast, so an AnalyticsDetection subtype outside
                    // AnalysisType gets no description and reaches text_unknown at the end.
                    if (Enum.IsDefined(typeof(Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType), subtype))
                        return Quasaren.Common.Base.Motion.AnalyticsText.AnalyticDescription((Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType)subtype);
                }

                if (logType == LogType.AnalyticsDetection)
                {
                    if (Enum.IsDefined(typeof(Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType), subtype))
                        return Quasaren.Common.Base.Motion.AnalyticsText.AnalyticDescription((Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType)subtype);
                }

                // For Alert the subtype is read as a disk error code, and this branch always
                // returns from inside its switch.
                if (logType == LogType.Alert)
                {
                    // This cast is not range-checked, so any number is accepted; numbers that
                    // match no listed member go to default.
                    switch ((Vss.Enums.DiskErrorTypes)subtype)
                    {
                        case Vss.Enums.DiskErrorTypes.DiskIOError: return StaticTexts.text_DiskIOError;
                        case Vss.Enums.DiskErrorTypes.DiskFull: return StaticTexts.text_DiskFull;
                        case Vss.Enums.DiskErrorTypes.RiadSubhealth: return StaticTexts.text_RaidSubhealth;
                        case Vss.Enums.DiskErrorTypes.RiadUnavailable: return StaticTexts.text_RaidUnavailable;
                        case Vss.Enums.DiskErrorTypes.NoDisk: return StaticTexts.text_NoDisk;
                        case Vss.Enums.DiskErrorTypes.HddPulledOut: return StaticTexts.text_HddPullOut;
                        case Vss.Enums.DiskErrorTypes.RadiHotError: return StaticTexts.text_RaidHotError;
                        case Vss.Enums.DiskErrorTypes.RiadException: return StaticTexts.text_RaidException;
                        case Vss.Enums.DiskErrorTypes.Bad: return StaticTexts.text_Bad;
                        case Vss.Enums.DiskErrorTypes.Unformatted: return StaticTexts.text_Unformatted;
                        case Vss.Enums.DiskErrorTypes.ReadOnly: return StaticTexts.text_ReadOnly;
                        case Vss.Enums.DiskErrorTypes.Warning: return StaticTexts.text_Warning;
                        case Vss.Enums.DiskErrorTypes.Error: return StaticTexts.text_Error;
                        case Vss.Enums.DiskErrorTypes.UnknownError: return StaticTexts.text_UnknownError;
                        // An Alert subtype with no matching case returns an empty string, not
                        // text_unknown, because this return comes before the final check below.
                        default:
                            return string.Empty;
                    }
                }
            }

            // Reached by other log types, or by analytics subtypes that are not defined. For
            // example (MotionDetection, 3) gives text_unknown, while (MotionDetection, -1) gives
            // an empty string.
            if (subtype > -1)
                return StaticTexts.text_unknown;
            else
                return "";
        }

        /// <summary>
        /// Returns display text for an EventState number. None maps to an empty string, the same
        /// result as a missing state.
        /// </summary>
        public static string GetNameEventState(int evState)
        {
            // IsDefined runs first, so the number is cast only when it names an EventState member.
            // A defined member with no case falls through to the sign check below.
            if (Enum.IsDefined(typeof(Vss.Enums.EventState), evState))
                switch ((Vss.Enums.EventState)evState)
                {
                    case Vss.Enums.EventState.Any: return StaticTexts.text_EventStateAny;
                    case Vss.Enums.EventState.None: return "";
                    case Vss.Enums.EventState.Begin: return StaticTexts.text_EventStateBegin;
                    case Vss.Enums.EventState.End: return StaticTexts.text_EventStateEnd;
                    case Vss.Enums.EventState.Update: return StaticTexts.text_EventStateUpdate;
                }

            // Undefined values split by sign: a positive one gives text_unknown, while zero or a
            // negative one gives an empty string.
            if (evState > 0)
                return StaticTexts.text_unknown;
            else
                return "";
        }

        /// <summary>
        /// Lists the subtype values that can be offered for a log type, as boxed enum values. It
        /// covers the same two types that GetSubtypeLogText can name.
        /// </summary>
        public static IEnumerable<object> GetAvailableSubtypes(LogType log)
        {
            switch (log)
            {
                case LogType.AnalyticsDetection:
                    // Leaves out AnalysisType.None. The Where is evaluated lazily, each time the
                    // caller enumerates the result.
                    return Enum.GetValues(typeof(Common.VssCommon.VideoEvents.Enums.AnalysisType)).Cast<object>()
                        .Where(t => !(t is Common.VssCommon.VideoEvents.Enums.AnalysisType && (Common.VssCommon.VideoEvents.Enums.AnalysisType)t == Common.VssCommon.VideoEvents.Enums.AnalysisType.None));
                case LogType.Alert:
                    // Every DiskErrorTypes value is returned, with nothing left out.
                    return Enum.GetValues(typeof(Vss.Enums.DiskErrorTypes)).Cast<object>();
                default:
                    // Other types have no subtypes. An empty list is returned rather than null, so
                    // callers can enumerate the result without checking for null.
                    return new List<object>();
            }
        }
    }
}
