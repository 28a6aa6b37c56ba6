/*
 * Mutable IMailSettings holder. It has no Equals override, so comparisons are by reference.
 */
namespace SMTP_Engine
{
    public class MailSettings : IMailSettings
    {
        public string From { get; set; }
        public string ServerSMTP { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public MailEncryption MailEncryption { get; set; }
        public int Port { get; set; }
    }
}
