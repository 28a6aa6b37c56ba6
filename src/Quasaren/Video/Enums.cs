using System;

namespace Quasaren.Video
{

    /// <summary>
    /// Codec Type
    /// </summary>
    public enum CodecType
    {
        /// <summary>
        /// Motion JPEG video codec
        /// </summary>
        MJPEG   = 1,

        /// <summary>
        /// Mpeg4 h.263 video codec
        /// </summary>

        MPEG4h263 = 2,

        /// <summary>
        /// The Mpeg4 h.264 video codec
        /// </summary>
        MPEG4h264 = 3,

        /// <summary>
        /// h.265 video codec
        /// </summary>
        HEVCh265 = 4,

        /// <summary>
        /// Uncompressed audio
        /// </summary>
        PCM    = 50,

        /// <summary>
        /// "μ-Law" audio
        /// </summary>
        ULAW = 51,

        /// <summary>
        /// "a-Law" audio
        /// </summary>
        ALAW = 52
    }

    /// <summary>
    /// Supported color spaces
    /// </summary>
    public enum ColorSpaces : uint
    {
        /// <summary>
        /// The YUV 4:2:2 packed mode
        /// </summary>
        YUY2 = (int)'Y' | ((int)'U' << 8) | ((int)'Y' << 16) | ((int)'2' << 24),

        /// <summary>
        /// The YV12 planar 4:2:0 format
        /// </summary>
        YV12 = (int)'Y' | ((int)'V' << 8) | ((int)'1' << 16) | ((int)'2' << 24),

        /// <summary>
        /// The default system color space
        /// </summary>
        Any = 0,
    }

    /// <summary>
    /// The low two bits pick a corner, so values 0 to 3 exclude one another.
    /// </summary>
    public enum TextBoxAnchor {
        LeftTop      = 0x0000,
        RightTop     = 0x0001,
        LeftBottom   = 0x0002,
        RightBottom  = 0x0003,
        
        /// <summary>
        /// Centre values sit in separate bits so they can be OR'ed onto a corner, e.g. RightTop |
        /// VCenter gives 0x0009.
        /// </summary>
        HCenter      = 0x0004,
        VCenter      = 0x0008,
    };

    /// <summary>
    /// Screen Scale Attributes
    /// </summary>
    public enum ScreenScale
    {
        /// <summary>
        /// The video will be scaled to the entire screen in each direction as needed.
        /// </summary>
        Stretch = 0,

        /// <summary>
        /// The video will be scaled to 4:3 scale
        /// </summary>
        Scale4for3 = 1,

        /// <summary>
        /// The video wil be scaled to 16:9 scale
        /// </summary>
        Scale16for9 = 2,

        /// <summary>
        /// The video will be scaled based on Video source
        /// </summary>
        FromVideo = 3
    }

    /// <summary>
    /// Display modes
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// Window mode
        /// </summary>
        Window = 0,

        /// <summary>
        /// Fullscreen mode
        /// </summary>
        FullScreen = 1,

        /// <summary>
        /// Normal (docked) mode of the video wall
        /// </summary>
        Normal = 2,

        /// <summary>
        /// Single window, before the video wall sets its mode
        /// </summary>
        Single = 3,

        /// <summary>
        /// Playback of recordings
        /// </summary>
        Playback = 4
    };

    /// <summary>
    /// Unlike TextBoxAnchor these values are not separate bits; Raised equals OnlyFrame | NoFrame
    /// numerically, so treat them as distinct choices rather than combining them.
    /// </summary>
    public enum RectStyle {
        Flat    = 0x0000,
        OnlyFrame 	= 0x0001,
        NoFrame     = 0x0002,
        Raised 		= 0x0003
    }
}
