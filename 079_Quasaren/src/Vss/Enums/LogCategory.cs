namespace Quasaren.Vss.Enums
{
    public enum LogCategory
    {
        /// <summary>
        /// The categories step by 100.
        /// </summary>
        ApplicationLogs = 100,
        DeviceLogs = 200,
        ExceptionLogs = 300,
        StartScreen = 400,
        StopScreen = 500,

        // Other spellings used by callers, then the System/Event split of LogTypeAdditional.Category
        Application = ApplicationLogs,
        Device = DeviceLogs,
        System = 600,
        Event = 700,

        ApplicationLog = ApplicationLogs,
        DeviceLog = DeviceLogs,
        StartScreenLog = StartScreen,
        StopScreenLog = StopScreen,
        User = 800
    }
}
