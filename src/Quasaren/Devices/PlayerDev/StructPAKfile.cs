using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Quasaren.Devices.PlayerDev;

public enum PAKtype : byte
{
    normal = 1,
    Temp = 2
}

public enum PAKoption1 : byte
{
    noOption = 1,
    Deleveled_deleted = 2
}

public enum PAKoption2 : byte
{
    noOption = 1,
    Original = 2
}

/// <summary>
/// Packed file header, framed by fixed 8-byte ASCII markers at start and end.
/// </summary>
public struct StructPAKheader
{
    /// <summary>
    /// Must hold exactly 8 bytes for by-value marshalling; the constructor's "PAK00000" gives 8.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] headerStart;
    public int fileVersion;
    /// <summary>
    /// The OLE date that a DateTime field is marshalled as on .NET Framework (Mono can't marshal a
    /// DateTime field), so the header's bytes are the same.
    /// </summary>
    public double creationTime;
    public PAKtype type;
    public PAKoption1 option1;
    public PAKoption2 option2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] headerEnd;

    /// <summary>
    /// A default struct leaves both markers null and the enums at 0, which matches no defined
    /// value; use this constructor.
    /// </summary>
    public StructPAKheader(DateTime timeCreated)
    {
        headerStart = Encoding.ASCII.GetBytes("PAK00000");
        headerEnd = Encoding.ASCII.GetBytes("PAK99999");

        creationTime = timeCreated.ToOADate();
        fileVersion = 1;
        type = PAKtype.normal;
        option1 = PAKoption1.noOption;
        option2 = PAKoption2.noOption;
    }
}

/// <summary>
/// One entry in the packed file: its stored path, its length and where its data starts.
/// </summary>
public struct StructPAKfile
{
    public string path;
    public long length;
    public long filePosition;

    public override string ToString()
    {
        if (path != null)
            return path;
        else
            return base.ToString();
    }
}
