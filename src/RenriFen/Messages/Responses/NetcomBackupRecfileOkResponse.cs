/*
 * Backup record-file success notice, parsed by BelleMexResponse and marked as having no related
 * request, since HasRelatedRequest returns false.
 */
using RenriFen.Enums;

namespace RenriFen.Messages.Responses
{
    public class NetcomBackupRecfileOkResponse : BelleMexResponse
    {
        public override bool HasRelatedRequest
        {
            get { return false; }
        }

        public NetcomBackupRecfileOkResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.BackupRecfileOk)
        {
        }
    }
}
