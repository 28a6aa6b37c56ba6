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

        // Other spellings used by callers; LogTypeAdditional.Category's System types are the
        // application logs and its Event types the device logs (103 picks the table by them)
        Application = ApplicationLogs,
        Device = DeviceLogs,
        System = ApplicationLogs,
        Event = DeviceLogs,
        Sensor = DeviceLogs,

        ApplicationLog = ApplicationLogs,
        DeviceLog = DeviceLogs,
        StartScreenLog = StartScreen,
        StopScreenLog = StopScreen,
        User = 800
    }
}
