namespace Quasaren.Common.Enums.LogSystem
{
    /// <summary>
    /// Whether a log row asks the operator to confirm it. The log database keeps the values in its
    /// Confirm table (value and name), so the numbers are stored; No is 0, the value of an unset filter.
    /// </summary>
    public enum Confirm
    {
        No,
        Yes,
        accepted,
        ADMINISTRATOR,
        answerNowNotRequired,
        AskConfirm,
        AutoConfirm,
        Confirmed,
        HIGH,
        info,
        Informational,
        IsNotConfirmed,
        LogDisplayAndSend,
        LowPriority,
        Need,
        NoConfirm,
        NON_CONFIRMED,
        NONE,
        None,
        NoRequirement,
        NOT_NEEDED,
        NOT_REQUIED,
        NotConfirmed,
        NotNecessary,
        notNeed,
        NotRequired,
        NotSpecified,
        PROGRAM,
        Real,
        SystemAuto,
        SystemForce,
        Unauthorized
    }
}
