/*
 * Read-only SMTP connection settings, and the encryption choices that MailSender maps onto MailKit
 * socket options.
 */
namespace SMTP_Engine
{
    public enum MailEncryption
    {
        None = 0,
        Auto = 1,
        SSL = 2,
        STARTTLS = 3
    }

    public interface IMailSettings
    {
        string From { get; }
        string ServerSMTP { get; }
        string Username { get; }
        string Password { get; }
        MailEncryption MailEncryption { get; }
        int Port { get; }
    }
}
