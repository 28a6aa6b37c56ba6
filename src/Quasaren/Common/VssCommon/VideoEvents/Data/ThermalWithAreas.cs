/*
 * Serializable thermal payload that pairs an On/Off detection state with an area id and a
 * temperature kept as text. It implements IEventArea as well as IDetectionData.
 */
using System;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class ThermalWithAreas : IDetectionData, IEventArea
    {
        public SimpleDetectionEventType DetectionType
        {
            get;
            set;
        }
        public int AreaId
        {
            get;
            set;
        }
        public string Temperature
        {
            get;
            set;
        }

        public ThermalWithAreas()
        {
        }

        public ThermalWithAreas(SimpleDetectionEventType type, int areaId, string temperature)
        {
            this.DetectionType = type;
            this.AreaId = areaId;
            this.Temperature = temperature;
        }
        /// <summary>
        /// The temperature string is printed as given, so Temperature "38.5" and AreaId 3 give "
        /// (38.5 3)".
        /// </summary>
        public string LogMessage => $" ({Temperature} {AreaId})";
    }
}
