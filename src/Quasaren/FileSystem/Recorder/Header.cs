/*
 * Header keeps one frame's metadata in a 50-byte array. Each field lives in a fixed slice whose
 * start is the sum of the preceding field lengths. Setters write a value with
 * Serialize.RawSerialize and getters decode it with Serialize.BytesToType. IsCorrect and IsEndFile
 * classify a header read from a file by its marker bytes. WriteAddressNextFrame patches the
 * next-key-frame address of a header already on disk and then puts the stream position back where
 * it was. Clone returns a copy with its own array.
 */
#region Using

using System;
using System.IO;
using Quasaren.Common;

#endregion

namespace Quasaren.FileSystem.Recorder;

/// <summary>
/// Per-frame header of 50 bytes. Bytes 0-1 hold the marker 15,98 for a frame or 99,99 for end of
/// file, followed by the fields at the offsets listed below.
/// </summary>
[Serializable]
public class Header : ICloneable
{
    /// <summary>
    /// The fields shown end at byte 39 (DataFormat), so no member here reads or writes bytes 40 to
    /// 49, and they stay zero unless Head is edited directly.
    /// </summary>
    public const int HEADER_LENGHT = 50;

    public const int FLAG_LENGHT = 2;                       // 0x0    2
    public const int TIME_LENGHT = 8;                       // 0x2    8
    public const int DATA_LENGHT = 4;                       // 0xa    4
    public const int BEFORE_DATA_LENGHT = 4;                // 0xe    4
    public const int FRAMETYPE_LENGHT = 1;                  // 0x12   1
    public const int ADDRESS_NEXT_FULL_FRAME_LENGHT = 8;    // 0x13   8
    public const int ADDRESS_PREV_FULL_FRAME_LENGHT = 8;    // 0x1B   8
    public const int BEFORE_FRAME_CHECKSUM = 4;             // 0x23   4
    public const int FLAG_0 = 15;
    public const int FLAG_1 = 98;
    public const int FLAG_END_0 = 99;
    public const int FLAG_END_1 = 99;
    /// <summary>
    /// Head is public, and its length also sets Size and TotalSize; every accessor indexes into it
    /// at fixed offsets up to 39, so it must hold at least 40 bytes.
    /// </summary>
    public byte[] Head;


    /// <summary>
    /// Apart from the marker, a new header is all zeros, so its data length is 0 and IsCorrect
    /// returns false until SetDataLenght stores a positive value.
    /// </summary>
    public Header()
    {
        Head = new byte[HEADER_LENGHT];
        Head[0] = FLAG_0;
        Head[1] = FLAG_1;
    }

    public bool IsCorrect()
    {
        // A frame passes only with the 15,98 marker, a frame type other than Unknown and a payload
        // length from 1 to 2097151; for example, a length of 2097152 (2 MiB) or 0 fails.
        if (Head[0] == FLAG_0 && Head[1] == FLAG_1)
            if (GetFrameType != StreamFrameType.Unknown)
                if (GetDataLenght < 2097152)
                    if (GetDataLenght > 0)
                        return true;
        return false;
    }

    public bool IsEndFile()
    {
        // Only bytes 0 and 1 are checked, so the rest of an end-of-file header may hold anything.
        if (Head[0] == FLAG_END_0 && Head[1] == FLAG_END_1)
            return true;
        return false;
    }

    public void SetEndFlag()
    {
        // This replaces the frame marker, so IsCorrect returns false for this header afterwards.
        Head[0] = FLAG_END_0;
        Head[1] = FLAG_END_1;
    }

    public int Size()
    {
        return Head.Length;
    }

    /// <summary>
    /// For example, a 1000-byte payload gives 50 + 1000 = 1050 bytes.
    /// </summary>
    public int TotalSize => Head.Length + GetDataLenght;

    /// <summary>
    /// Timestamp decodes these bytes with DateTime.FromBinary, so a plain Ticks value reads back
    /// with DateTimeKind.Unspecified.
    /// </summary>
    public void SetDateTime(long stamp)
    {
        var array = Serialize.RawSerialize(stamp);
        // The timestamp occupies bytes 2 to 9.
        for (var i = 0; i < 8; i++) Head[FLAG_LENGHT + i] = array[i];
    }

    public long GetDateTime
    {
        get
        {
            var array = new byte[8];
            for (var i = 0; i < 8; i++) array[i] = Head[FLAG_LENGHT + i];
            var i64 = new long();
            // The eight bytes at offsets 2 to 9 are decoded as a long, mirroring SetDateTime.
            i64 = (long)Serialize.BytesToType(array, i64.GetType());
            return i64;
        }
    }

    public DateTime Timestamp
    {
        get => DateTime.FromBinary(GetDateTime);
    }

    public byte[] GetDateTimeArray
    {
        get
        {
            var array = new byte[8];
            for (var i = 0; i < 8; i++) array[i] = Head[FLAG_LENGHT + i];
            return array;
        }
    }

    public void SetDataLenght(int lenght)
    {
        var len = Serialize.RawSerialize(lenght);
        // The data length occupies bytes 10 to 13.
        for (var i = 0; i < DATA_LENGHT; i++) Head[FLAG_LENGHT + TIME_LENGHT + i] = len[i];
    }

    public void SetBeforeDataLenght(int lenght)
    {
        var len = Serialize.RawSerialize(lenght);
        // The before-data length occupies bytes 14 to 17, right after the data length.
        for (var i = 0; i < BEFORE_DATA_LENGHT; i++) Head[FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + i] = len[i];
    }

    public void SetBeforeFrameCheckSum(int sum)
    {
        var check = Serialize.RawSerialize(sum);
        // The checksum occupies bytes 35 to 38, which is 2+8+4+4+1+8+8 = 35.
        for (var i = 0; i < BEFORE_FRAME_CHECKSUM; i++)
            Head[
                FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT + FRAMETYPE_LENGHT +
                ADDRESS_NEXT_FULL_FRAME_LENGHT + ADDRESS_PREV_FULL_FRAME_LENGHT + i] = check[i];
    }

    public void SetAddressNextFullFrame(long address)
    {
        var addr = Serialize.RawSerialize(address);
        // The next-key-frame address occupies bytes 19 to 26, since 2+8+4+4+1 = 19.
        for (var i = 0; i < ADDRESS_NEXT_FULL_FRAME_LENGHT; i++)
            Head[FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT + FRAMETYPE_LENGHT + i] = addr[i];
    }

    public void SetAddressPrevFullFrame(long address)
    {
        var addr = Serialize.RawSerialize(address);
        // The loop count uses the next-address length, which equals the previous-address length of
        // 8; the previous address occupies bytes 27 to 34.
        for (var i = 0; i < ADDRESS_NEXT_FULL_FRAME_LENGHT; i++)
            Head[
                FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT + FRAMETYPE_LENGHT +
                ADDRESS_NEXT_FULL_FRAME_LENGHT + i] = addr[i];
    }

    public long GetAddressPrevFullFrame
    {
        get
        {
            const int start = FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT + FRAMETYPE_LENGHT +
                              ADDRESS_NEXT_FULL_FRAME_LENGHT;
            var array = new byte[8];
            for (var i = 0; i < 8; i++) array[i] = Head[start + i];
            long i64 = 0;
            return (long)Serialize.BytesToType(array, i64.GetType());
        }
    }

    public long GetAddressNextFullFrame
    {
        get
        {
            const int start = FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT + FRAMETYPE_LENGHT;
            var array = new byte[8];
            for (var i = 0; i < 8; i++) array[i] = Head[start + i];
            long i64 = 0;
            return (long)Serialize.BytesToType(array, i64.GetType());
        }
    }

    public long GetCheckSum
    {
        get
        {
            const int start = FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT + FRAMETYPE_LENGHT +
                              ADDRESS_NEXT_FULL_FRAME_LENGHT + ADDRESS_PREV_FULL_FRAME_LENGHT;
            var array = new byte[4];
            for (var i = 0; i < 4; i++) array[i] = Head[start + i];
            var i32 = 0;
            return (int)Serialize.BytesToType(array, i32.GetType());
        }
    }


    public int GetDataLenght
    {
        get
        {
            var array = new byte[DATA_LENGHT];
            for (var i = 0; i < DATA_LENGHT; i++) array[i] = Head[FLAG_LENGHT + TIME_LENGHT + i];
            // HEADER_LENGHT.GetType() is typeof(int), so the four bytes decode as an int.
            return (int)Serialize.BytesToType(array, HEADER_LENGHT.GetType());
        }
    }

    /// <summary>
    /// Payload length minus 32 bytes. Nothing shown ever stores a length below 32.
    /// </summary>
    public int RawDataLenght => GetDataLenght - 32;

    public int GetBeforeDataLenght
    {
        get
        {
            var array = new byte[4];
            for (var i = 0; i < 4; i++) array[i] = Head[FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + i];
            // Decodes bytes 14 to 17 as an int, the same way GetDataLenght does.
            return (int)Serialize.BytesToType(array, HEADER_LENGHT.GetType());
        }
    }

    public DataFormatType DataFormat
    {
        // Byte 39 comes right after the checksum. Values not defined in DataFormatType read as
        // Unspecified.
        get => Enum.IsDefined(typeof(DataFormatType), Head[39]) ? (DataFormatType)Head[39] : DataFormatType.Unspecified;
        set => Head[39] = (byte)value;
    }

    public void SetFrameType(StreamFrameType type)
    {
        // The frame type is a single byte at offset 18, so only values from 0 to 255 round-trip.
        Head[FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT] = (byte)type;
    }

    public StreamFrameType GetFrameType
    {
        get
        {
            var type = StreamFrameType.Stream;
            try
            {
                type = (StreamFrameType)Head[FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT];
            }
            catch
            {
                type = StreamFrameType.Unknown;
            }

            return type;
        }
    }

    /// <summary>
    /// Patches only the 8-byte next-key-frame field of the header at positionFrame, that is
    /// positionFrame + 19, and then restores the stream position.
    /// </summary>
    public void WriteAddressNextFrame(FileStream fs, long positionFrame, long address)
    {
        var lastPos = fs.Position;
        fs.Position = positionFrame;
        var arr = Serialize.RawSerialize(address);
        // The offset is 2+8+4+4+1 = 19; for a frame header at position 1000, the address is
        // written to bytes 1019 to 1026.
        const long addr = FLAG_LENGHT + TIME_LENGHT + DATA_LENGHT + BEFORE_DATA_LENGHT + FRAMETYPE_LENGHT;
        fs.Position += addr;
        fs.Write(arr, 0, ADDRESS_NEXT_FULL_FRAME_LENGHT);
        // Restoring the position lets a caller that is appending frames keep writing at the end
        // after patching an earlier header.
        fs.Position = lastPos;
    }

    public object Clone()
    {
        var ret = new Header();
        // Deep copy, so the clone's Head does not share the byte array.
        Array.Copy(Head, ret.Head, Head.Length);
        return ret;
    }
}
