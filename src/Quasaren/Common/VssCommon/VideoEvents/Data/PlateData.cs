/*
 * Serializable plate payload whose log text is the license number with one leading space, for
 * example " ABC123".
 */
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class PlateData : IDetectionData
    {
        public LprAccessListType LType;
        public string LicenseNumber;
        public string Country;
        public string ImageString;

        public string LogMessage => " " + LicenseNumber;
    }
}
