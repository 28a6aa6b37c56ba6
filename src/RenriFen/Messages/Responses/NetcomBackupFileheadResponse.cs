using RenriFen.Enums;
using RenriFen.Structures;
using System;

namespace RenriFen.Messages.Responses
{
    /// <summary>
    /// Older form of the backup file head; it carries no file index or offset.
    /// </summary>
    public class NetcomBackupFileheadResponse : BelleMexResponse
    {
        public override bool HasRelatedRequest
        {
            get { return false; }
        }

        /// <summary>
        /// Description: Backup channel
        /// </summary>
        public int Channel
        {
            get
            {
                // As in the Ex form, -1 and zero or MinValue are the values used when there is no
                // parsed payload.
                if (Data == null) return -1;
                else return (int)((NetcomBackupFileHeadAnswerCommandData)Data).port;
            }
        }

        /// <summary>
        /// Description: Total length of backup data in bytes.
        /// </summary>
        public uint TotalFileLengthInB
        {
            get
            {
                if (Data == null) return 0;
                else return ((NetcomBackupFileHeadAnswerCommandData)Data).filelen;
            }
        }

        /// <summary>
        /// Description: Total length of backup data in K bytes.
        /// </summary>
        public uint TotalFileLengthInKB
        {
            get
            {
                if (Data == null) return 0;
                else return ((NetcomBackupFileHeadAnswerCommandData)Data).totalFileLen;
            }
        }

        /// <summary>
        /// Description:Start time of current dat file.
        /// </summary>
        public DateTime FileStartTime
        {
            get 
            {
                if (Data == null) return DateTime.MinValue;
                return ((NetcomBackupFileHeadAnswerCommandData)Data).FileStartTime; 
            }
        }

        /// <summary>
        /// Description:End time of dat file.
        /// </summary>
        public DateTime FileEndTime
        {
            get 
            {
                if (Data == null) return DateTime.MinValue;
                return ((NetcomBackupFileHeadAnswerCommandData)Data).FileEndTime; 
            }
        }

        public NetcomBackupFileheadResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.BackupFilehead)
        {
        }
    }
}
