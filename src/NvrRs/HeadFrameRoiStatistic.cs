using System;
using Quasaren.Common.Base.DataStream;

namespace NvrRs
{
    /// <summary>
    /// The head of a region-of-interest statistics frame of the recorder: the frame's own bytes
    /// (RSFrameHead.Frame) and the length the recorder gives it.
    /// </summary>
    [Serializable]
    public class HeadFrameRoiStatistic : HeadFrame
    {
        public byte[] Data;

        public int FrameLength;
    }
}
