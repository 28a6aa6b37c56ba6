namespace Quasaren.Vss.Enums
{
    /// <summary>
    /// The values step by 100 from Low, and Null = 10 sorts below every real priority.
    /// </summary>
    public enum Priority // ({0:X2},{1:X2}) - используется Quasaren контроллером
    {
        Null = 10,      // ({0:X2},{1:X2}) - не определен

        Low = 200,      // ({0:X2},{1:X2}) - низкий приоритет - 01-10110100

        Medium = 300,   // ({0:X2},{1:X2}) - средний приоритет - 01-10101100

        High = 400,     // ({0:X2},{1:X2}) - высокий приоритет - 01-10010100

        // Other spellings used by callers (PRIORITY_300/_300 name the value of Medium), then further levels; Information sorts between Null and Low
        Information = 100,
        Info = Information,
        INFORMATION = Information,
        medium = Medium,
        high = High,
        Normal = Medium,
        PRIORITY_300 = Medium,
        _300 = Medium,
        Internal = 401,
        AlarmSignificant,
        Risk,

        // Spellings of the callers that log with a priority; the levels between the steps sort where their names put them
        HIGH = High,
        Hight = High,
        H = High,
        HIGH_PRIORITY = High,
        LOW = Low,
        low = Low,
        MEDIUM = Medium,
        MIDL = Medium,
        MediumPriority = Medium,
        PRIORITY_MEDIUM = Medium,
        NORMAL = Medium,
        normal = Medium,
        INFO = Information,
        InformationMessage = Information,
        LowestPriority = 150,
        BelowNormal = 250,
        AboveNormal = 350,
        Critical = 500,
        CRITIC = Critical,
        Warning = 404,
        WARN = Warning,
        Error,
        Alarm,
        AUTO,
        PlaceInfo,
        SystemMessageImportant,
        devicePropertyChanged
    }
}
