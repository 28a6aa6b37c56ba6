/*
 * Holds the application's SMTP connection settings as one lazily loaded shared instance, read from
 * storage under the "SmtpSettings" key, together with a MailMessage that callers compose. SendMail
 * and Test pass that message on to SmtpSslSupport one To recipient at a time, and SmtpSslSupport
 * sends it through the MailKit-based MailSender. SendMail reports its outcome as a boolean, log
 * entries and RootObject.IsEmailError. Test reports through message boxes raised by the
 * CallBackEvent handler. Clone, CopyTo and both Equals methods work on the connection and address
 * fields, never on the composed message.
 */
using System;
using System.ComponentModel;
using System.Net.Mail;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using static Quasaren.Vss.Configuration;
using System.Xml.Serialization;
using Seldelor.Utilities.Serializers;

namespace Quasaren.Net.SMTP_Engine
{
    using RootObject = global::Quasaren.Common.Root;
    using LogSystem = global::Quasaren.Common.Enums.LogSystem;
    /// <summary>
    /// Class definition fot settings of SMTP purposes
    /// </summary>
    [Serializable]
    public class SMTP : ISaveSettings, IConfigurationSave
    {
        /// <summary>
        /// Define instance of SMTP
        /// </summary>
        private static SMTP instance;
        /// <summary>
        /// Mail is or is not posted
        /// </summary>
        [NonSerialized]
        public static MailSendStatus status;
        /// <summary>
        /// Email attchments for sending
        /// </summary>
        [NonSerialized]
        private MailMessage message = new MailMessage();
        /// <summary>
        /// Send from QUASAREN version
        /// </summary>
        public static string text_sentFromQuasaren = "Sent from QUASAREN version ";

        /// <summary>
        /// Return unique instance of SMTP
        /// </summary>
        public static SMTP Instance
        {
            get
            {
                // On the first read, the settings are loaded from storage. If loading fails, a new
                // SMTP with the field defaults is used instead (port 587, SSL on, authentication
                // on). Later reads return the cached object without touching storage again.
                if (instance == null)
                {
                    if (Storage.Load<SMTP>("SmtpSettings", out SMTP smtp))
                        instance = smtp;
                    else
                        instance = new SMTP();
                }
                return instance;
            }
            set
            {
                // Replaces the shared object outright. Assigning null makes the next read load
                // from storage again.
                instance = value;
            }
        }

        /// <summary>
        /// IP or URL of SMTP
        /// </summary>
        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }
        /// <summary>
        /// Use SSL communication
        /// </summary>
        public bool Ssl
        {
            get
            {
                return ssl;
            }
            set
            {
                ssl = value;
            }
        }
        /// <summary>
        /// Port on SMTP server (25 for TCP, 587, 465 for SSL)
        /// </summary>
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }
        /// <summary>
        /// Return System.Net.Mail.MailMessage
        /// </summary>
        [XmlIgnore]
        public MailMessage Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }
        /// <summary>
        /// Username for authentication
        /// </summary>
        public string User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }
        /// <summary>
        /// Password for authentication
        /// </summary>
        public string Passwd
        {
            get
            {
                return passwd;
            }
            set
            {
                passwd = value;
            }
        }
        /// <summary>
        /// E-mail recipient
        /// </summary>
        public string To
        {
            get
            {
                return to;
            }
            set
            {
                to = value;
            }
        }
        /// <summary>
        /// E-mail sender
        /// </summary>
        public string From
        {
            get
            {
                return from;
            }
            set
            {
                from = value;
            }
        }
        /// <summary>
        /// E-mail needs authentication
        /// </summary>
        public bool NeedsAuthetication { get; set; }
        /// <summary>
        /// SMTP port
        /// </summary>
        private int port = 587;
        /// <summary>
        /// SSL is enabled
        /// </summary>
        private bool ssl = true;
        /// <summary>
        /// SMTP server host name or IP
        /// </summary>
        private string host = "";
        /// <summary>
        /// SMTP client user name
        /// </summary>
        private string user = "";
        /// <summary>
        /// SMTP client password
        /// </summary>
        private string passwd = "";
        /// <summary>
        /// Recipiens e-mail
        /// </summary>
        private string to = "";
        /// <summary>
        /// Sender e-mail
        /// </summary>
        private string from = "";

        /// <summary>
        /// Class constructor
        /// Translate static strings
        /// Prepare to e-mail
        /// </summary>
        static SMTP()
        {
            // Runs once per type before first use, so translated static texts such as
            // text_sentFromQuasaren are in place before any mail is built.
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(SMTP), "");
        }
        /// <summary>
        /// Initializes a new instance of the SMTP class
        /// needsAuthentication is true due to compatibility with old software
        /// </summary>
        public SMTP()
        {
            // The flag is passed to SmtpSslSupport, which ignores its Authenticate argument, so
            // here it only takes part in Equals and CopyTo.
            this.NeedsAuthetication = true;
        }
        /// <summary>
        /// Handles completion of asynchronous sending
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                status = MailSendStatus.Aborted;
            }
            // A non-null Error sets Failed, writes an application warning and logs the full
            // exception text with its stack trace.
            if (e.Error != null)
            {
                status = MailSendStatus.Failed;
                RootObject.LogSystemObject.AddLogApplication(StaticTexts.text_emailSendingError, Quasaren.Vss.Enums.Priority.Normal, LogSystem.LogType.WARNING, BaseQuasarenRoot.CurrentLogin, (IDevice)null);
                RootObject.LogSystemObject.AddLogException("E-mail error: " + e.Error?.ToString());
            }
            else
                status = MailSendStatus.Success;
            // Disposing the MailMessage also disposes its attachments and the streams behind them.
            if (sender is MailMessage)
            {
                MailMessage m = (MailMessage)sender;
                m.Dispose();
            }
        }

        /// <summary>
        /// Handles SmtpSslSupport.CallBackEvent. An empty string means success; any other text is
        /// the exception text, and it is logged as the error detail.
        /// </summary>
        private static void Ssl_SendCompletedCallback(string s)
        {
            if (s!="") /*something went wrong!*/
            {
                status = MailSendStatus.Aborted;
            }
            if (s != "")/*something went wrong!*/
            {
                status = MailSendStatus.Failed;
                RootObject.LogSystemObject.AddLogApplication(StaticTexts.text_emailSendingError, Quasaren.Vss.Enums.Priority.Normal, LogSystem.LogType.WARNING, BaseQuasarenRoot.CurrentLogin, (IDevice)null);
                RootObject.LogSystemObject.AddLogException("E-mail error: " + s);
            }
            else /*it worked GOOD!*/
                status = MailSendStatus.Success;
        }


        /// <summary>
        /// Send e-mail asynchronously
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SendMail()
        {
            // The whole send runs on the thread pool. It yields true only when every To recipient
            // succeeded. A null message, a blank host or a thrown exception all give false.
            return await System.Threading.Tasks.Task.Run(async () =>
            {
                if (message != null)
                {
                    // The body is always sent as HTML. An empty or whitespace subject becomes the
                    // product name plus the version string.
                    message.IsBodyHtml = true;
                    if (string.IsNullOrWhiteSpace(message.Subject))
                        message.Subject = "QUASAREN VSS " + Quasaren.Common.Static.Version.GetVersion();
                    message.SubjectEncoding = System.Text.Encoding.UTF8;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    if (!string.IsNullOrWhiteSpace(this.host))
                    {
                        try
                        {
                            bool isFailed = false;
                            var myMail = new global::SMTP_Engine.SmtpSslSupport();
                            myMail.myMail.Priority = System.Net.Mail.MailPriority.High;

                            /* set attachment */
                            System.Collections.Generic.List<string> AttList = new System.Collections.Generic.List<string>();
                            // Each attachment's stream is cast to FileStream to recover its file
                            // path, so only file-backed attachments work. Any other stream type
                            // throws InvalidCastException, which the catch below turns into
                            // IsEmailError = true and a false result.
                            foreach (var attachment in Message.Attachments)
                            {
                                AttList.Add(((System.IO.FileStream)attachment.ContentStream).Name);
                            }

                            // SendEmailAsync raises this event with the exception text whenever it
                            // catches one, so those failures also set status to Failed and get
                            // logged.
                            myMail.CallBackEvent += Ssl_SendCompletedCallback;

                            // Sends once per To address, each over its own MailSender connection;
                            // CC and Bcc are not passed on. Example: with two To addresses where
                            // only the second fails, the first is still delivered, isFailed
                            // becomes true and the method returns false.
                            foreach (MailAddress email in message.To)
                            {
                                if (!await myMail.SendEmailAsync(this.Host, this.Port.ToString(), this.User, this.Passwd, this.From, email.ToString(), Message.Subject,
                                            Message.Body, this.NeedsAuthetication, this.Ssl, AttList))
                                {
                                    isFailed = true;
                                    RootObject.LogSystemObject.AddLogApplication(StaticTexts.text_failedToSendEmailToRecipient+": "+email.Address, Quasaren.Vss.Enums.Priority.Normal, LogSystem.LogType.WARNING, BaseQuasarenRoot.CurrentLogin, (IDevice)null);

                                }
                            }
                            myMail.CallBackEvent -= Ssl_SendCompletedCallback;
                            // IsEmailError is cleared whenever the loop finishes without throwing,
                            // even if some recipients failed. Those failures show up only in the
                            // false result and the per-recipient warnings.
                            RootObject.IsEmailError = false; /*mail is sent! -> everything is fine*/
                            return !isFailed;
                        }
                        catch (Exception ex)
                        {
                            // Only exceptions thrown out of this block reach here, such as the
                            // attachment cast. SendEmailAsync catches its own exceptions.
                            RootObject.IsEmailError = true; /*mail is NOT sent! -> smth is wrong*/
                            RootObject.LogSystemObject.AddLogException(ex.ToString());
                        }
                    }
                }
                return false;
            });
        }
        /// <summary>
        /// Send test mail
        /// </summary>
        public void Test()
        {
            string email = string.Empty;
            // Asks the user for an address first. Input that fails the regex gets an error dialog
            // and nothing is sent.
            if (FormEmailAddressInput.Instance.GetEmailAddress(ref email))
            {
                if (!FormEmailAddressInput.regEmail.IsMatch(email))
                {
                    NMessageBox.ShowF(StaticTexts.text_thisIsntEmail, StaticTexts.text_CaptionError);
                    return;
                }
                // Replaces the composed message, so earlier recipients, body and attachments are
                // discarded. As a result, the attachment list built below is always empty for a
                // test.
                message = new MailMessage();
                message.To.Add(email);
                if (!string.IsNullOrWhiteSpace(from))
                    message.From = new MailAddress(from);
                message.Subject = "QUASAREN Test";
                // The new message starts with an empty body, so += leaves only the test text and
                // the translated version line.
                message.Body += $"QUASAREN Test {text_sentFromQuasaren}{Quasaren.Common.Static.Version.GetVersion()}";
                message.SubjectEncoding = System.Text.Encoding.UTF8;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                try
                {
                    if (!string.IsNullOrEmpty(this.host))
                    {
                        var myMail = new global::SMTP_Engine.SmtpSslSupport();
                        myMail.myMail.Priority = System.Net.Mail.MailPriority.High;

                        /* set attachment */
                        System.Collections.Generic.List<string> AttList = new System.Collections.Generic.List<string>();
                        foreach (var attachment in Message.Attachments)
                        {
                            AttList.Add(((System.IO.FileStream)attachment.ContentStream).Name);
                        }

                        // SendEmail is async void, so this loop only starts the sends and returns
                        // at once. The outcome reaches the user later through Ssl_CallBackEvent
                        // dialogs.
                        myMail.CallBackEvent += Ssl_CallBackEvent;
                        foreach (MailAddress email2 in message.To)
                            myMail.SendEmail(this.Host, this.Port.ToString(), this.User, this.Passwd, this.From, email2.ToString(), Message.Subject,
                                        Message.Body, this.NeedsAuthetication, this.Ssl, AttList);
                    }
                }
                catch (SmtpException ex)
                {
                    RootObject.LogApplication(StaticTexts.text_emailSendingError, Quasaren.Vss.Enums.Priority.Normal, LogSystem.LogType.WARNING);
                    // TargetSite names the method that threw, so the log shows where in the SMTP
                    // call chain the failure arose.
                    RootObject.LogSystemObject.AddLogException("SMTP function" + ex.TargetSite?.ToString() + " Exception info: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Test e-mail sending
        /// </summary>
        /// <param name="s"></param>
        private void Ssl_CallBackEvent(string s)
        {
            if (s != "")/*something went wrong!*/
            {
                // The failure text passed in by SmtpSslSupport is shown as extra detail under the
                // failure dialog.
                NMessageBox.ShowF(StaticTexts.text_smtpConnectionFail, StaticTexts.text_smtpConnectionTest, s);
            }
            else /*it worked GOOD!*/
            {
                NMessageBox.ShowF(StaticTexts.text_testOK, StaticTexts.text_smtpConnectionTest);
            }
        }

        /// <summary>
        /// Test SMTP configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void SendCompletedTestCallback(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Only the exception's Message is shown, on a new line under the failure text; the
                // stack trace is left out.
                NMessageBox.ShowF(StaticTexts.text_smtpConnectionFail + Environment.NewLine + e.Error.Message, StaticTexts.text_smtpConnectionTest);
            }
            else
            {
                NMessageBox.ShowF(StaticTexts.text_testOK, StaticTexts.text_smtpConnectionTest);
            }
        }
        /// <summary>
        /// Cler mail
        /// </summary>
        public void Clear()
        {
            // Empties the composed content so the same MailMessage can be reused. From and all
            // connection settings are kept. Clearing Headers also drops any custom headers.
            this.message.AlternateViews.Clear();
            this.message.Attachments.Clear();
            this.message.Bcc.Clear();
            this.message.Body = "";
            this.message.CC.Clear();
            this.message.Headers.Clear();
            this.message.Subject = "";
            this.message.To.Clear();
        }

        public SMTP Clone()
        {
            // Makes the copy through a binary serialization round trip rather than copying field
            // by field.
            return Cloner.Clone<SMTP>(this, SerializationMethod.Binary);
        }

        public void CopyTo(SMTP smtp)
        {
            // Copies connection and address settings into an existing object. The target keeps its
            // identity and its own MailMessage, so this can update the shared Instance in place.
            smtp.host = host;
            smtp.passwd = passwd;
            smtp.port = port;
            smtp.from = from;
            smtp.to = to;
            smtp.user = user;
            smtp.ssl = ssl;
            smtp.NeedsAuthetication = NeedsAuthetication;
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so a subclass instance never equals a plain
            // SMTP. Unlike Equals(SMTP), this override does not compare Ssl.
            if (obj == null || !obj.GetType().Equals(this.GetType()))
            {
                return false;
            }
            SMTP copy = obj as SMTP;
            if (copy == null)
            {
                return false;
            }
            if (copy.host != host)
            {
                return false;
            }
            if (copy.passwd != passwd)
            {
                return false;
            }
            if (copy.port != port)
            {
                return false;
            }
            if (copy.user != user)
            {
                return false;
            }
            if (copy.from != from)
            {
                return false;
            }
            if (copy.to != to)
            {
                return false;
            }
            if (copy.NeedsAuthetication != NeedsAuthetication)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The compiler picks this overload when the argument's static type is SMTP. It also
        /// compares Ssl.
        /// </summary>
        public bool Equals(SMTP temp)
        {
            if (temp == null)
            {
                return false;
            }
            if (temp.host != host)
            {
                return false;
            }
            if (temp.passwd != passwd)
            {
                return false;
            }
            if (temp.port != port)
            {
                return false;
            }
            if (temp.user != user)
            {
                return false;
            }
            if (temp.from != from)
            {
                return false;
            }
            if (temp.to != to)
            {
                return false;
            }
            if (temp.NeedsAuthetication != NeedsAuthetication)
            {
                return false;
            }
            if (temp.Ssl != Ssl)
            {
                return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region ISaveSettings/IConfigurationSave
        /// <summary>
        /// The file name is fixed; the setter discards any value it is given.
        /// </summary>
        [XmlIgnore]
        public string Filename { get { return "SmtpSettings.nconfig"; } set { } }/*setter is not needed*/
        public string Path { get { return ""; } }
        public string Name { get { return ""; } }
        public string Description { get { return ""; } }
        public SaveFileFormat Format { get { return SaveFileFormat.Weird; } }
        #endregion
    }
}
