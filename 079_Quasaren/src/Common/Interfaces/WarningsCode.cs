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

        // Other spellings used by callers, then further codes
        Ok = OK,
        Success = OK,
        normal = OK,
        Nok = Error,
        error = Error,
        ERROR = Error,
        Info = 6,
        Information = Info,
        CameraNotClosed,
        NoRecordPath,
        Other
    }
}
