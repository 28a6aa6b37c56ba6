/*
 * Splits a URL string, with or without a scheme, into scheme, host, port and path; Parse fills a
 * ParsedUrl and uses GetDefaultPort when no port is given.
 */
using System;

namespace Quasaren.Common.Base
{
    public class ParsedUrl
    {
        public string Scheme { get; set; } = "";
        public string Ip { get; set; } = "";
        public int Port { get; set; }
        public string Path { get; set; } = "";
    }

    public static class UrlParser
    {
        public static ParsedUrl Parse(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                throw new ArgumentException("URL cannot be null or empty.", nameof(url));

            // Requiring "://" sends inputs that Uri reads as having a scheme followed by only a
            // colon to the dummy-scheme path instead.
            bool hasScheme = Uri.TryCreate(url, UriKind.Absolute, out Uri parsedUri) && url.Contains("://");
            if (!hasScheme && !Uri.TryCreate("dummy://" + url, UriKind.Absolute, out parsedUri))
            {
                throw new UriFormatException("Invalid URL.");
            }

            // Without an explicit port, a schemeless URL gets 0 and a schemed one gets its
            // scheme's default; for example, rtsp gives 554.
            return new ParsedUrl
            {
                Scheme = hasScheme ? parsedUri.Scheme : "",
                Ip = parsedUri.Host,
                Port = parsedUri.IsDefaultPort ? (hasScheme ? GetDefaultPort(parsedUri.Scheme) : 0) : parsedUri.Port,
                Path = parsedUri.PathAndQuery.TrimStart('/')
            };
        }

        /// <summary>
        /// Unknown schemes return 0, the same value as no port.
        /// </summary>
        private static int GetDefaultPort(string scheme)
        {
            switch (scheme.ToLowerInvariant())
            {
                case "rtsp": return 554;
                case "http": return 80;
                case "https": return 443;
                default: return 0;
            }
        }
    }
}
