/*
 * Carries one integrity-check command: a job Guid, the command, a list of ids and the From–To time
 * range, all as public fields with no checks.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Vss.RecordingsIntegrityCheck
{
    [Serializable]
    public class RecordingsIntegrityCommandPacket
    {
        public Guid JobId;
        public IntegrityCheckCommand Command;
        public List<int> Ids;
        public DateTime From;
        public DateTime To;
    }
}
