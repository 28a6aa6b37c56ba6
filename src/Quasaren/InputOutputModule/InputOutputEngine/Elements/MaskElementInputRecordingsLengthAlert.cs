/*
 * Turns a retention check on selected camera streams into a boolean input state.
 * ListCamerasWithIncorrectLenght reports cameras whose storage is full but covers fewer days than
 * Configuration.NumberOfRecordingsDays. IsOn applies the same change detection as the gap alert. A
 * changed list is acted on only after more than 15 seconds since the last call with an empty list.
 * A grown non-empty list is copied into Configuration.TriggersCamerasIds and returns I; any other
 * accepted change clears it and returns IL, and no log entry is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Quasaren.Common;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System.Xml.Serialization;
using Quasaren.Common.RecordingsEvents;
using static Quasaren.Common.Root;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputRecordingsLengthAlert: MaskElementInputBoolWithId, IMaskInputRecordingsLengthAlert
    {
        private IInput_RecordingsLengthAlert refElement=null;

        private RecordingsLengthAlertConfiguration _configuration;

        /// <summary>
        /// Created on first use; NonSerialized, so it is null after binary deserialization.
        /// </summary>
        [NonSerialized]
        private CameraConnectionState camInfo = null;
        public RecordingsLengthAlertConfiguration Configuration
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
        /// Time of construction or of the last call with an empty list; it gates acceptance of a
        /// changed list.
        /// </summary>
        private DateTime TimeStamp = DateTime.Now;

        [NonSerialized]
        private List<int> previousIdList = new List<int>();
        public MaskElementInputRecordingsLengthAlert()
             
        {
        }

        public MaskElementInputRecordingsLengthAlert(IInput_RecordingsLengthAlert _refElement)
             
        {
            RefElement = _refElement;

            if (refElement != null)
                Id = refElement.Id;
        }

        public MaskElementInputRecordingsLengthAlert(IInput_RecordingsLengthAlert _refElement, int _level)
             
        {
            RefElement = _refElement;
            level = _level;
        }

        [XmlIgnore]
        public IInput_RecordingsLengthAlert RefElement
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
            if (Configuration == null)
                Configuration = new RecordingsLengthAlertConfiguration(); 

            InputOutputState retStateVal = InputOutputState.IL;

            if (previousIdList == null)
                previousIdList = new List<int>();

            // The returned ids are QuasarenId values, so TriggersCamerasIds receives those and not
            // necessarily the configured stream ids.
            List<int> currentIdList = ListCamerasWithIncorrectLenght();

            if (Configuration.TriggersCamerasIds == null)
                Configuration.TriggersCamerasIds = new List<int>();

            if (Helpers.IsCurrentGapListChanged(currentIdList, previousIdList))
            {
                if ((DateTime.Now - TimeStamp).TotalSeconds > 15)
                {
                    // Example: previous [2] and current [2, 5] returns I; previous [2, 5] and
                    // current [5] clears the triggers and returns IL.
                    if (currentIdList.Count > 0 && currentIdList.Count > previousIdList.Count)
                    {
                        Configuration.TriggersCamerasIds.Clear();
                        Configuration.TriggersCamerasIds.AddRange(currentIdList);

                        retStateVal = InputOutputState.I;
                    }
                    else
                    {
                        Configuration.TriggersCamerasIds.Clear();

                        retStateVal = InputOutputState.IL;
                    }

                    // Updated only after the gate passes, so a change held back by the 15 seconds
                    // is seen again on later calls.
                    previousIdList = currentIdList;
                }
            }

            // Runs after the gate check, so the gate measures how long a non-empty list has
            // persisted.
            if (currentIdList.Count == 0)
                TimeStamp = DateTime.Now;

            return retStateVal;
        }

        /// <summary>
        /// Returns the QuasarenId of each selected camera with full storage, UsagePercent == 1, whose
        /// RecordFrom is less than NumberOfRecordingsDays old. For example, full storage holding 3
        /// days against a setting of 7 is listed.
        /// </summary>
        private List<int> ListCamerasWithIncorrectLenght()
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
                        // For an actively recording remote recorder, fullness is read from
                        // RemoteRecordInfo, but the age still comes from the camera's
                        // Record.RecordFrom.
                        if (currentCamera is Quasaren.Common.Interfaces.IRemoteRecorder && (currentCamera as Quasaren.Common.Interfaces.IRemoteRecorder).RemoteRecordInfo != null && (currentCamera as Quasaren.Common.Interfaces.IRemoteRecorder).RemoteRecordInfo.IsRecord && (currentCamera as Quasaren.Common.Interfaces.IRemoteRecorder).RemoteRecordInfo.UsagePercent == 1)
                        {
                            Quasaren.Common.Interfaces.IRemoteRecorder remoteRecorder = currentCamera as Quasaren.Common.Interfaces.IRemoteRecorder;

                            // Example: NumberOfRecordingsDays 7 and RecordFrom 2.5 days ago gives
                            // TotalDays 2.5 < 7, so the camera is listed; at 7.0 days it is not.
                            if (remoteRecorder.RemoteRecordInfo.UsagePercent == 1 && (DateTime.Now - currentCamera.Record.RecordFrom).TotalDays < Configuration.NumberOfRecordingsDays)
                                retList.Add(currentCamera.QuasarenId);
                        }
                        else
                        {
                            if (currentCamera.Record.Setting.UsagePercent == 1 && (DateTime.Now - currentCamera.Record.RecordFrom).TotalDays < Configuration.NumberOfRecordingsDays)
                                retList.Add(currentCamera.QuasarenId);
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Compares only runtime type, enabled, lastReadStamp, level and the referenced input;
        /// Configuration is not part of equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (!obj.GetType().Equals(this.GetType()))
                return false;

            MaskElementInputRecordingsLengthAlert objIn = (MaskElementInputRecordingsLengthAlert)obj;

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
        /// Adopts the other element's Configuration object itself, so both elements then share one
        /// trigger list.
        /// </summary>
        protected override bool OnApplyConfig(MaskElementInputBool config)
        {
            if (base.OnApplyConfig(config))
            {
                MaskElementInputRecordingsLengthAlert typedConfig = config as MaskElementInputRecordingsLengthAlert;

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
