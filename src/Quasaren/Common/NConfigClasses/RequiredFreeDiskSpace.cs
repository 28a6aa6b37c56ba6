/*
 * Holds warning and error thresholds for free space on the system and recording disks. Each getter
 * treats zero as unset, replaces it with a default and stores that default.
 */
namespace Quasaren.Common.NConfigClasses
{
    public class RequiredFreeDiskSpace
    {
        //------------------------------------------------------------------------------
        private int systemDiskWarning;
        /// <summary>
        /// Zero reads back as 100, so a threshold of zero cannot be kept; negative values are
        /// returned as set.
        /// </summary>
        public int SystemDiskWarning
        {
            get 
            {
                if (systemDiskWarning == 0)
                    systemDiskWarning = 100;
                return systemDiskWarning;                          
            }
            set { systemDiskWarning = value; }
        }

        //------------------------------------------------------------------------------
        private int systemDiskError;
        /// <summary>
        /// Reads back as 200 when zero.
        /// </summary>
        public int SystemDiskError
        {
            get
            {
                if (systemDiskError == 0)
                    systemDiskError = 200;
                return systemDiskError;                
            }
            set { systemDiskError = value; }
        }

        //------------------------------------------------------------------------------
        private int recordingsDisksWarning;
        /// <summary>
        /// Reads back as 200 when zero.
        /// </summary>
        public int RecordingsDisksWarning
        {
            get 
            {
                if (recordingsDisksWarning == 0)
                    recordingsDisksWarning = 200;
                return recordingsDisksWarning;
            }
            set { recordingsDisksWarning = value; }
        }

        //------------------------------------------------------------------------------
        private int recordingsDisksError;
        /// <summary>
        /// Reads back as 500 when zero.
        /// </summary>
        public int RecordingsDisksError
        {
            get 
            {
                if (recordingsDisksError == 0)
                    recordingsDisksError = 500;
                return recordingsDisksError;
            }
            set { recordingsDisksError = value; }
        }
    }
}
