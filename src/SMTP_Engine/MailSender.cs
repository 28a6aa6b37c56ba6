/*
 * Builds MIME messages with MimeKit and sends them with MailKit's SmtpClient, opening a fresh
 * connection for each send. SendAsync builds the body: HTML with inline base64 images, or plain
 * text, each ending with a version signature. It then adds file attachments and hands the message
 * to TrySendAsync with a timeout scaled by the recipient count. A static semaphore with one slot
 * is shared by all instances, so sends across the process run one at a time. Each network step is
 * bounded both by a cancellation token and by RunTaskTimeout. Errors are logged, then either
 * returned as false or rethrown, depending on throwException.
 */
using Seldelor.Utilities.Interfaces.Logging;
using Seldelor.Utilities.Logger;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using MimeKit.Utils;
using Quasaren.Common.Static;
using Quasaren.Net.SMTP_Engine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace SMTP_Engine
{
    public class MailSender
    {
        private IMailSettings Settings { get; }
        private Seldelor.Utilities.Logger.ILogger InternalLogger { get; }
        private int Timeout { get; }

        /// <summary>
        /// Реализует потокобезопасный класс для формирования и отправки email-сообщений
        /// </summary>
        /// <param name="settings">Настройки smtp-сервера <see cref="IMailSettings"/></param>
        /// <param name="internalLogger">Сторонний логгер</param>
        /// <param name="timeout">Таймаут подключение к smtp-серверу</param>
        public MailSender(IMailSettings settings, Seldelor.Utilities.Logger.ILogger internalLogger = null, int timeout = 5000)
        {
            // The semaphore is static, so every MailSender shares the one created by the first
            // constructor. The default 5000 ms timeout is used both for waiting on it and as the
            // per-recipient budget for network steps.
            if (s_semaphoreSlim == null) s_semaphoreSlim = new SemaphoreSlim(1);

            Settings = settings;
            InternalLogger = internalLogger;
            Timeout = timeout;
        }

        /// <summary>
        /// Проверяет, есть ли изменения в настройках почтового сервера
        /// </summary>
        /// <param name="mailSettings">Проверяемые настройки мейл клиента</param>
        public bool IsSettingsChanged(IMailSettings mailSettings)
        {
            // MailSettings does not override Equals, so for it this compares references. Any other
            // instance counts as changed even when every value matches.
            return !Settings.Equals(mailSettings);
        }

        /// <summary>
        /// Асинхронно отправляет письмо на переданные аддреса электронной почты
        /// </summary>
        /// <param name="addressees">Список получателей</param>
        /// <param name="subject">Тема письма</param>
        /// <param name="text">Тело сообщения</param>
        /// <param name="attachmentsPaths">Список кортежей файлов для вложения в сообщение. Строка - файл или base64.</param>
        /// <param name="throwException">Прокидывать ошибки вверх</param>
        /// <param name="isHtmlBody">Тело сообщения в html формате</param>
        /// <exception cref="SmtpCommandException"></exception>
        /// <exception cref="AuthenticationException"></exception>
        /// <exception cref="SmtpProtocolException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        public async Task<bool> SendAsync(IEnumerable<string> addressees, string subject, string text, List<(string, bool)> attachmentsPaths = null, bool throwException = false, bool isHtmlBody = false)
        {
            MimeMessage message;
            try
            {
                message = new MimeMessage();
                // The From setting serves as both display name and address, and so does each
                // addressee. A malformed address throws here, giving false or rethrowing the
                // exception.
                message.From.Add(new MailboxAddress(Settings.From, Settings.From));
                message.To.AddRange(addressees.Select(a => new MailboxAddress(a, a)));
            }
            catch (Exception ex)
            {
                if (throwException) throw ex;
                return false;
            }

            message.Subject = subject;

            // Reading SMTP.text_sentFromQuasaren runs SMTP's static constructor first, so the text
            // is already translated.
            var versionSignature = "\n" + SMTP.text_sentFromQuasaren + Quasaren.Common.Static.Version.GetVersion();

            BodyBuilder builder = new BodyBuilder();
            if (isHtmlBody)
            {
                // A true Item2 marks Item1 as base64 image data. A false Item2 marks Item1 as a
                // file path.
                var attachmentsBase64 = attachmentsPaths?.Where(a => a.Item2).Select(x => x.Item1).ToList();
                var emailSignature = $"\r\n<hr>\r\n<p style='font-size:12px;color:gray'><br/>\r\n<b>{versionSignature}</b>\r\n</p>";

                if (attachmentsBase64?.Count > 0)
                {
                    // The wrapper guarantees a </body> anchor for the image tags. Afterwards every
                    // "\n" becomes <br>, both in the caller's text and between the inserted tags,
                    // and the signature lands after </body>.
                    if (!text.Contains("<body>")) text = $"<body>{text}</body>";
                    var imgTags = AddResources(builder, attachmentsBase64);
                    var attachmentsSring = string.Join("\n", imgTags);
                    var updatedBody = text.Replace("</body>", attachmentsSring + "\n</body>").Replace("\n", "<br>");
                    builder.HtmlBody = updatedBody + emailSignature;
                }
                else
                {
                    builder.HtmlBody = text + emailSignature;
                }
            }
            else
            {
                builder.TextBody = text + $"{versionSignature}";
            }

            try
            {
                // A missing file is logged and skipped, and the mail is still sent without it. If
                // adding a file throws, the error is logged and the mail goes out with the
                // attachments added so far.
                attachmentsPaths?.Where(a => !a.Item2).ToList().ForEach(x =>
                {
                    if (System.IO.File.Exists(x.Item1))
                        builder.Attachments.Add(x.Item1);
                    else
                        InternalLogger?.Error($"Can't add attachment to email, attached file not found");
                });

            }
            catch (Exception e)
            {
                InternalLogger?.Error(e.ToString());
            }


            message.Body = builder.ToMessageBody();

            Console.WriteLine(message.Body);

            // All addressees go in one message. Example: 5000 ms with 3 addressees gives 15000 ms
            // for each of connecting, authenticating and sending.
            return await TrySendAsync(message, Timeout * addressees.Count(), throwException);

        }

        private List<string> AddResources(BodyBuilder builder, List<string> fileDatas)
        {
            var resourcesList = new List<string>();
            for (var i = 0; i < fileDatas.Count; i++)
            {
                var base64String = fileDatas[i];
                // Invalid base64 throws FormatException. SendAsync does not catch it, so it
                // reaches the caller whatever throwException says.
                var imageBytes = Convert.FromBase64String(base64String);

                // Resources are named item1.jpg, item2.jpg and so on, whatever the real image
                // format. Each gets a unique content id that its img tag references through a cid:
                // URL.
                var resource = builder.LinkedResources.Add($"item{i + 1}.jpg", imageBytes);
                resource.ContentId = MimeUtils.GenerateMessageId();

                resourcesList.Add($"<img src=\"cid:{resource.ContentId}\" alt=\"item{i + 1}\" />");
            }

            return resourcesList;
        }

        /// <summary>
        /// attempts counts extra tries. Example: attempts = 2 allows up to three sends, with a 1 s
        /// pause after each failure. When throwException is true, the first thrown error ends the
        /// retries.
        /// </summary>
        private async Task<bool> TrySendAsync(MimeMessage message, int timeout, bool throwException, int attempts)
        {
            var res = await TrySendAsync(message, timeout, throwException);

            while (!res && attempts > 0)
            {
                attempts--;
                await Task.Delay(1000);
                res = await TrySendAsync(message, timeout, throwException);

            }

            return res;
        }

        private async Task<bool> TrySendAsync(MimeMessage message, int timeout, bool throwException = false)
        {
            bool isSent = false;
            // Waits at most the unscaled Timeout for the shared semaphore. If it cannot enter, it
            // returns false without throwing, even when throwException is true.
            if (!await s_semaphoreSlim.WaitAsync(Timeout))
                return false;
            try
            {
                // With an empty Username or From, nothing is sent and false is returned without
                // any log entry. This is because the client always authenticates after connecting.
                if (!string.IsNullOrEmpty(Settings.Username) && !string.IsNullOrEmpty(Settings.From))
                {
                    using (SmtpClient client = new SmtpClient())
                    {
                        using (var cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(timeout)))
                        {

                            client.Capabilities &= ~SmtpCapabilities.Pipelining;

                            // The same span bounds the client's I/O, the cancellation token and
                            // each RunTaskTimeout call; whichever fires first ends the step.
                            client.Timeout = timeout;
                            try
                            {
                                if (!client.IsConnected)
                                    await RunTaskTimeout(client.ConnectAsync(Settings.ServerSMTP, Settings.Port,
                                        MailEncryptionToSecureSocketOptionsMap[Settings.MailEncryption], cts.Token), timeout);

                                if (client.IsConnected && !client.IsAuthenticated)
                                    await RunTaskTimeout(client.AuthenticateAsync(new NetworkCredential(Settings.Username, Settings.Password), cts.Token), timeout);

                                // isSent becomes true only after the send finishes within the
                                // timeout. If authentication leaves the client unauthenticated
                                // without throwing, the result stays false.
                                if (client.IsConnected && client.IsAuthenticated)
                                {
                                    await RunTaskTimeout(client.SendAsync(message, cts.Token), timeout);
                                    isSent = true;
                                }
                            }
                            finally
                            {
                                await client.DisconnectAsync(true); // Гарантируем жесткое отключение (сброс сокета)                        
                                await Task.Delay(200);   // Небольшая задержка для полного зануления сетевого коннекта перед Dispose. И да, если
                                                         // умножить эту задержку на количество получателей, то эффект получается довольно заметный.
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InternalLogger?.Error(ex.ToString());
                // The error is logged before it is rethrown, so it is recorded either way.
                if (throwException) throw ex;
                else isSent = false;
            }
            finally
            {
                // Released in finally, so a failed or timed-out send never blocks later ones.
                s_semaphoreSlim.Release();
            }
            return isSent;
        }

        public static async Task RunTaskTimeout(Task task, int timeoutMs)
        {
            // Races the task against a delay. On timeout it throws TimeoutException but does not
            // stop the task itself; the token of the same span is what cancels it. A faulted task
            // rethrows its AggregateException, which wraps the original error.
            var timeoutTask = Task.Delay(timeoutMs);
            var completed = await Task.WhenAny(task, timeoutTask);

            if (completed == timeoutTask)
                throw new TimeoutException($"Operation exceeded {timeoutMs} ms");

            if (task.IsFaulted)
                throw task.Exception;

            if (task.IsCanceled)
                throw new TaskCanceledException(task);

        }

        /// <summary>
        /// Same rules for tasks that return a value; the value is discarded.
        /// </summary>
        public static async Task RunTaskTimeout<T>(Task<T> task, int timeoutMs)
        {
            var timeoutTask = Task.Delay(timeoutMs);
            var completed = await Task.WhenAny(task, timeoutTask);

            if (completed == timeoutTask)
                throw new TimeoutException($"Operation exceeded {timeoutMs} ms");

            if (task.IsFaulted)
                throw task.Exception;

            if (task.IsCanceled)
                throw new TaskCanceledException(task);

        }

        /// <summary>
        /// The expression-bodied property builds a new dictionary on every read. An enum value
        /// outside the four listed throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<MailEncryption, SecureSocketOptions> MailEncryptionToSecureSocketOptionsMap =>
            new Dictionary<MailEncryption, SecureSocketOptions>
            {
                { MailEncryption.None, SecureSocketOptions.None },
                { MailEncryption.Auto, SecureSocketOptions.Auto },
                { MailEncryption.SSL, SecureSocketOptions.SslOnConnect },
                { MailEncryption.STARTTLS, SecureSocketOptions.StartTls }
            };

        public static bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        private static SemaphoreSlim s_semaphoreSlim;
    }
}
