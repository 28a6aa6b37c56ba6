namespace Quasaren.Common.Base.DataStream
{
    /// <summary>
    /// Bits of the state byte of a frame header (HeadFrame): what was going on when the frame came.
    /// </summary>
    public enum StateMaskType : byte
    {
        StmtHasMotion = 0,
        StmtHasAlarm = 1,
        StmtHasPanic = 2,
        StmtHasComunicate = 3,
        StmtHasThermalDetection = 4,
        StmtHasVideoAnalitic = 5,
    }

    /// <summary>
    /// Bits of parameter byte 4 of a video frame header (HeadFrameVideo).
    /// </summary>
    public enum VideoFrameParamMask : byte
    {
        bFishEye = 0,
    }
}
