/*
 * Serializable payload of a base64 image and an Id. Its LogMessage is virtual so subclasses can
 * extend it, and a null Id logs as empty text.
 */
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class ImageEventData : IDetectionData
    {
        public string Base64Image;
        public string Id;
        
        public virtual string LogMessage => Id ?? "";
    }
}
