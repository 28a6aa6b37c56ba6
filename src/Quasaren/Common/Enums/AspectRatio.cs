using System;

namespace Quasaren.Common.Enums
{
    /// <summary>
    /// Serializable, so renaming or reordering values changes stored data.
    /// </summary>
    [Serializable]
    public enum AspectRatio
    {
        /// <summary>
        /// Width x Height. 640x420, 1280x720, ...
        /// </summary>
        WxH,

        /// <summary>
        /// Aspect Ratio 4:3
        /// </summary>
        AR4x3,
        /// <summary>
        /// Aspect Ratio 16:9
        /// </summary>
        AR16x9,

        R4x3 = AR4x3,
        R16x9 = AR16x9,
        Unknown,
        VideoStream
    }
}
