/*
 * Serializable detection payload holding an object type and an Id. LogMessage prints the type
 * name, then "Id:", then the Id.
 */
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class AoiData: IDetectionData
    {
        public ObjectType Type;
        public string Id;
        public string LogMessage => $"{Type} Id: {Id}";
    }
}
