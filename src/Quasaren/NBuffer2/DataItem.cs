/*
 * Wraps one frame's raw bytes with a logical size, a timestamp, a recording flag and a frame
 * number. The type byte at offset 14 decides the frame kind, and the state flags are single bits
 * in the header byte at HeadFrame.HDR_STATE. Setting Size can grow the buffer but never shrinks
 * it.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.NBuffer;
using System;

namespace Quasaren.NBuffer2;

public class DataItem : IDataItem
{
  private byte[] buff;
  private long stamp;
  private bool isRec;
  private int size = 0;
  private int nrFrame = -1;

  public DataItem()
  {
    // The 5-byte start buffer is too short for every type check, so they report false until Size
    // grows it past 14 bytes or Buff is replaced.
    buff = new byte[5];
  }

  public byte[] Buff
  {
    get => buff;
    set => buff = value;
  }

  public int Size
  {
    get => size;
    set
    {
      // Values above 250000 are ignored, and Size keeps its previous value.
      if (value > 250000)
        return;
      size = value;
      // Resize keeps the existing bytes. For example, Size=100 on the 5-byte buffer grows it to
      // 100, but a later Size=20 leaves it at 100, so BuffSize can exceed Size.
      if (size > buff.Length) {
        Array.Resize(ref buff, size);
      }
    }
  }

  public long Stamp
  {
    get => stamp;
    set => stamp = value;
  }

  public DateTime DataTimeStamp
  {
    get {
      // FromBinary rejects some encoded values by throwing, and those fall back to
      // DateTime.MinValue.
      try {
        return DateTime.FromBinary(stamp);
      }
      catch {
        return DateTime.MinValue;
      }
    }
    // ToBinary stores the DateTimeKind along with the ticks, and FromBinary reads it back.
    set => stamp = value.ToBinary();
  }

  public int BuffSize => buff.Length;

  public int NrFrame {
    get => nrFrame;
    set => nrFrame = value;
  }

  public bool IsFullFrame {
    get {
      // A buffer of 14 bytes or fewer is never classified as a full frame.
      if (buff.Length > 14) {
        var ft = (FrameType)buff[14];
        if(ft == FrameType.FullFrameVideoI || ft == FrameType.FullFrameVideoEvent || ft == FrameType.FullFrameVideoP)
          return true;
      }
   
      return false;
    }
  }
  public bool IsPcmFrame {
    get {
      if (buff.Length > 14) {
        var ft = (FrameType)buff[14];
        if( ft == FrameType.FramePcm)
          return true;
      }
      return false;
    }
  }
  public bool IsVideoFrame {
    get {
      if (buff.Length > 14) {
        var b = buff[14];
        // Only the high bit is tested, so type byte 0x05 counts as video and 0x85 does not,
        // whatever the enum names.
        if( (b & 128) ==0)
          return true;
      }

      return false;
    }
  }
  public bool IsMotionDetectedFrame {
    get {
      if (buff.Length > 14) {
        var ft = (FrameType)buff[14];
        if( ft == FrameType.FrameMotionDetected)
          return true;
      }
      return false;
    }
  }
  
  public bool IsControlFrame {
    get {
      if (buff.Length > 14) {
        var ft = (FrameType)buff[14];
        if( FrameTypeConst.GetStreamType(ft) == StreamType.Control)
          return true;
      }
      return false;
    }
  }

  public bool IsRec {
    get => isRec;
    set => isRec = value;
  }

  /// <summary>
  /// No setter or constructor assigns this, so it stays false.
  /// </summary>
  public bool IsVirtualKeyFrame { get; }

  // The buffer holds a whole frame: the id and state bits are read from and written to its header.
  public uint FrameId => buff.Length >= HeadFrame.HDR_ID + HeadFrame.SIZE_ID
    ? (uint)(buff[HeadFrame.HDR_ID] << 24 | buff[HeadFrame.HDR_ID + 1] << 16 | buff[HeadFrame.HDR_ID + 2] << 8 | buff[HeadFrame.HDR_ID + 3])
    : 0;

  public bool IsInPanic { get => GetState(StateMaskType.StmtHasPanic); set => SetState(StateMaskType.StmtHasPanic, value); }
  public bool IsInMotion { get => GetState(StateMaskType.StmtHasMotion); set => SetState(StateMaskType.StmtHasMotion, value); }
  public bool IsInThermalDetection { get => GetState(StateMaskType.StmtHasThermalDetection); set => SetState(StateMaskType.StmtHasThermalDetection, value); }
  public bool IsInAnalyticDetection { get => GetState(StateMaskType.StmtHasVideoAnalitic); set => SetState(StateMaskType.StmtHasVideoAnalitic, value); }
  public bool IsInComunicate { get => GetState(StateMaskType.StmtHasComunicate); set => SetState(StateMaskType.StmtHasComunicate, value); }
  public bool IsInAlarm { get => GetState(StateMaskType.StmtHasAlarm); set => SetState(StateMaskType.StmtHasAlarm, value); }

  /// <summary>
  /// The enum value is the bit index: value 3 gives mask 0x08. A header too short to hold the state
  /// byte reads as false.
  /// </summary>
  private bool GetState(StateMaskType bit) =>
    buff.Length > HeadFrame.HDR_STATE && (buff[HeadFrame.HDR_STATE] & (1 << (byte)bit)) != 0;

  private void SetState(StateMaskType bit, bool val)
  {
    // If the state byte is missing, writing a flag does nothing.
    if (buff.Length <= HeadFrame.HDR_STATE)
      return;
    if (val)
      buff[HeadFrame.HDR_STATE] |= (byte)(1 << (byte)bit);
    else
      buff[HeadFrame.HDR_STATE] &= (byte)~(1 << (byte)bit);
  }
}
