namespace Quasaren.Common.Enums
{
    /// <summary>
    /// Health of a monitored parameter, such as the recording disk of an application, device or
    /// channel. The disk check and the drivers name the same states in several spellings; those are
    /// the same values.
    /// </summary>
    public enum ParamStatus
    {
        Unknown,
        Ok,
        Warning,
        Error,
        None,
        Init,
        Fail,
        Invalid,
        wrong,

        unknown = Unknown,
        NameColorUnknown = Unknown,
        ok = Ok,
        normal = Ok,
        warning = Warning,
        InBadCondition = Warning,
        error = Error,
        Damage = Error,
        NameColorError = Error,
        No = None,
        NotAvailable = None
    }
}
