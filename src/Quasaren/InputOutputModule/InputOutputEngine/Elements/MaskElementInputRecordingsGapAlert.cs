/*
 * Turns recording-gap detection for a set of camera streams into a boolean input state for the
 * mask engine. IsOn asks ListCamerasWithGap for the ids of selected cameras whose last recording
 * ended before a start point taken from the gap setting of their schedule mode. It then compares
 * that list with the list from the last accepted change. A change is acted on only after more than
 * 15 seconds without a gap-free call. A larger non-empty list logs a RecordGapDetected entry,
 * stores the ids in Configuration.TriggersCamerasIds and yields I; any other accepted change
 * clears them and yields IL.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System.Xml.Serialization;
using Quasaren.Common.RecordingsEvents;
using static Quasaren.Common.Root;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Vss.Enums;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputRecordingsGapAlert: MaskElementInputBoolWithId, IMaskInputRecordingsGapAlert
    {
        /// <summary>
        /// Typed copy of the referenced input; Equals compares it, and the same object is also
        /// handed to the base class through RefElement.
        /// </summary>
        private IInput_RecordingsGapAlert refElement=null;

        private RecordingsGapAlertConfiguration _configuration;

        /// <summary>
        /// Created on first use by ListCamerasWithGap; it is NonSerialized, so a
        /// binary-deserialized instance starts with null here.
        /// </summary>
        [NonSerialized]
        private CameraConnectionState camInfo = null;
        public RecordingsGapAlertConfiguration Configuration
        {
            get
            {
                return _configuration;
            }
            set
            {
                _configuration = value;
            }
        }

        /// <summary>
        /// Time of construction or of the last IsOn call that found no gaps; a changed list is
        /// accepted only once more than 15 seconds have passed since it.
        /// </summary>
        private DateTime TimeStamp = DateTime.Now;

        /// <summary>
        /// Holds the list from the last accepted change, not from the last call; IsOn recreates it
        /// when deserialization leaves it null.
        /// </summary>
        [NonSerialized]
        private List<int> previousIdList = new List<int>();
        public MaskElementInputRecordingsGapAlert()
             
        {
        }

        public MaskElementInputRecordingsGapAlert(IInput_RecordingsGapAlert _refElement)
             
        {
            RefElement = _refElement;

            if (refElement != null)
                Id = refElement.Id;
        }

        public MaskElementInputRecordingsGapAlert(IInput_RecordingsGapAlert _refElement, int _level)
             
        {
            RefElement = _refElement;
            level = _level;
        }

        [XmlIgnore]
        public IInput_RecordingsGapAlert RefElement
        {
            get
            {
                return refElement;
            }
            set
            {
                refElement=  value;
                base.RefElement = value;
            }
        }

        /// <summary>
        /// Return current state IL(prohozeny).
        /// 
        /// </summary>
        public override InputOutputState IsOn()
        {
            // A missing configuration is replaced with a default one so later Configuration
            // accesses are non-null; an empty gap list always ends in IL.
            if (Configuration == null)
                Configuration = new RecordingsGapAlertConfiguration(); 

            InputOutputState retStateVal = InputOutputState.IL;

            if (previousIdList == null)
                previousIdList = new List<int>();

            List<int> currentIdList = ListCamerasWithGap();

            if (Configuration.TriggersCamerasIds == null)
                Configuration.TriggersCamerasIds = new List<int>();

            if (Helpers.IsCurrentGapListChanged(currentIdList, previousIdList))
            {
                // Example: a gap-free call at t=0 and gaps from t=2; calls up to t=15 leave
                // previousIdList unchanged, so the first call after t=15 sees the change again and
                // accepts it.
                if ((DateTime.Now - TimeStamp).TotalSeconds > 15)
                {
                    // Only growth raises the alert: previous [4] and current [4, 7] gives I, while
                    // previous [4, 7] and current [4] clears the triggers and gives IL.
                    if (currentIdList.Count > 0 && currentIdList.Count > previousIdList.Count)
                    {
                        string fistStreamName = BaseQuasarenRoot.Devices.GetCameraById(currentIdList.First())?.Name ?? "";

                        // With three cameras and the first named Lobby, the log text becomes
                        // "Lobby... (3)".
                        if(currentIdList.Count > 1)
                            fistStreamName += "... (" + currentIdList.Count + ")";

                        LogSystemObject.AddLogApplication(fistStreamName!.ToString()!, Priority.High, LogType.RecordGapDetected, BaseQuasarenRoot.CurrentLogin, null);

                        Configuration.TriggersCamerasIds.Clear();
                        Configuration.TriggersCamerasIds.AddRange(currentIdList);

                        retStateVal = InputOutputState.I;
                    }
                    else
                    {
                        Configuration.TriggersCamerasIds.Clear();

                        retStateVal = InputOutputState.IL;
                    }

                    // Advanced only inside the 15-second gate, so a held-back change still counts
                    // as a change on later calls.
                    previousIdList = currentIdList;
                }
            }

            // Reset after the gate check, so while gaps persist the gate measures time since the
            // last gap-free call.
            if (currentIdList.Count == 0)
                TimeStamp = DateTime.Now;

            return retStateVal;
        }

        /// <summary>
        /// Looks up each selected id and skips it when the camera is missing or CameraCanBeChecked
        /// rejects it. Each remaining camera is tested against the continuous, motion or other gap
        /// setting. Every test needs a matching schedule state both at its start point and now, and
        /// the three tests need different current states. One camera therefore adds at most one
        /// entry per selected id.
        /// </summary>
        private List<int> ListCamerasWithGap()
        {
            List<int> retList = new List<int>();

            if (camInfo == null)
                camInfo = new CameraConnectionState();

            if (Configuration.SelectedStreamsIds != null)
            {
                foreach (int cameraId in Configuration.SelectedStreamsIds)
                {
                    Quasaren.Common.Interfaces.Devices.ICamera currentCamera = BaseQuasarenRoot.Devices.GetCameraById(cameraId);

                    if (currentCamera != null && camInfo.CameraCanBeChecked(currentCamera.QuasarenId, true, (currentCamera.Device as Quasaren.Common.Interfaces.Devices.IDevice).Enabled, 10))
                    {
                        DateTime from = Helpers.CalculateGapStartPoint(Configuration.ContinousRecordingsGap, 2);
                        DateTime from2 = Helpers.CalculateGapStartPoint(Configuration.MotionRecordingsGap, 2);
                        DateTime from3 = Helpers.CalculateGapStartPoint(Configuration.OtherRecordingsGap, 2);
                            
                        // If continuous recording was scheduled to begin after the start point,
                        // the state there is not Enabled or OnOnce, so no gap is reported yet.
                        DefaultStates scheduleState = currentCamera.Schedule.GetScheduleState(from);
                        DefaultStates scheduleState2 = currentCamera.Schedule.GetScheduleState(from2);
                        DefaultStates scheduleState3 = currentCamera.Schedule.GetScheduleState(from3);

                        DefaultStates scheduleState_now = currentCamera.Schedule.GetScheduleState(DateTime.Now);

                        // Remote recorders that report active recording are tested only against
                        // the continuous setting, using the remote RecordTo.
                        if (currentCamera is Quasaren.Common.Interfaces.IRemoteRecorder && (currentCamera as Quasaren.Common.Interfaces.IRemoteRecorder).RemoteRecordInfo != null && (currentCamera as Quasaren.Common.Interfaces.IRemoteRecorder).RemoteRecordInfo.IsRecord)
                        {
                            Quasaren.Common.Interfaces.IRemoteRecorder remoteRecorder = currentCamera as Quasaren.Common.Interfaces.IRemoteRecorder;

                            if ((scheduleState == DefaultStates.Enabled || scheduleState == DefaultStates.OnOnce) && (scheduleState_now == DefaultStates.Enabled || scheduleState_now == DefaultStates.OnOnce))
                            {
                                if (remoteRecorder.RemoteRecordInfo.RecordTo < from)
                                    retList.Add(cameraId);
                            }                                
                        }
                        else
                        {
                            if ((scheduleState == DefaultStates.Enabled || scheduleState == DefaultStates.OnOnce) && (scheduleState_now == DefaultStates.Enabled || scheduleState_now == DefaultStates.OnOnce))
                            {
                                if (currentCamera.Record.RecordTo < from)
                                    retList.Add(cameraId);
                            }

                            if ((scheduleState2 == DefaultStates.OnEvent || scheduleState2 == DefaultStates.OnEventOnce) && (scheduleState_now == DefaultStates.OnEvent || scheduleState_now == DefaultStates.OnEventOnce))
                            {
                                if (currentCamera.Record.RecordTo < from2)
                                    retList.Add(cameraId);
                            }                              

                            // Reached only when both the start-point state and the current state
                            // lie outside the five listed values; then the other gap length
                            // applies.
                            if (scheduleState3 != DefaultStates.Enabled
                                && scheduleState3 != DefaultStates.OnOnce
                                && scheduleState3 != DefaultStates.OnEvent
                                && scheduleState3 != DefaultStates.OnEventOnce
                                 && scheduleState3 != DefaultStates.Disabled
                                && (scheduleState_now != DefaultStates.Enabled
                                && scheduleState_now != DefaultStates.OnOnce
                                && scheduleState_now != DefaultStates.OnEvent
                                && scheduleState_now != DefaultStates.OnEventOnce
                                && scheduleState_now != DefaultStates.Disabled))
                            {
                                if (currentCamera.Record.RecordTo < from3)
                                    retList.Add(cameraId);
                            }
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Requires the exact runtime type plus equal enabled, lastReadStamp, level and referenced
        /// input; Configuration and the gap lists are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (!obj.GetType().Equals(this.GetType()))
                return false;

            MaskElementInputRecordingsGapAlert objIn = (MaskElementInputRecordingsGapAlert)obj;

            if (objIn == null)
                return false;

            if (objIn.enabled != enabled)
                return false;

            if (objIn.lastReadStamp != lastReadStamp)
                return false;

            if (objIn.level != level)
                return false;

            if (!object.Equals(objIn.refElement, refElement))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Takes the other element's Configuration only when the base accepted the config and it is
        /// of this type; the object is shared, so later trigger-list updates are visible through
        /// both.
        /// </summary>
        protected override bool OnApplyConfig(MaskElementInputBool config)
        {
            if (base.OnApplyConfig(config))
            {
                MaskElementInputRecordingsGapAlert typedConfig = config as MaskElementInputRecordingsGapAlert;

                if (typedConfig != null)
                {
                    Configuration = typedConfig.Configuration;

                    return true;
                }
            }

            return false;
        }
    }
}
