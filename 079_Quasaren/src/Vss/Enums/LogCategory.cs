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
        StopScreen = 500
    }
}
