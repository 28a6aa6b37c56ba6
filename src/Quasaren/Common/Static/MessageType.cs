namespace Quasaren.Common.Static;

/// <summary>
/// Severity or kind of a message; None is the last member and marks no category.
/// </summary>
public enum MessageType
    {
        Error,
        Warning,
        Information,
        Debug,
        TestMode,
        None,

        // Other spellings callers use for the same kinds.
        Errors = Error,
        ERROR = Error,
        Info = Information
    }
