/*
 * Provides the base event types behind IDetectionEvent: a fixed "none" event, and the general
 * VideoDetectionEvent whose EventType is set by a constructor or a subclass. Input and output
 * events extend it with an On/Off state and a number parsed from text.
 */
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
    [Serializable]
    public class NoneVideoDetectionEvent: IDetectionEvent
    {
        public VideoDetectionEventType EventType => VideoDetectionEventType.none;
    }
    [Serializable]
    public class VideoDetectionEvent: IDetectionEvent
    {
        public VideoDetectionEventType EventType { get; protected set; }
        public VideoDetectionEvent()
        {

        }
        public VideoDetectionEvent(VideoDetectionEventType eventType)
        {
            this.EventType = eventType;
        }
    }


    [Serializable]
    public class InputVideoEvent : VideoDetectionEvent
    {
        public int Number { get; set; }
        public VideoDetectionState EventState { get; protected set; }

        public InputVideoEvent(VideoDetectionState onOrOff, string NumberAsString ):base(VideoDetectionEventType.In)
        {
            this.EventState = onOrOff;
            // ConvertToIntWithDefault keeps only the digits and subtracts one, so "Input 3" gives
            // 2. Both "1" and text with no digits give 0.
            this.Number = VideoEventSimpleMaths.ConvertToIntWithDefault(NumberAsString, 0);
        }

        /// <summary>
        /// Maps true to On and false to Off, then parses the number as above.
        /// </summary>
        public InputVideoEvent(bool IsOn, string NumberAsString) : this(IsOn ? VideoDetectionState.On : VideoDetectionState.Off, NumberAsString) { }
    }
    [Serializable ]
    public class OutputVideoEvent : VideoDetectionEvent
    {
        public int Number;
        public VideoDetectionState EventState { get; protected set; }
        public OutputVideoEvent(VideoDetectionState onOrOff, string NumberAsString) : base(VideoDetectionEventType.Out)
        {
            this.EventState = onOrOff;
            this.Number = VideoEventSimpleMaths.ConvertToIntWithDefault(NumberAsString, 0); ;
        }
    }
}
