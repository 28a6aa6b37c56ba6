namespace Quasaren.Vss.Enums
{
    public enum ReaderState
    {
        /// <summary>
        /// Undefinied is -1, so Ok takes 0, the default value.
        /// </summary>
        Undefinied = -1,
        Ok = 0,
        Error = 1,
        Initialized = 2,
        EndOfStream = 3, // Boundary value of Time end of stream ended
        NoData = 4, // There is no data to read
        LimitExceeded = 5, // Limit exceeded
        AccessDenied = 6, // The user has no rights to watch this stream
        Released = 7, // The player was closed

        Default = 8,

        OK = Ok,
        LimitExceed = LimitExceeded,
        Empty = 9,
        None = 10,
        ReadyToInitialize = 11,
        stop = 12
    }
}
