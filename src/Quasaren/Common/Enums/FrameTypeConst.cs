/*
 * Classifies FrameType values by stream kind, key-frame status and codec. GetStreamType places the
 * numeric value into byte ranges bounded by the four constants. The other lookups map individual
 * enum members through switches. IsAudioFrame and IsVideoFrame decide membership only by whether
 * the codec lookups return a value other than None, not by byte range.
 */
using System;

namespace Quasaren.Common.Enums
{
    public static class FrameTypeConst
    {
        /// <summary>
        /// Lower bounds of consecutive ranges: video 0x01–0x7F, audio 0x80–0xBF, events 0xC0–0xDF
        /// and controls 0xE0–0xFF.
        /// </summary>
        public const byte VIDEO = (0x01);
        public const byte AUDIO = (0x80);
        public const byte EVENTS = (0xC0);
        public const byte CONTROLS = (0xE0);

        public static StreamType GetStreamType(this FrameType ft)
        {
            byte b = (byte)ft;
            // Ranges are tested in ascending order; for example 0x85 falls in the audio range, and
            // a value of 0 matches none of them and gives Unknown.
            if (b >= VIDEO && b < AUDIO)
                return StreamType.Video;
            else
                if (b >= AUDIO && b < EVENTS)
                    return StreamType.Audio;
                else
                    if (b >= EVENTS && b < CONTROLS)
                        return StreamType.Events;
                    else
                        if (b >= CONTROLS)
                            return StreamType.Controls;

            return StreamType.Unknown;
        }

        public static bool IsKeyFrame(this FrameType ft)
        {
            switch (ft)
            {
                // Intra frames, MJPEG and bitmap frames count as key frames, as does the
                // Control_SetNoVideo control value; P, B and VI frames return false.
                case FrameType.vMJPEG:
                case FrameType.vMPEG4_I:
                case FrameType.vMPEG2_I:
                case FrameType.vH263_I:
                case FrameType.vBITMAP:
                case FrameType.vMP4_ASP5L_I:
                case FrameType.vH264_I:
                case FrameType.vH265_I:
                case FrameType.Control_SetNoVideo: return true;
                default: return false;
            }
        }

        public static string GetCodecName(FrameType ft)
        {
            // UNKNOWN gives an empty name instead of the fallback text below.
            if (ft == FrameType.UNKNOWN)
                return "";
            switch (ft)
            {
                case FrameType.vMPEG4_I: case FrameType.vMPEG4_P: case FrameType.vMPEG4_B: return "MPEG4";
                case FrameType.vMPEG2_I: case FrameType.vMPEG2_P: case FrameType.vMPEG2_B: return "MPEG2";
                case FrameType.vH264_I: case FrameType.vH264_P: case FrameType.vH264_B: case FrameType.vH264_VI: return "H.264";
                case FrameType.vH265_I:
                case FrameType.vH265_P:
                case FrameType.vH265_B:
                case FrameType.vH265_VI: return "H.265/HEVC";
                case FrameType.vH263_I: case FrameType.vH263_P: return "H.263";
                case FrameType.aG711_ALaw: return "G.711 ALAW";
                case FrameType.aG711_ULaw: return "G.711 ULAW";
                case FrameType.aG723: return "G.723";
                case FrameType.aG726_ADPCM: return "G.726";
                case FrameType.aIMA_ADPCM: return "IMA ADPCM";
                case FrameType.aPCM: return "PCM";
                case FrameType.aMS_ADPCM: return "MS ADPCM";
                case FrameType.aAAC: return "AAC";
            }

            // Any member without an explicit name loses its first character and has underscores
            // replaced by spaces; for example vMJPEG gives "MJPEG" and vMP4_ASP5L_I gives "MP4
            // ASP5L I".
            return ft.ToString().Substring(1).Replace("_", " ");
        }

        public static VideoCodecType GetVideoCodecType(this FrameType ft)
        {
            switch (ft)
            {
                case FrameType.vMPEG4_I: case FrameType.vMPEG4_P: case FrameType.vMPEG4_B:
                    return VideoCodecType.MPEG4;
                case FrameType.vMPEG2_I: case FrameType.vMPEG2_P: case FrameType.vMPEG2_B:
                    return VideoCodecType.MPEG2;
                case FrameType.vH264_I: case FrameType.vH264_P: case FrameType.vH264_B: case FrameType.vH264_VI:
                    return VideoCodecType.H264;
                // H.263 frames are grouped under the MPEG4 codec type here, although GetCodecName
                // reports them as "H.263".
                case FrameType.vH263_I: case FrameType.vH263_P:
                    return VideoCodecType.MPEG4;
                case FrameType.vMJPEG:
                    return VideoCodecType.MJPEG;
                case FrameType.vH265_I:
                case FrameType.vH265_P:
                case FrameType.vH265_B:
                case FrameType.vH265_VI:
                    return VideoCodecType.H265;
            }

            // Members not listed, such as vBITMAP and vMP4_ASP5L_I, give None, so IsVideoFrame is
            // false for them even though IsKeyFrame is true.
            return VideoCodecType.None;
        }

        public static bool IsAudioFrame(FrameType ft)
        {
            // A value in the audio byte range that is not one of the eight listed codecs is not
            // counted as audio.
            if (GetAudioCodecType(ft) != AudioCodecType.None)
            {
                return true;
            }

            return false;
        }

        public static bool IsVideoFrame(FrameType ft)
        {
            if (GetVideoCodecType(ft) != VideoCodecType.None)
            {
                return true;
            }

            return false;
        }

        public static AudioCodecType GetAudioCodecType(FrameType ft)
        {
            switch (ft)
            {
                case FrameType.aG711_ALaw: return AudioCodecType.ALAW;
                case FrameType.aG711_ULaw: return AudioCodecType.ULAW;
                case FrameType.aG723: return AudioCodecType.G723;
                case FrameType.aG726_ADPCM: return AudioCodecType.G726;
                case FrameType.aIMA_ADPCM: return AudioCodecType.IMA_ADPCM;
                case FrameType.aPCM: return AudioCodecType.PCM;
                case FrameType.aMS_ADPCM: return AudioCodecType.MS_ADPCM;
                case FrameType.aAAC: return AudioCodecType.AAC;
            }

            return AudioCodecType.None;
        }
    }
}
