using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Serwer QUASAREN; tworzy go start programu.</summary>
        public static IQuasarenSerwer QuasarenServer { get; set; }

        /// <summary>Serwer RTSP.</summary>
        public static IQuasarenRtspServer QuasarenRtspServer { get; set; }

        /// <summary>Serwer odtwarzania.</summary>
        public static IPlayBackServer PlayBackServer { get; set; }

        /// <summary>Serwer zdjęć WWW.</summary>
        public static IWWWFunctionServer WWWFunctionServer { get; set; }

        /// <summary>
        /// Opis serwera ogłaszany przy wyszukiwaniu (WS-Discovery, " QuasarenVssConfiguration:" w
        /// 028): porty serwerów QUASAREN i WWW, nazwa i wersja, "KLUCZ=wartość" rozdzielone ';'.
        /// Wartości są zakodowane jak w URI, bo zakres nie może zawierać spacji.
        /// </summary>
        public static string GetQuasarenServerConfig()
        {
            return "QUASAREN=" + (QuasarenServer?.Configure?.Port ?? 0)
                + ";WWW=" + (WWWFunctionServer?.Configure?.Port ?? 0)
                + ";NAME=" + Uri.EscapeDataString(QuasarenServer?.Configure?.Name ?? Environment.MachineName)
                + ";VERSION=" + Uri.EscapeDataString(Application.ProductVersion);
        }

        /// <summary>Wartość klucza z opisu serwera (GetQuasarenServerConfig); "" gdy jej brak.</summary>
        public static string ParseQuasarenServerValue(string config, string key)
        {
            if (string.IsNullOrEmpty(config))
                return "";
            const string marker = "Configuration:";
            int start = config.IndexOf(marker);
            string text = start < 0 ? config : config.Substring(start + marker.Length);
            text = text.Trim().Split(' ')[0];
            foreach (string item in text.Split(';'))
            {
                int eq = item.IndexOf('=');
                if (eq > 0 && item.Substring(0, eq).Trim() == key)
                    return Uri.UnescapeDataString(item.Substring(eq + 1).Trim());
            }
            return "";
        }

        /// <summary>Port z opisu serwera; 0 gdy go brak.</summary>
        public static int ParseQuasarenServerPort(string config, string key)
        {
            int port;
            return int.TryParse(ParseQuasarenServerValue(config, key), out port) ? port : 0;
        }

        /// <summary>Działa program QUASAREN (a nie inne narzędzie z tą samą biblioteką).</summary>
        public static bool IsQuasarenApplication()
        {
            return AppName == "Quasaren";
        }
    }
}
