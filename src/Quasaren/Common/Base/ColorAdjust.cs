using System;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// The picture adjustment of a video source, edited with ColorAdjustCtrl: one slider value
    /// each for brightness, contrast, hue and saturation.
    /// </summary>
    [Serializable]
    public class ColorAdjust
    {
        public int Brightness { get; set; }
        public int Contrast { get; set; }
        public int Hue { get; set; }
        public int Saturation { get; set; }
    }
}
