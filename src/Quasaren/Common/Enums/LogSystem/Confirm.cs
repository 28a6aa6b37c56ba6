namespace Quasaren.Common.Enums.LogSystem
{
    /// <summary>
    /// Whether a log row asks the operator to confirm it. The log database keeps the values in its
    /// Confirm table (value and name), so the numbers are stored; No is 200, the value the log database's
    /// procedures give a new row (LogManagement), and Yes the value a confirmation writes.
    /// </summary>
    public enum Confirm
    {
        No = 200,
        Yes,
        accepted,
        ADMINISTRATOR,
        answerNowNotRequired,
        AskConfirm,
        AutoConfirm,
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
        NotNecessary,
        notNeed,
        NotRequired,
        NotSpecified,
        PROGRAM,
        Real,
        SystemAuto,
        SystemForce,
        Unauthorized,

        // Other spellings of the stored values (065 compares the rows' CONFIRM_ID with them)
        Confirmed = Yes,
        NotConfirmed = No
    }
}
