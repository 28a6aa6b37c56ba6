using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Quasaren.Common.Static;

namespace Quasaren.Common.WebServer.Abstractions;

public class CertificateDetails
{
    public string Thumbprint { get; set; }
    public string CommonName { get; set; } = StaticTexts.text_webAppClient;
    public List<string> DNSNames { get; set; } = new() { "localhost" };
    public List<string> IPAddresses { get; set; } = new() { "127.0.0.1" };
    public DateTime NotBefore { get; set; } = DateTime.Now;
    public DateTime NotAfter { get; set; } = DateTime.Now.AddMonths(12);
    public string Password { get; set; } = "";
    public string FriendlyName { get; set; } = "QUASAREN VSS Auto-Cert";
    public string ExportPath { get; set; } = "vss-web-cert.pfx";
    public string ExportPublicPath { get; set; } = "vss-web-cert.cer";

    /// <summary>
    /// The getter returns whole days, truncated. The setter restarts validity at the current local
    /// time, so setting 365 gives NotAfter = now + 365 days and reads back 365.
    /// </summary>
    public int ValidDays
    {
        get => (NotAfter - NotBefore).Days;
        set
        {
            NotBefore = DateTime.Now;
            NotAfter = NotBefore.AddDays(value);
        }
    }

    /// <summary>
    /// Duplicates are skipped, so the defaults are never listed twice. Any DNS failure is
    /// swallowed, returning whatever was added before it, at minimum localhost and 127.0.0.1.
    /// </summary>
    public static CertificateDetails CreateDefault()
    {
        var details = new CertificateDetails();

        try
        {
            var hostName = Dns.GetHostName();
            if (!details.DNSNames.Contains(hostName))
                details.DNSNames.Add(hostName);

            var entry = Dns.GetHostEntry(hostName);
            var ipv4Addresses = entry.AddressList
                .Where(ip => ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                .Select(ip => ip.ToString());

            foreach (var ip in ipv4Addresses)
                if (!details.IPAddresses.Contains(ip))
                    details.IPAddresses.Add(ip);
        }
        catch
        {
        }

        return details;
    }
}
