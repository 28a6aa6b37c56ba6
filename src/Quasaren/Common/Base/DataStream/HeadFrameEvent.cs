/*
 * Header for event frames that stores a signed channel id in prm[0] and otherwise uses the base
 * layout. The two-argument constructor sets the frame type, which also derives the stream type,
 * and stamps the current local time.
 */
using System;

using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{
  /// <summary>
  /// Фрейм события
  /// </summary>
  [Serializable]
  public class HeadFrameEvent : HeadFrame
  {
    public HeadFrameEvent()
    {
    }

    public HeadFrameEvent(sbyte channelId, FrameType frameType)
    {
      ChannelId = channelId;
      FrameType = frameType;
      TimeStamp = DateTime.Now;
    }

    public HeadFrameEvent(HeadFrame hf)
      : base(hf.ToBinary(), 0)
    {
    }

    public HeadFrameEvent(byte[] hdr, int offset)
      : base(hdr, offset)
    {
    }

    public sbyte ChannelId
    {
      get { return (sbyte)prm[0]; }
      set { prm[0] = (byte)value; }
    }

    public override HeadFrame Clone()
    {
      return new HeadFrameEvent(base.Clone());
    }
  }
}
