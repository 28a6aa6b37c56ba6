/*
 * Turns a command whose parameter is a JSON container into an AnalysisPacket holding a stream id
 * and one typed detection. The "Frame" object is serialized back to text, and the first marker
 * substring found in it picks the detection type. Any failure while reading or deserializing makes
 * the method return null instead of throwing, as does a parameter that is not a JContainer.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quasaren.Common.Net;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using DorteZa.Command;


namespace Quasaren.Devices.QUASARENDevice
{
    public static class AnalysisPacketDeserializer
    {
        /// <summary>
        /// Returns null when ParameterValue is not a JContainer, when a property is missing
        /// (FirstOrDefault yields null, so reading Value throws inside the try), or when
        /// deserialization fails.
        /// </summary>
        public static AnalysisPacket ConvertComandToAnalysisPackage(Command cmd)
        {
            AnalysisPacket analysisPacket;
            JContainer cont = cmd.ParameterValue as JContainer;
            if (cont != null)
            {
                try
                {
                    AnalysisDetection detection = null;
                    var properties = cont.Children().Where(a => a is JProperty);
                    JToken val = cont.Children().OfType<JProperty>().Where(a => a.Name == "StreamId").FirstOrDefault().Value;
                    // Convert.ToInt32 goes through the token's IConvertible conversion, so a
                    // string token such as "3" also works, while a non-numeric value throws and
                    // yields a null packet.
                    int streamId = Convert.ToInt32(val);
                    JToken j_val = cont.Children().OfType<JProperty>().Where(a => a.Name == "Frame").FirstOrDefault().Value;
                    string JSONtext = ((JContainer)j_val).ToString();
                    // The markers are plain substring checks on the whole frame text, so they also
                    // match property values, and order decides ties: a frame containing both
                    // "PlateData" and "Counters" becomes an LprVideoDetectionEvent.
                    if (JSONtext.Contains("PlateData")) //LprVideoDetectionEvent
                    {
                        detection = JsonConvert.DeserializeObject<LprVideoDetectionEvent>(JSONtext, new JsonSerializerSettings() { });
                    }
                    else if (JSONtext.Contains("InfoData")) //VideoAnalyticInfoDataEvent
                    {
                        detection = JsonConvert.DeserializeObject<VideoAnalyticInfoDataEvent>(JSONtext, new JsonSerializerSettings() { });
                    }
                    else if (JSONtext.Contains("Counters")) //ObjectsCountingEvent (extent counting)
                    {
                        detection = JsonConvert.DeserializeObject<ObjectsCountingEvent>(JSONtext, new JsonSerializerSettings() { });
                    }
                    else if (JSONtext.Contains("FaceData")) //FaceDetectionEvent
                    {
                        detection = JsonConvert.DeserializeObject<FaceAnalyticDetectionEventEvent>(JSONtext, new JsonSerializerSettings() { });
                    }
                    else if (JSONtext.Contains("AoiEntry")) //AoiTypeEvent
                    {
                        detection = JsonConvert.DeserializeObject<AoiEntryEvent>(JSONtext, new JsonSerializerSettings() { });
                    }
                    else if (JSONtext.Contains("AoiLeave")) //AoiTypeEvent
                    {
                        detection = JsonConvert.DeserializeObject<AoiLeaveEvent>(JSONtext, new JsonSerializerSettings() { });
                    }
                    else if (JSONtext.Contains("Abnormality")) //VideoAbnormalityDetectionEvent
                    {
                        VideoAbnormalityDetectionEvent detAbon = JsonConvert.DeserializeObject<VideoAbnormalityDetectionEvent>(JSONtext, new JsonSerializerSettings() { });
                        // Only Abnormality is passed to the new instance, so any other field read
                        // from the JSON is not carried into the packet.
                        detection = new VideoAbnormalityDetectionEvent(detAbon.Abnormality);
                    }
                    else if (JSONtext.Contains("QuasarenOneAType")) //VideoAnalyticDetectionEventCleaner
                    {
                        detection = JsonConvert.DeserializeObject<VideoAnalyticDetectionEventCleaner>(JSONtext, new JsonSerializerSettings() { });
                    }
                    else
                    {
                        // A frame with none of the markers falls back to SimpleAnalysisDetection.
                        detection = JsonConvert.DeserializeObject<SimpleAnalysisDetection>(JSONtext, new JsonSerializerSettings() { });
                    }
                    analysisPacket = new AnalysisPacket(detection, streamId);
                }
                catch (Exception)
                {
                    analysisPacket = null;
                }
            }
            else
            {
                analysisPacket = null;
            }
            
            return analysisPacket;
        }
    }
}
