/*
 * Marks the end of a backup transfer; HasRelatedRequest returns false because it arrives
 * unsolicited, and parsing is BelleMexResponse's.
 */
using RenriFen.Enums;

namespace RenriFen.Messages.Responses
{
    public class NetcomBackupEndResponse : BelleMexResponse
    {
        public override bool HasRelatedRequest
        {
            get { return false; }
        }

        public NetcomBackupEndResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.BackupEnd)
        {
        }
    }
}
