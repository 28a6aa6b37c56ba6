/*
 * Describes one stream frame's 32-byte header and converts it to and from bytes. ToBuffer writes
 * the version, a big-endian DateTime binary value, the data length, the stream and frame types,
 * the stream id, an 11-byte parameter block, a state bit field and a metadata length, then two
 * closing bytes. FromBinary reads the same layout back. The parameter block is kept as raw bytes,
 * so derived audio, video and event headers can give it their own meaning through properties.
 * Clone copies field by field, and derived classes turn that copy into their own type by
 * round-tripping it through ToBinary.
 */
using System;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{
  [Serializable]
  public class HeadFrame : IDisposable
  {
    /// <summary>
    /// Total header size in bytes; both ToBuffer and FromBinary refuse a buffer with fewer than
    /// this many bytes left after the offset.
    /// </summary>
    public const int SIZE_HEADER = 32;
    public const int SIZE_VER = 1;
    public const int SIZE_TIME = 8;
    public const int SIZE_LENDATA = 4;
    public const int SIZE_STREAMTYPE = 1;
    public const int SIZE_FRAMETYPE = 1;
    public const int SIZE_ID = 4;
    public const int SIZE_STATE = 1;
    public const int SIZE_FRAMEPRM = 11;

    // offsets in the header
    public const int HDR_VER = 0;
    public const int HDR_TIME = 1;
    public const int HDR_LENDATA = 9;
    public const int HDR_STREAMTYPE = 13;
    public const int HDR_FRAMETYPE = 14;
    public const int HDR_ID = 15;
    public const int HDR_FRAMEPRM = 19;
    /// <summary>
    /// Offsets 30 and 31 hold the two closing bytes written by ToBuffer; FromBinary does not check
    /// them.
    /// </summary>
    public const int HDR_CRLF = 30;
    public const int HDR_STATE = 29;
    public const int HDR_METADATA = 27;

    protected string filename;
    protected int lenData;

    // stream parameters
    protected int fps;
    protected uint id;

    /// <summary>
    /// Bit field of flags indexed by StateMaskType values; the In* properties read and write it
    /// through GetBit and SetBit.
    /// </summary>
    protected byte state;
    protected short metadataLen;
    protected StreamType streamType;
    protected FrameType frameType;
    protected DateTime time;

    /// <summary>
    /// Written as the first header byte. FromBinary rejects any buffer whose first byte differs
    /// from this instance's value, which is 1 unless Clone copied another.
    /// </summary>
    protected byte version = 1;


    /// <summary>
    /// Raw parameter block whose meaning comes from the derived header type. FramePrm returns this
    /// same array, so writes through it change the header.
    /// </summary>
    protected byte[] prm = new byte[SIZE_FRAMEPRM];
    public byte Version => version;

    public StreamType StreamType
    {
      get { return streamType; }
      set { streamType = value; }
    }

    public byte[] FramePrm => prm;

    public HeadFrame()
    {
    }

    /// <summary>
    /// Deserializes at once, but FromBinary's result is discarded, so a too-short buffer or a
    /// version mismatch leaves the fields at their defaults.
    /// </summary>
    public HeadFrame(byte[] hdr, int offset)
    {
      FromBinary(hdr, offset);
    }

    public int HeaderConstSize => SIZE_HEADER;

    public int DataLength
    {
      get { return lenData; }
      set { lenData = value; }
    }

    public string FileName
    {
      get { return filename; }
      set { filename = value; }
    }

    public DateTime TimeStamp
    {
      get { return time; }
      set { time = value; }
    }

    public FrameType FrameType
    {
      get { return frameType; }
      set
      {
        frameType = value;
        // Setting the frame type also recomputes the stream type from it. FromBinary sets both
        // fields directly, so a parsed header keeps the stream type stored in the bytes.
        streamType = FrameTypeConst.GetStreamType(value);
      }
    }

    /// <summary>
    /// fps is not written by ToBuffer, read by FromBinary or copied by Clone, so it lives only on
    /// this instance.
    /// </summary>
    public int FPS
    {
      get { return fps; }
      set { fps = value; }
    }

    public uint Id
    {
      get { return id; }
      set { id = value; }
    }

    public short MetadataLen
    {
      get { return metadataLen; }
      set { metadataLen = value; }
    }

    public string CodecName => FrameTypeConst.GetCodecName(FrameType);

    public bool InMotion
    {
      // Each In* flag reads or writes one bit of state, using its StateMaskType value as the bit
      // index.
      get { return GetBit(state, (byte)StateMaskType.StmtHasMotion); }
      set { SetBit(ref state, (byte)StateMaskType.StmtHasMotion, value); }
    }

    public bool InAlarm
    {
      get { return GetBit(state, (byte)StateMaskType.StmtHasAlarm); }
      set { SetBit(ref state, (byte)StateMaskType.StmtHasAlarm, value); }
    }

    public bool InPanic
    {
      get { return GetBit(state, (byte)StateMaskType.StmtHasPanic); }
      set { SetBit(ref state, (byte)StateMaskType.StmtHasPanic, value); }
    }

    public bool InComunicate
    {
      get { return GetBit(state, (byte)StateMaskType.StmtHasComunicate); }
      set { SetBit(ref state, (byte)StateMaskType.StmtHasComunicate, value); }
    }

    public bool InThermalDetection
    {
      get { return GetBit(state, (byte)StateMaskType.StmtHasThermalDetection); }
      set { SetBit(ref state, (byte)StateMaskType.StmtHasThermalDetection, value); }
    }

    public bool IsInAnalyticDetection
    {
      get { return GetBit(state, (byte)StateMaskType.StmtHasVideoAnalitic); }
      set { SetBit(ref state, (byte)StateMaskType.StmtHasVideoAnalitic, value); }
    }

    protected void SetBit(ref byte data, byte bit, bool val)
    {
      // Moves val to position 'bit' as 0 or 1, ANDs data with that value's complement and ORs the
      // value back in. For example, data 0b0001, bit 2 and true give bitValue 0b0100 and a result
      // of 0b0101.
      var bitValue = (byte)(Convert.ToByte(val) << bit);
      var nbitValue = (byte)~bitValue;
      data = (byte)(data & nbitValue | bitValue);
    }

    protected bool GetBit(byte data, byte bit)
    { //У бита может быть только два состояния 0 и 1
      //Сдвиг вправо на "bit" и выделение сдвинутого бита & 1
      return Convert.ToBoolean(data >> bit & 1);
    }

    /// <summary>
    /// Builds a big-endian integer from len bytes starting at pos by shifting left 8 and ORing in
    /// each next byte, so bytes 00 00 01 02 give 258. With len 4, a first byte of 0x80 or more
    /// yields a negative int.
    /// </summary>
    private int MakeIntVal(byte[] buff, int pos, int len)
    {
      var val = 0;
      for (var i = pos; i < pos + len; i++) {
        val <<= 8;
        val |= buff[i];
      }

      return val;
    }

    public virtual byte[] ToBinary()
    {
      var hdr = new byte[SIZE_HEADER];
      ToBuffer(hdr, 0);

      return hdr;
    }

    public virtual ReturnCode ToBuffer(byte[] buff, int offset)
    {
      var c = offset;

      // Returns OutOfMemory without writing anything when fewer than SIZE_HEADER bytes remain
      // after offset.
      if (buff.Length - offset < SIZE_HEADER) {
        return ReturnCode.OutOfMemory;
      }

      // Store version
      buff[c] = version;

      // Stream time stamp
      var binDateTime = time.ToBinary();
      // DateTime.ToBinary packs ticks and Kind into a long. The loop writes its lowest byte first
      // into offsets 8 down to 1, giving big-endian order after the version byte.
      for (var i = SIZE_TIME; i >= 1; i--) {
        buff[i + offset] = (byte)(binDateTime & 0xFF);
        binDateTime >>= 8;
      }

      // Length of data in frame
      c = HDR_LENDATA + offset;
      buff[c++] = (byte)(lenData >> 24);
      buff[c++] = (byte)(lenData >> 16);
      buff[c++] = (byte)(lenData >> 8);
      buff[c++] = (byte)lenData;

      // Type of stream
      buff[HDR_STREAMTYPE + offset] = (byte)streamType;


      // Codec type
      buff[HDR_FRAMETYPE + offset] = (byte)frameType;

      // ID of stream
      c = HDR_ID + offset;
      buff[c++] = (byte)(id >> 24);
      buff[c++] = (byte)(id >> 16);
      buff[c++] = (byte)(id >> 8);
      buff[c++] = (byte)id;

      // 11 произвольных байт
      c = HDR_FRAMEPRM + offset;
      for (var i = 0; i < SIZE_FRAMEPRM; i++)
        buff[c++] = prm[i];

      // State and metadata length fall inside the parameter block's span (offsets 27 to 29 of 19
      // to 29). They are written after it, so these writes decide what those three bytes hold.
      buff[HDR_STATE + offset] = state;
      // Metadata length is split big-endian across offsets 27 and 28.
      buff[HDR_METADATA + offset] = (byte)(metadataLen >> 8);
      buff[28 + offset] = (byte)(metadataLen);
      // End of header
      c = HDR_CRLF + offset;
      // The two closing bytes are 13, the value of HDR_STREAMTYPE, and 0x0A, forming a CR LF pair.
      buff[c++] = HDR_STREAMTYPE;
      buff[c++] = 0x0A;

      return ReturnCode.OK;
    }

    public virtual bool FromBinary(byte[] buff, int offset)
    {
      // Check if frame not to short
      if (buff.Length - offset < SIZE_HEADER) {
        return false;
      }

      // Check version
      if (buff[offset] != version) {
        // On either early false return, no field has been changed yet.
        return false;
      }

      // Deserialize stream timestamp
      time = new DateTime();
      long binDateTime = 0;
      // Rebuilds the big-endian long from offsets 1 to 8, the reverse of ToBuffer.
      // DateTime.FromBinary then restores ticks and Kind.
      for (var i = 1; i < SIZE_TIME + 1; i++) {
        binDateTime <<= 8;
        binDateTime |= (byte)(buff[i + offset] & 0xFF);
      }

      time = DateTime.FromBinary(binDateTime);

      // Read length of data
      lenData = MakeIntVal(buff, 9 + offset, 4);

      // Type of stream
      streamType = (StreamType)buff[HDR_STREAMTYPE + offset];

      // Type of frame
      frameType = (FrameType)buff[HDR_FRAMETYPE + offset];

      // ID stream
      id = (uint)MakeIntVal(buff, HDR_ID + offset, 4);

      // копируем произвольные байты
      for (var i = 0; i < SIZE_FRAMEPRM; i++)
        prm[i] = buff[HDR_FRAMEPRM + offset + i];


      // State comes from offset 29 and metadata length from 27 and 28, the same bytes just copied
      // into prm[8] to prm[10].
      state = buff[HDR_STATE + offset];
      // Offset 27 is the high byte and 28 the low byte; for 0x01 and 0x2C the length is 300.
      metadataLen = buff[HDR_METADATA + offset];
      metadataLen <<= 8;
      metadataLen |= buff[28 + offset];

      return true;
    }

    public virtual HeadFrame Clone()
    {
      // Copies every serialized field plus filename, but not fps. The prm bytes are copied one by
      // one, so the clone does not share the array.
      var newHdr = new HeadFrame {
        filename = filename,
        frameType = frameType,
        streamType = streamType,
        lenData = lenData
      };

      for (var i = 0; i < SIZE_FRAMEPRM; i++)
        newHdr.prm[i] = prm[i];

      newHdr.time = time;
      newHdr.id = id;
      newHdr.version = version;
      newHdr.state = state;
      newHdr.metadataLen = metadataLen;

      return newHdr;
    }

    public void Dispose()
    {
      Dispose(true);
    }

    /// <summary>
    /// No resources are held, so disposing only suppresses finalization.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing) {
        GC.SuppressFinalize(this);
      }
    }

    public override string ToString()
    {
      return string.Format("{0} {1} Time={2}", StreamType, FrameType, TimeStamp.ToString("dd/MM/yy H:mm:ss.fff"));
    }
  }
}
