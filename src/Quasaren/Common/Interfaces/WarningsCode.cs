namespace Quasaren.Common.Interfaces
{
    public enum WarningsCode
    {
        /// <summary>
        /// OK is 0, so a default-initialized code reads as OK.
        /// </summary>
        OK = 0,
        Warning = 1,
        Error = 2,
        Null = 3,
        None = 4,
        Sign = 5,

        // Other spellings used by callers (NCmd shows Success as "[ OK ]"), then further codes;
        // normal and Nok are plain lines (a "reading..." step, a separator) that carry no status
        Ok = OK,
        Success = OK,
        error = Error,
        ERROR = Error,
        Info = 6,
        Information = Info,
        CameraNotClosed,
        NoRecordPath,
        Other,
        normal,
        Nok,
        INFO = Info,
        WARNING = Warning,
        ok = OK,

        // Codes further callers use
        Attention = 12,
        Start,
        StartNoStart,
        TechInfo,
        warning_errorReadingFile,
        warning_information
    }
}
