/*
 * Adapts the string-based send calls used by SMTP onto MailSender. SendEmailAsync turns a port
 * string, an SSL flag and attachment paths into MailSettings and a tagged attachment list. It then
 * sends one HTML mail to a single recipient and reports caught exceptions as text through
 * CallBackEvent. The static helpers decide by file extension which attachments become inline
 * base64 images, and read their bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SMTP_Engine
{
    public class SmtpSslSupport
    {
        //Constructor
        public SmtpSslSupport()
        {
            myMail = new System.Net.Mail.MailMessage();
        }

        //Create an event delegate for callback.
        public delegate void MyDelegate(string s);

        //Required for the event prompt
        public event MyDelegate CallBackEvent;
        public System.Net.Mail.MailMessage myMail;

        public static string ImageToBase64(string path)
        {
            byte[] imageBytes = System.IO.File.ReadAllBytes(path);
            return Convert.ToBase64String(imageBytes);
        }
        public static bool IsImageByExtension(string path)
        {
            string[] valid = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tiff", ".webp" };
            string ext = System.IO.Path.GetExtension(path);
            // The comparison ignores case, so "Photo.JPG" matches. A path without an extension
            // gives "" and never matches.
            return valid.Contains(ext, StringComparer.OrdinalIgnoreCase);
        }

        public static List<string> ImagesToBase64(List<string> paths)
        {
            // Missing paths are skipped silently, so the result can be shorter than the input and
            // indexes may no longer line up.
            return paths
                .Where(System.IO.File.Exists)
                .Select(path =>
                {
                    return Convert.ToBase64String(System.IO.File.ReadAllBytes(path));
                })
                .ToList();
        }

        public async System.Threading.Tasks.Task<bool> SendEmailAsync(string SmtpServer, string Port, string Login, string Password, string From, string To, string Subject, string Body,
             bool Authenticate, bool Ssl, List<string> AttachmentPath)
        {
            try
            {

                // A boolean Ssl setting maps to STARTTLS on the submission port 587, to Auto on any
                // other port, or to None; the Authenticate argument is not used.
                MailSender sender = new(new MailSettings()
                {
                    From = From,
                    Username = Login,
                    ServerSMTP = SmtpServer,
                    Password = Password,
                    Port = int.Parse(Port),
                    MailEncryption = Ssl ? (int.Parse(Port) == 587 ? MailEncryption.STARTTLS : MailEncryption.Auto) : MailEncryption.None
                });

                List<(string, bool)> attachmentsPaths = new();
                // Image files are read fully and encoded, with all images listed before other
                // files. A missing image file throws, which the catch below reports through
                // CallBackEvent before returning false.
                attachmentsPaths.AddRange(AttachmentPath?.Where(x => IsImageByExtension(x)).ToList().ConvertAll(x => (ImageToBase64(x), true)));
                attachmentsPaths.AddRange(AttachmentPath?.Where(x => !IsImageByExtension(x)).ToList().ConvertAll(x => (x, false)));

                // throwException is false and no logger is passed. A MailSender failure, such as a
                // rejected login, therefore comes back as a plain false with no log entry and no
                // CallBackEvent.
                return await sender.SendAsync(new List<string>() { To }, Subject, Body, attachmentsPaths, false, isHtmlBody: true);

            }
            catch (Exception ex)
            {
                // Does nothing if no handler is subscribed.
                CallBackEvent?.Invoke(ex.ToString());

                return false;
            }
        }

        public async void SendEmail(string SmtpServer, string Port, string Login, string Password, string From, string To, string Subject, string Body,
             bool Authenticate, bool Ssl, List<string> AttachmentPath)
        {
            // async void cannot be awaited and its bool result is discarded. The outcome is
            // visible only through CallBackEvent.
            await SendEmailAsync(SmtpServer, Port, Login, Password, From, To, Subject, Body, Authenticate, Ssl, AttachmentPath);
        }
    }
}
