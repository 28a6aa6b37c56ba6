/*
 * Holds the serializable settings of an action: message, files and e-mail recipients, PTZ camera
 * moves, output ids with active and deactivate periods, video export, audio, shutdown delay, FTP
 * and disk targets, and popup or snapshot windows. Most fields sit behind pass-through properties.
 * The Set* methods write related fields together, and SetOutput refills the existing output list
 * in place. Reading AviExportDet creates a default export when none exists. Clone copies exactly
 * the fields Equals compares, plus CounterConfig, so a fresh clone compares equal to its source.
 */
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Forms;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using System;
using System.Collections.Generic;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable]
    public class ActionConfig
    {
        private string message = "";
        private string imagePath = "";
        private List<string> files = new List<string>();
        private List<string> emailList = new List<string>();
        /// <summary>
        /// Starts at -1 until set. SetPTZ, SetPopupCam and the CamId setter all write this one
        /// field, so the last of them wins.
        /// </summary>
        private int camId = -1;
        private PTZcameraFunction pTZFunction = PTZcameraFunction.Undefined;
        private int pTZFunctionNum = 1;
        /// <summary>
        /// Output exposes this instance without a setter. SetOutput clears and refills this same
        /// list, and Clone appends to the new object's own list.
        /// </summary>
        private List<AllOutputId> outputIds = new List<AllOutputId>();
        private List<CameraPTZSettings> camPTZSettings = new List<CameraPTZSettings>();
        /// <summary>
        /// Both periods start at 5. The three-argument SetOutput picks which one it writes.
        /// </summary>
        private int outputPeriod = 5;
        private int outputDeactivatePeriod = 5;
        /// <summary>
        /// Null until AviExportDet is read or SetAviExport runs. The AviExportDet setter and Clone
        /// can set it back to null.
        /// </summary>
        private AviExport aviExportDet;
        private bool buzzer = true;
        private string audioPath = "";
        private int shutdownQUASAREN_delay_time = 0;
        private string alternativeName = "";
        private bool isReplaceModePictureSave = false;
        private bool shutdownQUASAREN_IsInstantly = true;
        private bool sendToFtp = false;
        private string ftpRemotePath = "";
        private bool sendWithEmail = false;
        private bool writeOnDisk = false;
        private string localPath = "";
        /// <summary>
        /// Unlike files and emailList, these two lists are stored by reference in their setters, so
        /// the caller's list and this object share later edits.
        /// </summary>
        private List<int> cameraIdList = new List<int>();
        private List<int> deviceIdList = new List<int>();
        private bool showSnapshotWindow = true;
        private int userId;
        private string emailHeader;
        private VideoWindow videoWindow = VideoWindow.A1_Video_Form;
        private bool _showPopup;
        private bool _sendEmail;
        private bool soundOn = false;
        private string recorderPath = "";
        private bool connectFunction = false;


        /// <summary>
        /// Null unless assigned. Clone copies it through ActionCounterConfig.Clone only when
        /// present and keeps null otherwise.
        /// </summary>
        public ActionCounterConfig CounterConfig { get; set; }

        /// <summary>
        /// Counter settings attached to an action, serialized as part of it through CounterConfig.
        /// </summary>
        [Serializable]
        public class ActionCounterConfig
        {
            private string counterName = null;
            private int counterId;
            private ActionCounterOutputOperationType operationType;
            private int optionalParameter;
            private object parameter;
            private int counterSubstract;

            public int CounterId { get { return counterId; } set { counterId = value; } }
            public string CounterName { get { return counterName; } set { counterName = value; } }
            public ActionCounterOutputOperationType OperationType { get { return operationType; } set { operationType = value; } }
            public int OptionalParameter { get { return optionalParameter; } set { optionalParameter = value; } }
            public object Parameter { get=> parameter; set=> parameter = value; }
            public int CounterIdSubstract { get => counterSubstract; set => counterSubstract = value; }

            /// <summary>
            /// Builds the copy by field assignment. Because parameter is an object reference, the
            /// copy and the source point to the same parameter object.
            /// </summary>
            public ActionCounterConfig Clone()
            {
                ActionCounterConfig c = new ActionCounterConfig();
                c.counterName = counterName;
                c.counterId = counterId;
                c.operationType = operationType;
                c.optionalParameter = optionalParameter;
                c.parameter = parameter;
                return c;
            }
        }

        public string Message { get => message; set => message = value; }
        /// <summary>
        /// The setter copies each item into a new list, so later edits to the caller's list don't
        /// reach this object, and a null value throws when enumerated. The getter hands out the
        /// internal list itself.
        /// </summary>
        public List<string> Files
        {
            get => files; set
            {
                files = new List<string>();
                foreach (var item in value)
                    files.Add(item);
            }
        }
        public int CamId { get => camId; set => camId = value; }
        public PTZcameraFunction PTZFunction { get => pTZFunction; set => pTZFunction = value; }
        public int PTZFunctionNum { get => pTZFunctionNum; set => pTZFunctionNum = value; }
        public string ImagePath { get => imagePath; set => imagePath = value; }
        public AviExport AviExportDet
        {
            get
            {
                // Lazy default: SetAviExport(null) creates a constructor-default AviExport, so
                // this getter never returns null, even after the setter stored null.
                if (aviExportDet == null)
                    SetAviExport(null);
                return aviExportDet;
            }
            set => aviExportDet = value;
        }
        /// <summary>
        /// Read-only reference to outputIds. Because SetOutput refills the same instance, a list
        /// obtained here earlier sees the new ids.
        /// </summary>
        public List<AllOutputId> Output
        {
            get => outputIds;
        }

        public int OutputActivePeriod { get => outputPeriod; set => outputPeriod = value; }

        public int OutputDeactivatePeriod { get => outputDeactivatePeriod; set => outputDeactivatePeriod = value; }

        public EDevOutActionType DevOutputOnOff { get; set; }
        public List<string> EmailList
        {
            // Same copying setter as Files: items go into a new list, and a null value throws.
            get => emailList; set
            {
                emailList = new List<string>();
                foreach (string item in value)
                    emailList.Add(item);
            }
        }
        public bool SendToFtp { get => sendToFtp; set => sendToFtp = value; }
        public string FTPRemotePath { get => ftpRemotePath; set => ftpRemotePath = value; }
        public bool SendWithEmail { get => sendWithEmail; set => sendWithEmail = value; }
        public bool WriteOnDisk { get => writeOnDisk; set => writeOnDisk = value; }
        public bool ShutdownQUASAREN_IsInstantly { get => shutdownQUASAREN_IsInstantly; set => shutdownQUASAREN_IsInstantly = value; }
        public int ShutdownQUASAREN_delay_time { get => shutdownQUASAREN_delay_time; set => shutdownQUASAREN_delay_time = value; }
        public bool IsReplaceModePictureSave { get => isReplaceModePictureSave; set => isReplaceModePictureSave = value; }
        public string AlternativeName { get => alternativeName; set => alternativeName = value; }


        public string EmailHeader
        {
            get => emailHeader;
            set => emailHeader = value;
        }

        public string LocalPath { get => localPath; set => localPath = value; }

        public bool Buzzer { get => buzzer; set => buzzer = value; }
        public string AudioPath { get => audioPath; set => audioPath = value; }
        public List<int> CameraIdList { get => cameraIdList; set => cameraIdList = value; }
        public List<int> DevIdList { get => deviceIdList; set => deviceIdList = value; }
        public bool ConnectFunction { get => connectFunction; set => connectFunction = value; }
        public List<CameraPTZSettings> CamPTZSettings
        {
            get => camPTZSettings; set => camPTZSettings = value;
        }
        public bool ShowSnapshotWindow { get => showSnapshotWindow; set => showSnapshotWindow = value; }

        public int UserId { get => userId; set => userId = value; }
        public VideoWindow VideoWindow { get => videoWindow; set => videoWindow = value; }
        public bool SoundOn { get => soundOn; set => soundOn = value; }
        public string RecorderPath { get => recorderPath; set => recorderPath = value; }

        /// <summary>
        /// to show Pop-up window with camera.
        /// </summary>
        public bool ShowPopup { get => _showPopup; set => _showPopup = value; }

        /// <summary>
        /// to send email inteligent event
        /// </summary>
        public bool SendEmail { get => _sendEmail; set => _sendEmail = value; }
        public string RecordingsReportPath { get; set; }

        /// <summary>
        /// Writes camera id, function and function number at once. The camera id is the same field
        /// that SetPopupCam uses.
        /// </summary>
        public void SetPTZ(int camId, PTZcameraFunction function, int functionNum)
        {
            this.camId = camId;
            pTZFunction = function;
            pTZFunctionNum = functionNum;
        }

       
        public void SetImagePath(string imagePath)
        {
            this.imagePath = imagePath;
        }

        /// <summary>
        /// With no export yet a default AviExport is created, so passing null is valid only then.
        /// A given argument's values are copied field by field into the export; once one exists a
        /// null argument throws.
        /// </summary>
        public void SetAviExport(AviExport ae)
        {
            // When ae is null here, the fresh export keeps its constructor values:
            // SecondNumberBefore 5, SecondNumberAfter 60 and MaxFileSize 100.
            if (aviExportDet == null)
            {
                aviExportDet = new AviExport { }; //  initialize on create not serialization
                if (ae == null)
                    return;
            }
            {
                // Values are copied rather than the reference, so later edits to the caller's ae
                // don't change this export.
                aviExportDet.CamId = ae.CamId;
                aviExportDet.AddAudio = ae.AddAudio;
                aviExportDet.DestinationFolder = ae.DestinationFolder;
                aviExportDet.RemotePath = ae.RemotePath;
                aviExportDet.MaxFileSize = ae.MaxFileSize;
                aviExportDet.SecondNumberAfter = ae.SecondNumberAfter;
                aviExportDet.SecondNumberBefore = ae.SecondNumberBefore;
            }
        }


        public void SetPopupCam(int camId)
        {
            this.camId = camId;
        }

        /// <summary>
        /// _outputIds must not be this object's own Output list, because the list is cleared first
        /// and the copy would end up empty. A null argument throws after the clear, leaving no ids.
        /// The active period is set on every call.
        /// </summary>
        public void SetOutput(List<AllOutputId> _outputIds, int outputPeriod)
        {
            outputIds.Clear();

            foreach (var v in _outputIds)
            {
                AllOutputId x;
                x.QUASARENId = v.QUASARENId;
                x.OutId = v.OutId;

                outputIds.Add(x);
            }

            this.outputPeriod = outputPeriod;
        }
        /// <summary>
        /// A period of -1 updates only the ids. Otherwise _activate picks the target: for example,
        /// (ids, 10, false) sets OutputDeactivatePeriod to 10 and leaves OutputActivePeriod as it
        /// was. The same list rules as the two-argument overload apply.
        /// </summary>
        public void SetOutput(List<AllOutputId> _outputIds, int outputPeriod, bool _activate)
        {
            outputIds.Clear();

            foreach (var v in _outputIds)
            {
                AllOutputId x;
                x.QUASARENId = v.QUASARENId;
                x.OutId = v.OutId;

                outputIds.Add(x);
            }
            if (outputPeriod != -1)
            {
                if (_activate)
                    this.outputPeriod = outputPeriod;
                else
                    OutputDeactivatePeriod = outputPeriod;
            }
        }

        public void SetAudio(bool buzzer, string filePath)
        {
            this.buzzer = buzzer;
            audioPath = filePath;
        }

        /// <summary>
        /// Sets both shutdown fields together. The defaults are instant with a zero delay.
        /// </summary>
        public void SetShutdownQUASAREN(bool isinstant, int delay_time)
        {
            shutdownQUASAREN_IsInstantly = isinstant;
            shutdownQUASAREN_delay_time = delay_time;
        }


        /// <summary>
        /// Il compare est la méme , meme si leur fois les id change pas c'est pas grave
        /// </summary>
        public bool Equals(ActionConfig actionConfig)
        {
            // Returns false at the first differing field. This is an overload, not an override of
            // object.Equals, so == and default collection lookups still compare references.
            if (actionConfig == null)
                return false;
            else if (ShowPopup != actionConfig.ShowPopup)
                return false;
            else if (SendEmail != actionConfig.SendEmail)
                return false;
            else if (audioPath != actionConfig.audioPath)
                return false;
            else if (shutdownQUASAREN_IsInstantly != actionConfig.shutdownQUASAREN_IsInstantly)
                return false;
            else if (shutdownQUASAREN_delay_time != actionConfig.shutdownQUASAREN_delay_time)
                return false;
            else if (aviExportDet == null ? actionConfig.aviExportDet != null : !aviExportDet.Equals(actionConfig.aviExportDet))
                return false;
            else if (buzzer != actionConfig.buzzer)
                return false;
            else if (camId != actionConfig.camId)
                return false;
            else
            {

                // Lists compare item by item in order, so the same addresses in another order are
                // unequal. If either side's list is null, the comparison for that list is skipped.
                if (emailList != null && actionConfig.emailList != null)
                {
                    if (emailList.Count != actionConfig.emailList.Count)
                        return false;
                    for (int i = 0; i < emailList.Count; i++)
                        if (emailList[i] != actionConfig.emailList[i])
                            return false;
                }

                if (files != null && actionConfig.files != null)
                {
                    if (files.Count != actionConfig.files.Count)
                        return false;
                    for (int i = 0; i < files.Count; i++)
                        if (files[i] != actionConfig.files[i])
                            return false;
                }

                if (imagePath != actionConfig.imagePath)
                    return false;
                else if (message != actionConfig.message)
                    return false;
                else
                {
                    // Each pair must match on both fields at the same position: [(1,2),(3,4)]
                    // against [(3,4),(1,2)] is unequal.
                    if (outputIds != null && actionConfig.outputIds != null)
                    {
                        if (outputIds.Count != actionConfig.outputIds.Count)
                            return false;
                        for (int i = 0; i < outputIds.Count; i++)
                        {
                            if (outputIds[i].QUASARENId != actionConfig.outputIds[i].QUASARENId)
                                return false;
                            if (outputIds[i].OutId != actionConfig.outputIds[i].OutId)
                                return false;
                        }

                    }
                    if (outputPeriod != actionConfig.outputPeriod)
                        return false;
                    else if (pTZFunction != actionConfig.pTZFunction)
                        return false;
                    else if (pTZFunctionNum != actionConfig.pTZFunctionNum)
                        return false;
                    else if (sendToFtp != actionConfig.sendToFtp)
                        return false;
                    else if (showSnapshotWindow != actionConfig.showSnapshotWindow)
                        return false;
                    else if (videoWindow != actionConfig.videoWindow)
                        return false;
                    else if (soundOn != actionConfig.soundOn)
                        return false;
                    else
                        return true;
                }



            }


        }

        public ActionConfig Clone()
        {
            // Starts from a new instance, and the loops below append to that instance's own empty
            // lists, so the clone never shares a list with the source.
            ActionConfig c = new ActionConfig();
            c.SendEmail = this.SendEmail;
            c.ShowPopup = this.ShowPopup;
            c.audioPath = this.audioPath;
            c.shutdownQUASAREN_delay_time = this.shutdownQUASAREN_delay_time;
            c.shutdownQUASAREN_IsInstantly = this.shutdownQUASAREN_IsInstantly;
            // The export is cloned, not shared. A null export stays null, which Equals treats as
            // matching.
            c.aviExportDet = (this.aviExportDet == null) ? (null) : (this.aviExportDet.Clone());
            c.buzzer = this.buzzer;
            c.camId = this.camId;
            if (this.emailList != null)
            {
                for (int i = 0; i < this.emailList.Count; i++)
                    c.emailList.Add(this.emailList[i]);
            }
            if (this.files != null)
            {
                for (int i = 0; i < this.files.Count; i++)
                    c.files.Add(this.files[i]);
            }
            c.imagePath = this.imagePath;
            c.message = this.message;
            if (this.outputIds != null)
            {
                // AllOutputId is a struct, so each Add stores an independent copy of the pair.
                for (int i = 0; i < outputIds.Count; i++)
                    c.outputIds.Add(this.outputIds[i]);
            }

            c.outputPeriod = this.outputPeriod;
            c.pTZFunction = this.pTZFunction;
            c.pTZFunctionNum = this.pTZFunctionNum;
            c.sendToFtp = this.sendToFtp;
            c.showSnapshotWindow = this.showSnapshotWindow;
            c.videoWindow = this.videoWindow;
            c.soundOn = this.soundOn;
            c.CounterConfig = this.CounterConfig?.Clone();
            return c;
        }
    }
}
