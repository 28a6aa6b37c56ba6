using Quasaren.Common.Interfaces;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Serwer QUASAREN (028); tworzy go start programu.</summary>
        public static IQuasarenSerwer QuasarenServer { get; set; }

        /// <summary>Serwer RTSP (107).</summary>
        public static IQuasarenRtspServer QuasarenRtspServer { get; set; }

        /// <summary>Serwer odtwarzania (062).</summary>
        public static IPlayBackServer PlayBackServer { get; set; }

        /// <summary>Serwer zdjęć WWW (053).</summary>
        public static IWWWFunctionServer WWWFunctionServer { get; set; }

        public static IHttpServer HttpServer { get; set; }

        public static IIntegrationServer IntegrationServer { get; set; }
    }
}
