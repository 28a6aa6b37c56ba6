namespace Quasaren.Vss.RecordingsIntegrityCheck
{
    public enum IntegrityInformationStatus
    {
        /// <summary>
        /// Empty is 0, so a default status reads as Empty rather than Ok.
        /// </summary>
        Empty,
        Ok,
        Error,
        NoInformation,
        UnknownError,
        NoData,
        NoRecordings,
        Overwriting
    }
}
