/*
 * Gives a video meaning to the parameter block: width and height big-endian in prm[0] to prm[3],
 * and a fisheye flag bit in prm[4]. The constructors set the stream type to Video.
 */
using System;
using System.Drawing;

using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{
  /// <summary>
  /// Фрейм видео
  /// </summary>
  [Serializable]
  public class HeadFrameVideo : HeadFrame
  {
    public HeadFrameVideo()
    {
      StreamType = StreamType.Video;
    }

    public HeadFrameVideo(byte[] hdr, int offset)
      : base(hdr, offset)
    {
      StreamType = StreamType.Video;
    }

    public HeadFrameVideo(HeadFrame hf)
      : this(hf.ToBinary(), 0)
    {
    }

    public Size Resolution
    {
      get
      {
        // Each dimension takes two bytes, high byte first: 1920 (0x0780) is stored as prm[0] =
        // 0x07 and prm[1] = 0x80. A value above 65535 keeps only its low 16 bits.
        return new Size {
          Width = (prm[0] << 8) + prm[1],
          Height = (prm[2] << 8) + prm[3]
        };
      }
      set
      {
        prm[0] = (byte)(value.Width >> 8);
        prm[1] = (byte)value.Width;
        prm[2] = (byte)(value.Height >> 8);
        prm[3] = (byte)value.Height;
      }
    }

    public bool IsFisheye
    {
      get { return GetBit(prm[4], (int)VideoFrameParamMask.bFishEye); }
      set { SetBit(ref prm[4], (int)VideoFrameParamMask.bFishEye, value); }
    }

    public VideoCodecType Codec => FrameTypeConst.GetVideoCodecType(FrameType);

    public override HeadFrame Clone()
    {
      return new HeadFrameVideo(base.Clone());
    }

    public override string ToString()
    {
      var s = Resolution;
      return string.Format("{0}, Resolution={1}x{2}", base.ToString(), s.Width, s.Height);
    }
  }
}
