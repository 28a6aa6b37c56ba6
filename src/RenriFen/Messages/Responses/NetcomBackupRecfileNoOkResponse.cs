/*
 * Backup record-file failure notice, parsed by BelleMexResponse and marked as having no related
 * request, since HasRelatedRequest returns false.
 */
using RenriFen.Enums;

namespace RenriFen.Messages.Responses
{
    public class NetcomBackupRecfileNoOkResponse : BelleMexResponse
    {
        public override bool HasRelatedRequest
        {
            get { return false; }
        }

        public NetcomBackupRecfileNoOkResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.BackupRecfileNoOk)
        {
        }
    }
}
