/*
 * Turns an on/off analytics result into a SimpleAnalysisDetection and applies it to the device's
 * camera at the given stream slot.
 */
using Quasaren.Common.Net;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Devices.DvrHD.Messages
{
    public static class MessageHelper
    {
        public static void AnalyticEventTrigger(AnalysisType type, DvrHDDevice device, Int32 channel, bool? value = true)
        {
            // A null value skips the update. The default true sets the state to On.
            if (value.HasValue)
            {
                SimpleDetectionEventType detView = (value.Value ? SimpleDetectionEventType.On : SimpleDetectionEventType.Off);
                SimpleAnalysisDetection simpleDetection = new SimpleAnalysisDetection(type, detView);
                AnalysisPacketStatic.SetAnalyticsState(device.Cameras[channel], simpleDetection);
            }
        }
    }


}
