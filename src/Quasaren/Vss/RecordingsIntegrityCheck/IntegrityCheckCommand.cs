/*
 * Starts or stops a recordings integrity check.
 */
namespace Quasaren.Vss.RecordingsIntegrityCheck
{
    public enum IntegrityCheckCommand
    {
        Start,
        Stop
    }
}
