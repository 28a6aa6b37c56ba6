using System.Collections.Generic;
using System.Threading.Tasks;
using SMTP_Engine;
using Quasaren.Tests.InputOutput;
using Xunit;

namespace Quasaren.Tests.SMTPEngine
{
    /// <summary>
    /// Mail sent as the SMTP settings send it (SmtpSslSupport) to a mail server on 127.0.0.1 on
    /// the submission port 587 whose EHLO offers no STARTTLS.
    /// </summary>
    public class SmtpSslSupportTests
    {
        [Fact]
        public async Task WithSslSetNothingIsSentOnPort587ToAServerThatOffersNoStartTls()
        {
            using (LoopbackMailServer server = new LoopbackMailServer(587))
            {
                bool sent = await new SmtpSslSupport().SendEmailAsync("127.0.0.1", server.Port.ToString(), "vss", "secret", "vss@site.example",
                    "admin@site.example", "Test", "Body", true, true, new List<string>());

                Assert.False(sent);
                Assert.Empty(server.Messages);
            }
        }
    }
}
