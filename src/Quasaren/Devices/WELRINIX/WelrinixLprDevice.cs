/*
 * Handles a plate-recognition device built on the v3 device. Each ONVIF event first goes through
 * the inherited processing. If the result is an analytics event,
 * WelrinixVideoEventAnalyzer.PlateDetection parses it, and any non-null detection is passed to
 * AnalyticEventTrigger. The base result is returned whether or not a plate was found, and parse
 * errors do not escape this method.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.Camera;
using Quasaren.Devices.OnvifDevice;
using Quasaren.VssCommon;
using Quasaren.VssCommon.VideoEvents;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.VssCommon.VideoEvents.Data;
using Quasaren.Vss.Enums;


namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    public class WelrinixLprDevice : WelrinixDevice_v3, ILprExtras, IAnalyticsExtras
    {
        public WelrinixLprDevice() : this(null, 0)
        {
        }

        public WelrinixLprDevice(QuasarenObject owner, int channels) : base(owner, channels)
        {
        }

        #region Override

        /// <summary>
        /// The three list outcomes of plate recognition, in the same order as the ListType values.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[] { AnalysisType.BlackList_PlateRecognizer, AnalysisType.WhiteList_PlateRecognizer, AnalysisType.NotInList_PlateRecognizer };

        protected override IOnvifEvent ProcessOnvifEvent(OnvifEventXml onvifEvent)
        {
            // This runs WelrinixDevice_v3's processing first, so an analytics event is also
            // checked for face and thermal data before plate parsing starts.
            var result = base.ProcessOnvifEvent(onvifEvent);
            if (result.EventType == EventType.Analytics)
            {
                try
                {
                    
                    IDetectionEvent detection = WelrinixVideoEventAnalyzer.PlateDetection(onvifEvent);
                    // The result is cast with "as", so a detection that is not an
                    // AnalysisDetection reaches the trigger as null.
                    if (detection != null)
                        AnalyticEventTrigger(detection as AnalysisDetection);
                }
                catch (Exception ex)
                {
                    // Plate-parsing errors are caught here, so the base result is still returned.
                    // They are written to the log only in test mode.
                    if (Quasaren.Common.Static.Version.TestMode)
                        LogSystemObject.AddLogException("OnvifEventProcessing LPR " + Address.GetAddress() + ex.ToString());
                }
            }
            return result;
        }

        #endregion

        #region Internal Struct

        private enum ListType
        {
            BlackList = 0,
            WhiteList = 1,
            NotInList = 2,
        }

        #endregion

        #region Private Function

        /// <summary>
        /// Every message is logged as a License_Removed device entry at medium priority, whatever
        /// msg contains.
        /// </summary>
        private static void Log(IDevice dev, ICamera cam, string msg)
        {
            LogSystemObject.AddLogDevice(LogType.License_Removed, Priority.Medium, DevTypes.IpDevice, Confirm.None, null, dev, cam, msg);
        }

        #endregion


    }
}
