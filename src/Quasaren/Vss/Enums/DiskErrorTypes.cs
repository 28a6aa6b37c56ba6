namespace Quasaren.Vss.Enums
{
    /// <summary>
    /// UnknownError has no explicit value, so it takes 13.
    /// </summary>
    public enum DiskErrorTypes
    {
        DiskIOError = 0,     // Ошибка ввода/вывода операций с диском
        DiskFull = 1,        // Нет свободного пространства на диске  
        RaidSubhealth = 2,   // Raid under sub-health (will degrade)   
        RaidUnavailable = 3, // Raid destroyed
        NoDisk = 4,          // HDD phisically not connected 
        HDDPullOut = 5,      // HDD has been pulled out
        RaidHotError = 6,    // Raid hot backup error
        RaidException = 7,   // Raid exception   
        Bad = 8,             // состояние диска "Bad"
        Unformat = 9,        // состояние диска "Unformat"
        ReadOnly = 10,
        Warning = 11,
        Error = 12,

        // не внесено в общий перечень событий
        UnknownError,

        // Other spellings used by callers (LogTypeAdditional gives them the texts of these states)
        RiadSubhealth = RaidSubhealth,
        RiadUnavailable = RaidUnavailable,
        HddPulledOut = HDDPullOut,
        RadiHotError = RaidHotError,
        RiadException = RaidException,
        Unformatted = Unformat,
        HddWarning = Warning,

        HddPullOut = HDDPullOut,
        Disk = 14,
        SDCardOut = 15,
        SDCardBad = 16,
        SDCardUnformatted = 17,
        SDCardRO = 18,
        SDCardWarning = 19
    }
}
