namespace Quasaren.Common.Base.Motion
{
    /// <summary>
    /// Defines event status
    /// </summary>
    public enum EventsState
    {
        /// <summary>
        /// Start, Continues and Stop follow one event through its lifetime; None means no event.
        /// </summary>
        None,
        Start,
        Continues,
        Stop
    }

    /// <summary>
    /// Method that handles a motion event and has a parameter with motion event arguments (<see cref="MotionEventArgs"/>).
    /// </summary>
    public delegate void MotionEventHandler(object sender, MotionEventArgs e);

    /// <summary>
    /// Defines Motion Detection region coding
    /// <list type="bullet">
    /// <item>
    /// <term>Unkown</term>
    /// <description>Unknown motion detection region coding</description>
    /// </item>
    /// <item>
    /// <term>Rectangle</term>
    /// <description>Rectangle region coding</description>
    /// </item>
    /// <item>
    /// <term>Polygon</term>
    /// <description>Polygon region coding</description>
    /// </item>
    /// <item>
    /// <term>Bitmap</term>
    /// <description>Bitmap region coding</description>
    /// </item>
    /// </list>
    /// </summary>
    [System.Serializable]
    public enum MotionRegionType:byte
    {
        /// <summary>
        /// Unknown motion detection region coding.
        /// </summary>
        Unkown,
        /// <summary>
        /// Rectaglen region coding.
        /// </summary>
        Rectangle,
        /// <summary>
        /// Polygon region coding.
        /// </summary>
        Polygon,
        /// <summary>
        /// Bitmap region coding.
        /// </summary>
        Bitmap
    }

    // The delegates TranslateAnalytic and TranslateThermal stand beside their structs in
    // Analytics.cs and ThermalAnalytics.cs; this file held a second copy of each.

    /// <summary>
    /// Warnings and alarms are separate values for absolute and difference temperatures.
    /// </summary>
    public enum ThermalEventType
    {
        TemperatureWarning,
        TemperatureAlarm,
        DiffWarning,
        DiffAlarm,
        BodyTemperatureAlarm,

        // Other spellings used by callers (same texts in ThermalHelper and AnalyticsText)
        TemperatureAmbientWarning = TemperatureWarning,
        TemperatureAmbientAlarm = TemperatureAlarm,
        DifferenceAmbientWarning = DiffWarning,
        DifferenceAmbientAlarm = DiffAlarm,
        TemperatureBodyAlarm = BodyTemperatureAlarm,
        IntelThermalMaxTemperatureWarning = TemperatureWarning,
        IntelThermalMaxTemperatureAlarm = TemperatureAlarm,
        IntelThermalDifferenceWarning = DiffWarning,
        IntelThermalDifferenceAlarm = DiffAlarm,
        IntelThermalMassTemperatureMeasurement = BodyTemperatureAlarm,

        // Events the WELRINIX thermal models report
        FaceDetection = 5,
        FieldsOfView,
        FireDetection,
        HighTemperatureDetected,
        HomePtz,
        LowSkinTemperature,
        MissedSubject,
        RefPoint,
        Retail,
        TamperingDetected,
        TamperingDetection,
        TemperatureDetection,
        VMD,
        ZOOM
    }
}
