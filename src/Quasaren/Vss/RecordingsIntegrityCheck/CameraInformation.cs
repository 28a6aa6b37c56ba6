/*
 * Describes one camera in an integrity report: its id, its name, and a list of per-item results,
 * each made of a data string and a status. Clone copies the list and every entry, so changing the
 * copy does not affect the original. Clone needs Details to be non-null, which the constructor
 * ensures unless the list is later set to null. When the status is left out, the
 * IntegrityInformation constructor uses Empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Vss.RecordingsIntegrityCheck
{
    [Serializable]
    public class CameraInformation
    {
        public CameraInformation()
        {
            Details = new List<IntegrityInformation>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public List<IntegrityInformation> Details { get; set; }

        public CameraInformation Clone()
        {
            return new CameraInformation
            {
                Id = Id,
                Name = Name,
                Details = Details.Select(d => d.Clone()).ToList()
            };
        }

    }

    [Serializable]
    public class IntegrityInformation
    {
        public IntegrityInformation(string data, IntegrityInformationStatus status = IntegrityInformationStatus.Empty)
        {
            Data = data;
            Status = status;
        }
    
        public IntegrityInformationStatus Status;

        public string Data = "";

        public IntegrityInformation Clone()
        {
            return new IntegrityInformation(Data, Status);
        }
    }
}
