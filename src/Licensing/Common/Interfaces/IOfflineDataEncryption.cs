/*
 * Contract for two byte-array transforms, one that encrypts data and one that decrypts it.
 */
namespace Licensing.Common.Interfaces;

public interface IOfflineDataEncryption
{
    byte[] Decrypt(byte[] data);

    byte[] Encrypt(byte[] data);
}
