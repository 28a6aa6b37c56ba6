namespace Quasaren.Devices
{
    /// <summary>
    /// H.264 NAL unit types (ITU-T H.264 table 7-1): the low 5 bits of a NAL unit's first byte.
    /// </summary>
    public enum NALType : byte
    {
        Unspecified = 0,
        Slice = 1,
        SliceDataA = 2,
        SliceDataB = 3,
        SliceDataC = 4,
        IDR = 5,
        SEI = 6,
        SPS = 7,
        PPS = 8,
        AUD = 9,
        EndOfSequence = 10,
        EndOfStream = 11,
        Filler = 12,
    }
}
