/*
 * Jobs are keyed by a caller-supplied Guid that Stop and GetReport use again; NewJob's progress
 * callback receives IntegrityReport, and shouldRemoveAfterComplete defaults to true.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.RecordingsIntegrityCheck;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.IntegrityManager
{
    public interface IIntegrityJobManager
    {
        void NewJob(Guid id, List<ICamera> nodes, DateTime startExportStamp, DateTime stopExportStamp, Action<IntegrityReport> progressCallback, bool shouldRemoveAfterComplete = true);
        void Stop(Guid id);
        IntegrityReport GetReport(Guid id);
    }
}
