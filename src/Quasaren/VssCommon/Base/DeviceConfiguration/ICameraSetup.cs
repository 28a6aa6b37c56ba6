/*
 * Declares what a camera setup object exposes: the stream configuration and a way to apply one,
 * choice lists and current values for resolution, frame rate, compression, bitrate and JPEG
 * quality, flags for which fields to show, and a frame rate list per resolution.
 */
namespace Quasaren.VssCommon.Base.DeviceConfiguration
{
    using System.Collections.Generic;
    using Quasaren.VssCommon.Base.Configurations;

    public interface ICameraSetup
    {
        StreamConfiguration GetStreamConfiguration { get; }
        bool SetCameraConfiguration(StreamConfiguration configuration);

        /// <summary>
        /// Option lists and current values are exposed as strings, unlike the typed values held in
        /// StreamConfiguration.
        /// </summary>
        List<string> GetResolutionAndCodecList { get; }
        List<string> GetFPSList { get; }
        List<string> GetCompressionTypeList { get; }
        List<string> GetBitrateValueList { get; }
        List<string> GetJPEGQualityValueList { get; }
        bool IsLoadedSettings { get; set; }

        string GetCurrentResolution { get; }
        string GetCurrentFPS { get; }
        string GetCurrentCompressionType { get; }
        string GetCurrentCompressionValue { get; }
        string GetCurrentBitrateValue { get; }
        string GetCurrentJPEGQualityValue { get; }

        bool ShowResolutionField { get; }
        bool ShowFpsField { get; }
        bool ShowCompressionTypeField { get; }
        bool ShowCompressionValueField { get; }
        bool ShowBitrateField { get; }
        bool ShowJPEGQualityValueField { get; }

        void UpdateCurrentProfile();

        public List<string> GetFpsListByResolution(string reso);

    }
}
