/*
 * Answer to the extended backup record-file command, parsed and serialized entirely by
 * BelleMexResponse.
 */
namespace RenriFen.Messages.Responses
{
    public class NetcomBackupRecfileExResponse : BelleMexResponse
    {
        public NetcomBackupRecfileExResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.BackupRecfileEx)
        {
        }
    }
}
