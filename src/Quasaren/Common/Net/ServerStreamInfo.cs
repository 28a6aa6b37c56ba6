/*
 * Serializable data carriers describing a server's streams. ServerIOList holds IO entries with a
 * lookup by path. ServerStreamInfo holds one stream's paths, media flags, recording and PTZ state,
 * analytics arrays and optional fisheye correction. Apart from IsDivisionStream, IsFisheye and the
 * fisheye setter, the properties only store and return values.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums.Devices;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Net
{
    [Serializable]
    public class ServerIOList
    {
        /// <summary>
        /// Starts as an empty list in the constructor. The public setter can replace it, even with
        /// null, and IsExistIO then throws.
        /// </summary>
        private List<ServerIOInfo> listIOInfo;

        public List<ServerIOInfo> ListIOInfo
        {
            get { return listIOInfo; }
            set { listIOInfo = value; }
        }

        public ServerIOList()
        {
            listIOInfo = new List<ServerIOInfo>();
        }

        /// <summary>
        /// Linear scan using ordinal, case-sensitive string equality on Path. Returns true at the
        /// first match and false for an empty list.
        /// </summary>
        public bool IsExistIO(string path)
        {
            foreach (ServerIOInfo sii in listIOInfo)
            {
                if (sii.Path == path)
                    return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Under [Serializable] the fields, including the object-typed fisheyeParams, make up the
    /// serialized shape, so renaming or retyping them changes it.
    /// </summary>
    [Serializable]
    public class ServerStreamInfo
    {
        private string path = "";
        private string pathMain = "";
        private string pathDivision = "";
        private CameraStreamMode streamMode = CameraStreamMode.NotUsedStream;
        private bool cameraSpeaker = false;
        private int serverPort = 0;
        private bool allowUnauthorized;
        private string description = "";
        private bool videoEnable = false;
        private bool audioEnable = false;
        private bool otherEnable = false;

        private RecordInfo recordInf;
        private bool isDisabled = false;

        private bool isPtzOn = false;
        private bool isRecording;
        private ECameraState state = ECameraState.None;
        private bool isMotion = false;
        private bool isComunicate;
        /// <summary>
        /// Stored as object and exposed typed through FisheyeParams; null means no fisheye
        /// correction.
        /// </summary>
        private object fisheyeParams;

        //----------------------------------------------------------------------------
        public string Path
        {
            get { return path; }
            set
            {
                path = value;

            }
        }

        //----------------------------------------------------------------------------
        public bool CameraSpeakerSupport
        {
            get { return cameraSpeaker; }
            set { cameraSpeaker = value; }
        }

        //----------------------------------------------------------------------------
        public int ServerPort
        {
            get { return serverPort; }
            set { serverPort = value; }
        }
        public bool AllowUnauthorized
        {
            get => allowUnauthorized;
            set => allowUnauthorized = value;
        }

        public string PathMain
        {
            get => pathMain;
            set => pathMain = value;
        }

        public string PathDivision
        {
            get => pathDivision;
            set => pathDivision = value;
        }

        /// <summary>
        /// True when Path differs from a non-null PathMain. Because PathMain defaults to "",
        /// setting only Path to "cam1/sub" already counts as a division stream, while leaving both
        /// at "" does not.
        /// </summary>
        public bool IsDivisionStream => Path != PathMain && PathMain != null;

        //----------------------------------------------------------------------------
        public CameraStreamMode StreamMode { get => streamMode; set => streamMode = value; }

        //----------------------------------------------------------------------------
        public bool VideoEnable
        {
            get { return videoEnable; }
            set { videoEnable = value; }
        }

        //----------------------------------------------------------------------------
        public bool AudioEnable
        {
            get { return audioEnable; }
            set { audioEnable = value; }
        }

        //----------------------------------------------------------------------------
        public bool OtherEnable
        {
            get { return otherEnable; }
            set { otherEnable = value; }
        }

        //----------------------------------------------------------------------------
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Null until assigned; nothing in this class creates a RecordInfo.
        /// </summary>
        public RecordInfo RecordInf { get => recordInf; set => recordInf = value; }

        //----------------------------------------------------------------------------
        // для хранения инфы об удаленном севере для передачи её клиентам по запросу (имеет смысл для камер, которые подключены к этому серверу, но с другого сервера)
        public int QUASARENId { get; set; } //идентификатор сервера, который транслирует камеру
        public int OwnerQUASARENId { get; set; } //идентификатор сервера, который "видит" камеру

        //--------------------------------------------------------------------------
        // для хранения информации о статусе потока и его доп информации об отображении полей страны трансляции
        public bool IsDisabled { get => isDisabled; set => isDisabled = value; }

        public bool IsPtzOn { get => isPtzOn; set => isPtzOn = value; }
        public bool IsRecording { get => isRecording; set => isRecording = value; }
        public ECameraState State { get => state; set => state = value; }
        public bool IsMotion { get => isMotion; set => isMotion = value; }

        public string DeviceName { get; set; }

        public bool IsComunicate
        {
            get { return isComunicate; }
            set { isComunicate = value; }
        }

        /// <summary>
        /// Параметры корректировки для фишай трансляция
        /// </summary>
        public FisheyeParameters FisheyeParams
        {
            get => fisheyeParams as FisheyeParameters;
            // Keeps the value only when its Diameter is positive. A null value makes the lifted
            // comparison false, so null or a non-positive diameter clears the field.
            set
            {
                if (value?.Diameter > 0)
                {
                    fisheyeParams = value;
                    return;
                }
                fisheyeParams = null;
            }
        }

        /// <summary>
        /// Follows the stored field, so it is false whenever the last assignment had no positive
        /// diameter.
        /// </summary>
        public bool IsFisheye
        {
            get
            {
                return fisheyeParams != null;
            }
        }

        public bool IsWelrinixPTZ { get; set; }

        public string PtzStatus { get; set; }

        public override string ToString()
        {
            // A null Path gives just the "StreamInfo: " prefix, since string concatenation treats
            // null as empty.
            return "StreamInfo: " + Path;
        }

        /// <summary>
        /// Both arrays stay null until assigned.
        /// </summary>
        public Analytics[] Analytics { get; set; }
        public ThermalAnalytics[] Thermal { get; set; }
    }
}
