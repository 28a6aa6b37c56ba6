using Quasaren.Common.Interfaces;

namespace Quasaren.Common
{
    public static partial class Root
    {
        public static IHttpServer HttpServer { get; set; }
    }
}
