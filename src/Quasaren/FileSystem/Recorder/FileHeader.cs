#region Using

using System;
using System.IO;
using System.Runtime.InteropServices;
using Seldelor.Utilities.Date;
using Quasaren.Common;

#endregion

namespace Quasaren.FileSystem.Recorder;
using Root = global::Quasaren.Common.Root;

/// <summary>
/// Binary layout of a recording file header. Fields are packed at explicit byte offsets with no
/// padding, so the struct fills 66 bytes and is written into a 100-byte zero-padded block.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct FileHeader
{
    [FieldOffset(0)]
    public byte Flag0; // 0x0 8 Residual[0]   Предположительно для определения структуры файла=340==
    [FieldOffset(1)]
    public byte Flag1; // 0x1 8 Residual[1]

    [FieldOffset(2)]
    public long BeginTimeLong; // 0x2 8 Лента времени, время начала записи в файл Ticks

    [FieldOffset(10)]
    public long EndTimeLong; // 0xa 8 Лента времени, время окончания записи в файл  Ticks

    [FieldOffset(18)]
    public long LastPosition; // 0x12 8 Последняя позиция записи==-1 если конец записи не был записан

    [FieldOffset(26)]
    public long LastFrameIdInDataBase; // 0x1a 8 ID последней записи в файл. Задействовано вставкой БД 

    [FieldOffset(34)]
    public long AddressFirstFullFrame; // 0x22 8 Адрес первого ключевого кадра. Задействовано вставкой БД 

    [FieldOffset(42)]
    public long AddressLastFullFrame; // 0x2A 8 Адрес последнего ключевого кадра. Задействовано вставкой БД 

    [FieldOffset(50)]
    public int NextFileIndex; // 0x32 4 Индекс следующего файла. Задействовано вставкой БД 

    [FieldOffset(54)]
    public int PrevFileIndex; // 0x36 4 Индекс предыдущего файла. Задействовано вставкой БД 

    [FieldOffset(58)]
    public int CurrentIndex; // 0x3A 4 Текущий индекс. Задействовано вставкой БД 

    [FieldOffset(62)]
    public int CheckSum; // 0x3E 4 цифровая сумма заглавия без этого поля

    public DateTime BeginTime
    {
        // BeginTime is stored from Ticks but read back with FromBinary, so the Kind bits are not
        // kept: a Utc or Local value comes back as Unspecified.
        get => DateTime.FromBinary(BeginTimeLong);
        set => BeginTimeLong = value.Ticks;
    }

    public DateTime EndTime
    {
        get => DateTime.FromBinary(EndTimeLong);
        set => EndTimeLong = value.Ticks;
    }

    public static FileHeader ReadFileHeader(FileStream fs)
    {
        // Reads a fixed 100-byte block, matching the size ToArray and WriteToFile produce.
        var arrayHead = new byte[100];
        fs.Read(arrayHead, 0, arrayHead.Length);
        var header =
            (FileHeader)Serialize.BytesToType(arrayHead, typeof(FileHeader));
        return header;
    }

    public bool ReadFromFile(string path)
    {
        try
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var header = ReadFileHeader(fs);
                // A header is accepted only when both leading flag bytes are zero and EndTime
                // falls within the range IsCorrectRecordingTime allows.
                if (header.Flag0 != 0 || header.Flag1 != 0 || !IsCorrectRecordingTime(header.EndTime))
                {
                    Root.LogException(
                        $"Corrupted FileHeader in record file {path}, EndTime={header.EndTime}");
                    return false;
                }

                // This struct is overwritten only after validation, so a rejected file leaves the
                // current values unchanged.
                this = header;
            }
        }
        catch
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// MinValue and MaxValue always pass, as unset markers. Any other time must lie between 100
    /// years ago and one year from now.
    /// </summary>
    public static bool IsCorrectRecordingTime(DateTime time)
    {
        if (!time.IsMinOrMax())
            if (time > DateTime.Now.AddYears(1) || time < DateTime.Now.AddYears(-100))
                return false;

        return true;
    }

    public byte[] ToArray()
    {
        var array = new byte[100];
        var arrHead = Serialize.StructureToByteArray(this);
        if (arrHead != null)
            Array.Copy(arrHead, array, arrHead.Length);
        return array;
    }

    public bool WriteToFile(FileStream fs, bool seek)
    {
        try
        {
            // Always writes the full 100 bytes, so any trailing bytes of an older header in that
            // block are overwritten with zeros.
            var arrHead = new byte[100];
            var lastPos = fs.Position;
            if (seek)
                fs.Position = 0;
            var head = Serialize.StructureToByteArray(this);
            if (head != null) Array.Copy(head, arrHead, head.Length);
            fs.Write(arrHead, 0, arrHead.Length);
            // When seek is set, the stream position is restored so appending can continue where it
            // was.
            if (seek)
                fs.Position = lastPos;
        }
        catch
        {
            return false;
        }

        return true;
    }

    public bool WriteToFile(FileStream fs)
    {
        return WriteToFile(fs, true);
    }
}
