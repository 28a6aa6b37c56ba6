namespace Quasaren.Common.Enums
{
    /// <summary>
    /// Frame type of a number-plate (ANPR) event. The camera message parser uses the upper-case
    /// names, the rest of the program the others; they are the same values. A condition that is
    /// not set (All, Both, Default) matches every frame type.
    /// </summary>
    public enum NumberOkFrameType
    {
        NotSet,
        Detected,
        Updated,
        Lost,

        UNKNOWN = NotSet,
        All = NotSet,
        Both = NotSet,
        Default = NotSet,
        DETECTED = Detected,
        UPDATED = Updated,
        LOST = Lost
    }
}
