/*
 * Gives series devices their camera type, an analytics list picked by matching substrings of
 * ModelName, and fisheye setup when they connect. The analytics list and the fisheye check both
 * read ModelName, so their answers can change once ModelName is known. A null ModelName gives the
 * final fallback list and no fisheye handling. OnConnected runs the base connection logic first
 * and only then marks the cameras, so the flags land on whatever Cameras holds after the base has
 * finished.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.Gleam
{
    /// <summary>
    /// SerializableAttribute is not inherited, so each derived device class repeats it to stay
    /// serializable.
    /// </summary>
    [Serializable]
    public abstract class GleamSeriesDevice : GleamDevice
    {
        /// <summary>
        /// The class is abstract, so only concrete models are built; owner and channel count go
        /// straight to GleamDevice.
        /// </summary>
        public GleamSeriesDevice(QuasarenObject owner, int channels) : base(owner, channels)
        {
        }

        /// <summary>
        /// Overrides the base camera factory so this device's default camera is a GleamSeriesCamera
        /// built from the device and its Count.
        /// </summary>
        protected override ICamera CreateDefaultCamera() => 
            new GleamSeriesCamera(this, Count);

        /// <summary>
        /// Runs an ordinal, case-sensitive substring test and yields false while ModelName is null.
        /// A null modelName with a non-null ModelName makes string.Contains throw
        /// ArgumentNullException.
        /// </summary>
        public bool CheckModelContains(string modelName)
        {
            return ModelName?.Contains(modelName) ?? false;
        }

        internal override AnalysisType[] AvailableAnalyticsType
        {
            get
            {
                // Branches are tried top to bottom and the first match wins. Only this branch and
                // the "2H-4412M" one return the five-type list without the Standard_ entries.
                // Every other branch, the fallback included, returns the same eight-type list, so
                // a ModelName containing "4DN2002" and one matching nothing give identical
                // results. Each read builds a new array.
                if (CheckModelContains("2DN2006") || CheckModelContains("2DN2016AH"))
                {
                    return new[] { AnalysisType.REST, AnalysisType.Classic, AnalysisType.PTZ, AnalysisType.Object, AnalysisType.Legacy_Fisheye_Object };
                }
                else if (CheckModelContains("4DN2001")
                    || CheckModelContains("4DN2002")
                    || CheckModelContains("4DN2004")
                    || CheckModelContains("5DN2004H"))
                {
                    return new AnalysisType[]
                    {
                        AnalysisType.REST,
                        AnalysisType.Classic,
                        AnalysisType.PTZ,
                        AnalysisType.Object,
                        AnalysisType.Standard_Object,
                        AnalysisType.Standard_Polygon,
                        AnalysisType.Standard_Analytics,
                        AnalysisType.Legacy_Fisheye_Object
                    };
                }
                else if (CheckModelContains("2H-4412M"))
                {
                    return new[] { AnalysisType.REST, AnalysisType.Classic, AnalysisType.PTZ, AnalysisType.Object, AnalysisType.Legacy_Fisheye_Object };
                }
                else if (CheckModelContains("4H-4201")
                    || CheckModelContains("4VE-4202")
                    || CheckModelContains("5H-4402/F")
                    || CheckModelContains("5VE-4402/F"))
                {
                    return new AnalysisType[]
                    {
                        AnalysisType.REST,
                        AnalysisType.Classic,
                        AnalysisType.PTZ,
                        AnalysisType.Object,
                        AnalysisType.Standard_Object,
                        AnalysisType.Standard_Polygon,
                        AnalysisType.Standard_Analytics,
                        AnalysisType.Legacy_Fisheye_Object
                    };
                }
                else if (CheckModelContains("NVIP-5VE-4401/F"))
                    return new AnalysisType[]
                        {
                        AnalysisType.REST,
                        AnalysisType.Classic,
                        AnalysisType.PTZ,
                        AnalysisType.Object,
                        AnalysisType.Standard_Object,
                        AnalysisType.Standard_Polygon,
                        AnalysisType.Standard_Analytics,
                        AnalysisType.Legacy_Fisheye_Object
                        };

                else
                {
                    return new AnalysisType[]
                    {
                        AnalysisType.REST,
                        AnalysisType.Classic,
                        AnalysisType.PTZ,
                        AnalysisType.Object,
                        AnalysisType.Standard_Object,
                        AnalysisType.Standard_Polygon,
                        AnalysisType.Standard_Analytics,
                        AnalysisType.Legacy_Fisheye_Object
                    };
                }
            }
        }

        /// <summary>
        /// False when ModelName is null; otherwise DeviceTypeSupported.IsFisheyeModel decides.
        /// </summary>
        public bool IsFisheyeModel => ModelName is not null && DeviceTypeSupported.IsFisheyeModel(ModelName);

        protected override void OnConnected(DeviceEventArgs e)
        {
            base.OnConnected(e);

            // Non-fisheye devices keep both flags as they were; nothing here sets them back to
            // false.
            if (IsFisheyeModel)
            {
                // The foreach casts each entry of Cameras to CameraChannel and sets both flags on
                // every one.
                foreach (CameraChannel camera in Cameras)
                {
                    camera.IsFisheyeFixed = true;
                    camera.IsFisheyeConfigurationEnabled = true;
                }
            }
        }
    }
}
