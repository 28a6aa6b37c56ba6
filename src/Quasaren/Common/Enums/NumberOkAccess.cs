namespace Quasaren.Common.Enums
{
    /// <summary>
    /// Access class of a number plate (ANPR). The event settings pick Any, Entering, Exiting or
    /// Undefined; the camera message parser and the POS colour settings use the list names
    /// (white, black, visitor...) and allow/deny.
    /// </summary>
    public enum NumberOkAccessor
    {
        Any,
        Entering,
        Exiting,
        Undefined,
        NONE,
        Allow,
        Deny,
        USA,
        Visitor,
        eBlackList,
        eUndetermined,
        eWhiteList
    }

    /// <summary>
    /// Direction of a number plate (ANPR). The event settings pick Any, In, Out, Undefined or
    /// Whatever; the camera message parser reports the e* values.
    /// </summary>
    public enum NumberOkDirection
    {
        Any,
        In,
        Out,
        Undefined,
        Whatever,
        NONE,
        Both,
        NotSpecified,
        eIn,
        eOut,
        eTryIn,
        eTryOut,
        eUndetermined,
        eUnknown
    }
}
