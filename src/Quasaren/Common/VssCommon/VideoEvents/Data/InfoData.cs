/*
 * Serializable payload with one Info string that also serves as its log text. When built without
 * an argument, both Info and LogMessage stay null.
 */
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class InfoData : IDetectionData
    {
        public string Info { get; set; }
        public string LogMessage => Info;
        public InfoData() { }
        public InfoData(string info)
        {
            Info = info;
        }
    }
}
