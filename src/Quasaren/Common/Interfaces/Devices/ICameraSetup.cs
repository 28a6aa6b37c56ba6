/*
 * Backs a camera settings form: each of six settings (resolution, FPS, compression type,
 * compression value, bitrate, JPEG quality) has a list of choices, a current value and a flag
 * saying whether its field is shown. All choices and values are strings, in the same order
 * SetCamera takes them, and SetCamera reports success as a Boolean.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ICameraSetup
    {
        List<String> GetResolutionAndCodecList { get; }
        List<String> GetFPSList { get; }
        List<String> GetCompressionTypeList { get; }
        List<String> GetCompressionValueList { get; }
        List<String> GetBitrateValueList { get; }
        List<String> GetJPEGQualityValueList { get; }
        Boolean IsLoadedSettings { get; set; }

        String GetCurrentResolution { get; }
        String GetCurrentFPS { get; }
        String GetCurrentCompressionType { get; }
        String GetCurrentCompressionValue { get; }
        String GetCurrentBitrateValue { get; }
        String GetCurrentJPEGQualityValue { get; }

        bool ShowResolutionField { get; }
        bool ShowFpsField { get; }
        bool ShowCompressionTypeField { get; }
        bool ShowCompressionValueField { get; }
        bool ShowBitrateField { get; }
        bool ShowJPEGQualityValueField { get; }

        void UpdateCurrentProfile();
        Boolean SetCamera(String resolution, String fps, String compressionType, String compressionValue, String bitrate, String quality);
        /// <summary>
        /// Returns the FPS choices for one resolution string, so the rate list can follow the
        /// resolution the caller picks.
        /// </summary>
        List<String> GetFpsListByResolution(string reso);
    }
}
