namespace BelvoRix.RsNetComponents
{
    /// <summary>
    /// Same codec and analytics enums as in RsPInvoke but separate types, so values need a cast
    /// between the two.
    /// </summary>
    public static class RsNetComponents
    {
        /// <summary>
        /// Values must stay in step with RsPInvoke.VideoCodecs, since both describe the same
        /// EncodeType byte.
        /// </summary>
        public enum VideoCodecs
        {
            RSVideoEncodeH264 = 0x01,      /*{!EN: H264 code}*/
            RSVideoH264FFMPEG,             /*{!EN: H264 code FFMPEG}*/
            RSVideoEncodeMPEG4,            /*{!EN: MPEG4 code}*/
            RSVideoEncodeMJPEG,            /*{!EN: MJPEG code}*/
            RSVideoEncodeJPEG,             /*{!EN: JPEG code}*/
            RSVideoEncodeMP4,              /*{!EN: MP4 code}*/
            RSVideoEncodeH265,             /*{!EN: H265 code}*/
            RSVideoH265FFMPEG,             /*{!EN: H265 code FFMPEG}*/
        }

        /// <summary>
        /// Audio codes
        /// </summary>
        public enum AudioCodec
        {
            RSAudioEncodeG711A = 1,        /*{!EN: G711A code}*/
            RSAudioEncodeG711U,            /*{!EN: G711U code}*/
            RSAudioEncodeADPCM_DVI4,       /*{!EN: ADPCM_DVI4 code}*/
            RSAudioEncodeG726_16KBPS,      /*{!EN: G726 16kbps code}*/
            RSAudioEncodeG726_24KBPS,      /*{!EN: G726 24kbps code}*/
            RSAudioEncodeG726_32KBPS,      /*{!EN: G726 32kbps code}*/
            RSAudioEncodeG726_40KBPS,      /*{!EN: G726 40kbps code}*/
            RSAudioEncodeAAC = 10,         /*{!EN: AAC code}*/
            RSAudioEncodeADPCM_IMA = 35,   /*{!EN: ADPCM_IMA code}*/
        }

        /// <summary>
        /// Order must match RsPInvoke.AnaliticsType so casts between the two keep their meaning.
        /// </summary>
        public enum AnaliticsType
        {
            Normal,
            MDAlarm,
            IOAlarm,
            SmartPeaLine, //!<   Line-crossing detection
            SmartAvd,     //!<   Smart Motion
            SmartOsc,     //!<   Suspicious objects
            SmartPeaArea, //!<   Intrusion area
            SmartHd,      //!<   Missing object detection
            SmartFd,      //!<   Face detection
            SmartCc,      //!<   Crowd Density
            AudioAlarm,   //!<   Audio Alarms
            AbnormalVideo,//!<   Anomaly video detection
        };
    }
}
