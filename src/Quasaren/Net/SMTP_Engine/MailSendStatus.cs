namespace Quasaren.Net.SMTP_Engine
{
    /// <summary>
    /// How the last e-mail sending ended (SMTP.status).
    /// </summary>
    public enum MailSendStatus
    {
        Success,
        Failed,
        Aborted
    }
}
