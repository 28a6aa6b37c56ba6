/*
 * Answer to the backup record-file command, relying wholly on BelleMexResponse parsing.
 */
namespace RenriFen.Messages.Responses
{
    public class NetcomBackupRecfileResponse : BelleMexResponse
    {
        public NetcomBackupRecfileResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.BackupRecfile)
        {
        }
    }
}
