/*
 * Result states of a recordings integrity check, with aliases that reuse the values of the main
 * states.
 */
namespace Quasaren.Vss.RecordingsIntegrityCheck
{
    public enum IntegrityInformationStatus
    {
        Empty,
        Ok,
        Error,
        NoInformation,
        UnknownError,
        NoData,
        NoRecordings,
        Overwriting,
        InProgress,

        // Other spellings used by the player's integrity window (IntegrityFrm2)
        NotChecked = Empty,
        OK = Ok,
        Terminate = Error,
        /// <summary>
        /// Nodata aliases NoInformation, not NoData, so these two spellings differ in value.
        /// </summary>
        Nodata = NoInformation,
        NoRecords = NoRecordings,
        Overwrite = Overwriting
    }
}
