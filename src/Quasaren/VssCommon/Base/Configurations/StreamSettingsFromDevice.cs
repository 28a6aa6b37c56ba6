/*
 * Carries stream values as a device reports them, which SetCurrentSettings matches against its
 * codec options.
 */
namespace Quasaren.VssCommon.Base.Configurations
{
    using System;
    [Serializable]
    public class StreamSettingsFromDevice
    {
        public string Encoding { get; set; }
        public Resolution Resolution { get; set; }
        public int FPS { get; set; }
        public string BitRateType { get; set; }
        public int BitRate { get; set; }
        public int Quality { get; set; }

    }
}
