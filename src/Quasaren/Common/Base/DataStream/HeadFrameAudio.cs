/*
 * Gives an audio meaning to the header's parameter block: sampling frequency in prm[0] and prm[1],
 * bits per sample in prm[2] and channel count in prm[3]. AUDIO_INFO is a packed 5-byte struct with
 * the same field order, and AudioInfo is a plain class copied from it. The constructors set the
 * stream type to Audio, and converting from any HeadFrame goes through its 32-byte binary form.
 */
using System;
using System.Runtime.InteropServices;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{
  /// <summary>
  /// Pack = 1 leaves no padding, so the fields sit at byte offsets 0, 2, 3 and 4. The first three
  /// match the prm positions used by HeadFrameAudio's properties.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct AUDIO_INFO
  {
    /// <summary>
    /// Частота дискретизации
    /// </summary>
    public ushort SamplingFrequency;
    /// <summary>
    /// Битов на сэмпл
    /// </summary>
    public byte BitsPerSample;
    /// <summary>
    /// Каналов
    /// </summary>
    public byte Channel;
    /// <summary>
    /// Тип кодека
    /// </summary>
    public byte CodecType;

    public AudioInfo ToObject()
    {
      return new AudioInfo(this);
    }
  }

  [Serializable]
  public class AudioInfo
  {
    public AudioInfo()
    {
    }

    public AudioInfo(AUDIO_INFO ai)
    {
      SamplingFrequency = ai.SamplingFrequency;
      BitsPerSample = ai.BitsPerSample;
      Channel = ai.Channel;
      CodecType = ai.CodecType;
    }

    /// <summary>
    /// Частота дискретизации
    /// </summary>
    public ushort SamplingFrequency { get; set; }

    /// <summary>
    /// Битов на сэмпл
    /// </summary>
    public byte BitsPerSample { get; set; }

    /// <summary>
    /// Каналов
    /// </summary>
    public byte Channel { get; set; }

    /// <summary>
    /// Тип кодека
    /// </summary>
    public byte CodecType { get; set; }
  }

  [Serializable]
  public class HeadFrameAudio : HeadFrame
  {
    public HeadFrameAudio()
    {
      StreamType = StreamType.Audio;
    }

    public HeadFrameAudio(byte[] hdr, int offset)
      : base(hdr, offset)
    {
      StreamType = StreamType.Audio;
    }

    /// <summary>
    /// Serializes the given header and parses it back, so any header becomes an audio header with
    /// the same bytes. The chained constructor then sets the stream type to Audio.
    /// </summary>
    public HeadFrameAudio(HeadFrame hf)
      : this(hf.ToBinary(), 0)
    {
    }

    /// <summary>
    /// Частота дискретизации
    /// </summary>
    public ushort SamplingFrequency
    {
      // Stored low byte first: 44100 (0xAC44) is kept as prm[0] = 0x44 and prm[1] = 0xAC. This is
      // the opposite order to the video Resolution.
      get { return (ushort)(prm[1] << 8 | prm[0]); }
      set
      {
        prm[1] = (byte)(value >> 8);
        prm[0] = (byte)(value & 0xFF);
      }
    }

    /// <summary>
    /// Битов на сэмпл
    /// </summary>
    public byte BitsPerSample
    {
      get { return prm[2]; }
      set { prm[2] = value; }
    }

    /// <summary>
    /// Каналов
    /// </summary>
    public byte Channel
    {
      get { return prm[3]; }
      set { prm[3] = value; }
    }

    /// <summary>
    /// Maps the start of the parameter block onto the packed struct, so CodecType comes from
    /// prm[4], which no property here sets.
    /// </summary>
    public AUDIO_INFO AudioInfo => Serialize.ByteArrayToStruct<AUDIO_INFO>(prm, 0);

    public AudioCodecType Codec => FrameTypeConst.GetAudioCodecType(FrameType);

    /// <summary>
    /// base.Clone returns a plain HeadFrame, so it is rebuilt as HeadFrameAudio through the binary
    /// round trip.
    /// </summary>
    public override HeadFrame Clone()
    {
      return new HeadFrameAudio(base.Clone());
    }

    public override string ToString()
    {
      return string.Format("{0}, Sampling={1}Hz, Bits={2}, Channel={3}", base.ToString(), SamplingFrequency,
        BitsPerSample, Channel);
    }
  }
}
