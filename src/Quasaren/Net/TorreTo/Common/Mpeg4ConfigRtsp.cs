using System;
using System.Collections.Generic;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Collects the MPEG-4 Visual (Part 2) configuration that RFC 3016 puts in the SDP "config"
    /// parameter: the header units before the first picture, i.e. visual object sequence (00 00 01
    /// B0), user data (B2), visual object (B5), video object (00..1F) and video object layer
    /// (20..2F). A camera may send them spread over several frames, so Parse may be called frame
    /// after frame; the config is complete once a video object layer header has been taken.
    /// </summary>
    public class Mpeg4ConfigRtsp
    {
        private const byte VOS_START = 0xB0;
        private const byte USER_DATA_START = 0xB2;
        private const byte VO_START = 0xB5;

        private readonly List<byte> config = new List<byte>();
        private bool isCompleted = false;

        public bool IsCompleted
        {
            get { return isCompleted; }
        }

        /// <summary>
        /// Takes the configuration units of one frame, up to its first picture or GOV header. A
        /// visual object sequence header starts the config afresh. Does nothing once complete.
        /// </summary>
        public void Parse(byte[] data)
        {
            if (data == null || isCompleted)
                return;
            int start;
            if (!BitStream.FindBytes(data, 0, data.Length, AvcParser.NAL_INDICATOR, out start))
                return;
            while (start >= 0 && start + 3 < data.Length)
            {
                byte code = data[start + 3];
                int next;
                if (!BitStream.FindBytes(data, start + 3, data.Length - start - 3, AvcParser.NAL_INDICATOR, out next))
                    next = -1;
                if (!IsConfigUnit(code))
                    break;
                if (code == VOS_START)
                    config.Clear();
                int end = next < 0 ? data.Length : next;
                for (int i = start; i < end; i++)
                    config.Add(data[i]);
                if (code >= 0x20 && code <= 0x2F)
                    isCompleted = true;
                start = next;
            }
        }

        public byte[] ToArray()
        {
            return config.ToArray();
        }

        private static bool IsConfigUnit(byte code)
        {
            return code <= 0x2F || code == VOS_START || code == USER_DATA_START || code == VO_START;
        }
    }
}
