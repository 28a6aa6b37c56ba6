using RenriFen.Enums;
using RenriFen.Structures;
using System;
using System.Linq;

namespace RenriFen.Messages.Responses
{
    /// <summary>
    /// Backup_filehead_ex_ans
    /// </summary>
    public class NetcomBackupFileheadExResponse : BelleMexResponse
    {
        /// <summary>
        /// File head messages arrive unprompted during a backup, so they are not matched to a
        /// request.
        /// </summary>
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
                // Returns -1 when there is no payload, so callers can tell an unparsed reply from
                // channel 0.
                if (Data == null) return -1;
                else return (int)((NetcomBackupFileHeadExAnswerCommandData)Data).port;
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
                else return ((NetcomBackupFileHeadExAnswerCommandData)Data).filelen;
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
                else return ((NetcomBackupFileHeadExAnswerCommandData)Data).totalFileLen;
            }
        }

        /// <summary>
        /// Description:Start time of current dat file.
        /// </summary>
        public DateTime FileStartTime
        {
            get 
            {
                // DateTime.MinValue stands for no payload, both here and in FileEndTime.
                if (Data == null) return DateTime.MinValue;
                return ((NetcomBackupFileHeadExAnswerCommandData)Data).FileStartTime; 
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
                return ((NetcomBackupFileHeadExAnswerCommandData)Data).FileEndTime; 
            }
        }

        /// <summary>
        /// Description:Sequence number of dat file.
        /// </summary>
        public uint FileIndex
        {
            get { 
                // Returns 0 when there is no payload, which matches a real first index or a real
                // zero offset.
                if (Data == null) return 0;
                else return ((NetcomBackupFileHeadExAnswerCommandData)Data).file_index; 
            }
        }

        /// <summary>
        /// Description: The read position of file in B when reading this file from beginning.
        /// </summary>
        public uint FileOffset
        {
            get { 
                if (Data == null) return 0;
                else return ((NetcomBackupFileHeadExAnswerCommandData)Data).file_offset;
            }
        }

        public NetcomBackupFileheadExResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.BackupFileheadEx)
        {
        }

        /// <summary>
        /// Example output: "offset: 0, &lt;start&gt; - &lt;end&gt;". The offset comes first even
        /// though it is argument 2.
        /// </summary>
        public override string ToString()
        {
            return string.Format("offset: {2}, {0} - {1}", this.FileStartTime, this.FileEndTime, this.FileOffset);
        }
    }
}
